/*
 * Supplies the name and description text for a hook, bait, rod or fish on a product page, and lays
 * the description out as a wrapped paragraph. The static lookups choose their text source by
 * product type. Each instance keeps a normal text and a locked text, and picks between them each
 * time SetPositionsOnRotate rebuilds the paragraph. Locking, unlocking or changing the locked text
 * therefore shows only after the next SetPositionsOnRotate call. Drawing needs that call to have
 * run so the paragraph exists, and the same call refreshes HeightOfParagraph for callers that lay
 * out content below the text.
 */
using System;
using Microsoft.Xna.Framework; //Vector2
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Text;
using DesertIslandFishing;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.Rods;

namespace DesertIslandFishing.TackleBox.ProductPage
{
   class ProductDescription
    {
       public ParagraphTeletext paragraph;
       Vector2 TextLoc,Position;

       string MasterText;
       bool Locked;
       string MasterLockedText;

        /// <summary>
        /// Height of the last laid-out paragraph, set in SetPositionsOnRotate.
        /// </summary>
        public float HeightOfParagraph;
        public ProductDescription(string Text, string LockedText)
        {
            MasterText = Text;
            MasterLockedText = LockedText;

            Locked = false;
        }

        public void SetLocked()
        {
            Locked = true;
        }

        public void SetUnLocked()
        {
            Locked = false;
        }

        public void SetLockedText(string _MasterLockedText)
        {
            MasterLockedText = _MasterLockedText;
        }


        internal static string GetProductName(DesertIslandFishing.TackleBox.RowContainer.ProductType _producttype, Player player, int Index)
        {

            switch (_producttype)
            {
                case DesertIslandFishing.TackleBox.RowContainer.ProductType.Hook :
                    return player.livestats.hookbaitdata.Hooks[Index].GetName();

                case DesertIslandFishing.TackleBox.RowContainer.ProductType.Bait:
                    return player.livestats.hookbaitdata.Baits[Index].GetName();

                case DesertIslandFishing.TackleBox.RowContainer.ProductType.Rods:
                    return RodData.rod_entries[Index].GetName();

                case DesertIslandFishing.TackleBox.RowContainer.ProductType.Fish:
                    return player.fishdata.fish[Index].GetFishName();
            }

            // Any product type outside the four handled cases yields a two-space string.
            return "  ";
        }


        internal static string GetProductDescription(DesertIslandFishing.TackleBox.RowContainer.ProductType _producttype, Player player, int Index)
        {

            switch (_producttype)
            {
                case DesertIslandFishing.TackleBox.RowContainer.ProductType.Hook:
                    return player.livestats.hookbaitdata.Hooks[Index].GetDescription();

                case DesertIslandFishing.TackleBox.RowContainer.ProductType.Bait:
                    return player.livestats.hookbaitdata.Baits[Index].GetDescription();

                case DesertIslandFishing.TackleBox.RowContainer.ProductType.Rods:
                    {


                        string Output = "";

                        int NeededLevel, Lvl;

                        // When the selected hero can't use the rod, a warning is placed before the
                        // rod's description. It is built from the hero's name, localized text 1502
                        // and text 1503 formatted with Lvl, and is joined to the description by
                        // "~~~".
                        if(!player.herocontainer.HeroCanUseThisRod(Index,out NeededLevel,out Lvl))
                        {

                            Hero_Or_FriendName hero  = player.herocontainer.GetSelectedHero();

                            string HeroName = FakeFriends.GetName(hero);
                            string PlayerLevelLow = SEngine.Localization.Localization.GetText(1502);
                            string Line2 = string.Format(SEngine.Localization.Localization.GetText(1503), Lvl);

                            Output += HeroName + PlayerLevelLow + Line2  + "~~~";

                        }


                        Output += RodData.rod_entries[Index].GetDescription();
                        return Output;
                    }

                case DesertIslandFishing.TackleBox.RowContainer.ProductType.Fish:
                    return player.fishdata.fish[Index].GetFishDescription();
            }

            return "  ";
        }


        public void UpdateProductDescription()
        {
        }

        public void DrawProductDescription(Vector2 Offset)
        {
           // paragraph stays null until SetPositionsOnRotate has run.
           paragraph.DrawParagraphTeletext( AssetContainer.springFont, AssetContainer.pointspritebatch, Offset + Position, false);
        }

        public void SetPositionsOnRotate()
        {
            // A new paragraph is built on each call, so its text and size match the current
            // orientation and lock state.
            paragraph = new ParagraphTeletext(false);
            float ParagraphScale = AssetContainer.TextScaleFour;
            if (Orientation.IsLandscape)
            {
                ParagraphScale *=FlagSettings.ScaleFactorForSteam;
                ParagraphScale = AssetContainer.RecalculateTextScale(ParagraphScale);
            }

            // FakeScale widens the landscape wrap width as the text shrinks. A ParagraphScale of
            // 1.5 gives FakeScale 2 and a width of 400.
            float FakeScale = 3 / ParagraphScale;

            
            float WidthOfParagraph = 200*FakeScale;
            string PortaitsndLandscape = MasterText;
            if(Locked)
            {
                PortaitsndLandscape = MasterLockedText;
            }
            if (!Orientation.IsLandscape)
            {
                // Portrait ignores FakeScale, uses a fixed width scaled by the portrait
                // multiplier, and switches to the rotation-matched text scale.
                WidthOfParagraph = 110* Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                ParagraphScale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);
            }

            paragraph.SetUpParagraph(AssetContainer.springFont, PortaitsndLandscape, WidthOfParagraph,
                ParagraphScale,TextSettings.LineHeightMultiplier);

            paragraph.AutoCompleteParagraph();

            HeightOfParagraph = paragraph.GetHeightOfParagraph();
            Position.Y = 0;

            paragraph.linemaker.SetAllColours(ColourData.PixonaDarkGray);
        }
    }
}
