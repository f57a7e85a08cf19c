/*
 * Shows a fish's rarity on its product page: a rarity icon, the rarity name in that rarity's
 * colour, and a black line of text saying how such fish are found, with a white strip behind them
 * in portrait. The constructor picks the texts and colours once. SetPoistionsOnRotate must run
 * before drawing, because it sets every scale and position, and DrawRarityDisplayManager adds
 * those to the caller's Offset. MiniIcon picks a small bait or question-mark sprite for the
 * rarity.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;

using DesertIslandFishing.FishMap.FishMapArray.FishDepthEntry;
using DesertIslandFishing.TackleBox.RowContainer;
using DesertIslandFishing.TackleBox.ProductPage.FishSecrets;

using Microsoft.Xna.Framework.Graphics ;
using DesertIslandFishing;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.FishingGameMode;


namespace DesertIslandFishing.TackleBox.ProductPage.FishRarityD
{
     class RarityDisplayManager
    {
         DesertIslandFishing.FishMap.FishMapArray.FishDepthEntry.RarityIcon rarityocon;
         Vector2 Position;

         String TextRarity;
         float Scales;
         String TextRarityHowTo;
         MiniIcon miniicon;
         GameObject BigText;
         GameObject SmallText;

         Vector2 ExtraOffset;
        WhiteLine whiteline;
        public RarityDisplayManager(Fish fish, Player player)
        {
            rarityocon = new DesertIslandFishing.FishMap.FishMapArray.FishDepthEntry.RarityIcon(fish);

            this.TextRarity = Fish.GetFishRarityToSTring(rarityocon.rarity) ;
            this.miniicon = new MiniIcon(player, rarityocon.rarity) ;



            // Foil is tested first, so a foil fish gets this text whatever its rarity. A rarity
            // not listed below leaves TextRarityHowTo null.
            if (fish.IsFoil)
            {
                this.TextRarityHowTo = Localization.GetText(1866);
            }
            else if (rarityocon.rarity == FishRarity.Common)
            {
                this.TextRarityHowTo = Localization.GetText(1867);
            }
            else if (rarityocon.rarity == FishRarity.UltraRare)
            {
                this.TextRarityHowTo = Localization.GetText(1866);
            }
            else if (rarityocon.rarity == FishRarity.Rare)
            {
                // Rare and very rare share one format string, each filled with a different
                // localized name.
                this.TextRarityHowTo = String.Format(Localization.GetText(1865), Localization.GetText(528));
            }
            else if (rarityocon.rarity == FishRarity.veryRare)
            {
                this.TextRarityHowTo = String.Format(Localization.GetText(1865), Localization.GetText(1543));
            }



            BigText = new GameObject();
            BigText.SetAllColours(ColourData.GetRarityToVector3(rarityocon.rarity) );
            SmallText = new GameObject();
            SmallText.SetAllColours(0, 0, 0);
            // The line is anchored at its centre-left, so its vLocation marks the middle of its
            // left edge.
            this.whiteline = new WhiteLine(new Vector2(0,10));
            whiteline.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            

        }

        public void UpdateRarityDisplayManager()
        {
        

        }

        public void DrawRarityDisplayManager(Vector2 Offset) 
        {
            // The white line is drawn before ExtraOffset is added, so the portrait shift moves
            // only the icon and the texts.
            whiteline.DrawWiteLine(Offset, AssetContainer.pointspritebatch);

            Offset += ExtraOffset;

            rarityocon.DrawRarityIcon(this.Position + Offset, this.Scales, false);
            // In landscape the rarity name lands at Position (100, 200) plus (200, 0), which is
            // (300, 200) from Offset.
            TextFunctions.DrawTextWithDropShadow(TextRarity, BigText.scale, BigText.vLocation + this.Position + Offset, BigText.GetColour(), BigText.fAlpha , AssetContainer.springFont, AssetContainer.pointspritebatch);



            // The how-to text is placed relative to the rarity name rather than the icon, and it
            // takes the name's alpha. In landscape it sits at (300, 220).
            TextFunctions.DrawTextWithDropShadow(TextRarityHowTo, SmallText.scale, BigText.vLocation + this.Position + SmallText.vLocation + Offset, SmallText.GetColour(), BigText.fAlpha , AssetContainer.springFont, AssetContainer.pointspritebatch);



        }

        /// <summary>
        /// The landscape values are set first; portrait then overrides them. ExtraOffset is zero
        /// in landscape; the white line is set only in portrait.
        /// </summary>
        public void SetPoistionsOnRotate()
        {
             Scales = OrientationMath.GetScaleToMatchRotation(2,false);
             this.rarityocon.SetPositionsOnRotate(3);
            this.rarityocon.scale = Scales;
            this.BigText.scale = OrientationMath.GetScaleToMatchRotation(2,false);
            this.BigText.vLocation = new Vector2(200, 0);
            this.SmallText.scale = OrientationMath.GetScaleToMatchRotation(2, false);
            this.SmallText.vLocation = new Vector2(0, 20);
            this.Position = new Vector2(100, 200);
            this.ExtraOffset = Vector2.Zero;

            if(!Orientation.IsLandscape)
            {
                // Portrait moves everything except the line up 94 units through ExtraOffset and
                // uses its own icon and text scales. It spans the white line from its left anchor
                // at X 512 across 1024 minus LeftSpace, just below the top space and task bar.
                this.Position = new Vector2(100,200);
                Scales = OrientationMath.GetScaleToMatchRotation(1.5f,false);
                this.rarityocon.scale = Scales;
                this.BigText.scale = OrientationMath.GetScaleToMatchRotation(5,false);
                this.SmallText.scale = OrientationMath.GetScaleToMatchRotation(4,false);
                this.BigText.vLocation = new Vector2(60,5);
                this.SmallText.vLocation = new Vector2(0,25);

                this.ExtraOffset = new Vector2(0,-94);

                this.whiteline.vScale =  new Vector2(1024-MobileDeviceFrame.LeftSpace,60) ;

                this.whiteline.vLocation =  new Vector2(512,MobileDeviceFrame.TopSpace+MobileDeviceFrame.TaskBarHeight);

            }
        }
    }

     class MiniIcon : GameObject
     {
         Texture2D texture;
         /// <summary>
         /// Rare shows the leech bait's small sprite, very rare shows the lure's, and ultra rare
         /// shows the question mark from the device texture. Any other rarity keeps the default
         /// DrawRect.
         /// </summary>
         public MiniIcon(Player player, FishRarity rarity) 
         {
             if (rarity == FishRarity.Rare)
             {
                 this.texture = AssetContainer.BaitSheet;
                 DrawRect = player.livestats.hookbaitdata.Baits[(int)BaitType.Leech].GetSmallRectangle();
             }
             else if (rarity == FishRarity.veryRare)
             {
                 DrawRect = player.livestats.hookbaitdata.Baits[(int)BaitType.Lure].GetSmallRectangle();
                 texture = AssetContainer.BaitSheet;
             }
             else if (rarity == FishRarity.UltraRare) 
             {
                 DrawRect = PerfectCatchIcon.QuestionMark;
                 texture = AssetContainer.Device;
             }
             

         }
        
     }
}
