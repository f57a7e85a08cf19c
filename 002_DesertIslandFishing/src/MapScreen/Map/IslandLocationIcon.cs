/*
 * Draws and hit-tests one island's marker on the map: a sprite, a percentage label and a mini
 * portrait, all placed relative to an offset the caller passes each frame. The constructor picks
 * the label text and the portrait flags from the player's stored island status.
 * UpdateIslandLocationIcon turns touch input into a click result and a hover flag, and
 * DrawIslandLocationIcon reads that hover flag to enlarge the whole marker. SetPositionsOnRotate
 * must run before the first update or draw, because it sets scale and OffsetToCentre, which both
 * hit testing and drawing depend on.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo;
using DesertIslandFishing.MapScreen.Map.MUI;
using SEngine.Buttons;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.WorldRenderer.Island;

namespace DesertIslandFishing.MapScreen.Map
{
    class IslandLocationIcon : GameObject
    {
        bool IsUnlocked;


        LocIcon icon;

        PercentageStringManager percString;

        /// <summary>
        /// Vertical shift from the sprite's top-centre origin to the point where hit tests, the
        /// label and the portrait are anchored; it is recomputed on every rotation.
        /// </summary>
        Vector2 OffsetToCentre;

        MiniPortrait miniportrait;



        /// <summary>
        /// Set during update when the first touch is down inside the marker, then read by the next
        /// update and by drawing; this is how lifting a finger that was resting on the marker
        /// counts as a click.
        /// </summary>
        bool MouseOver;


        public IslandLocationIcon(IslandName islandname, Player player)
        {

            // Sprite-sheet region for the marker, drawn from its top centre so vLocation marks the
            // middle of its top edge.
            DrawRect = new Rectangle(381, 534, 61, 30);
            SetDrawOriginToPoint(DrawOriginPosition.TopCentre);

            // Locked islands show a question mark instead of their stored completion percentage.
            if (player.livestats.IslandStatuses[(int)islandname].IsLocked == false)
            {
                percString = new PercentageStringManager(player.livestats.IslandStatuses[(int)islandname].Percent);
            }
            else
            {
                percString = new PercentageStringManager("?");
            }


            // Antarctica's portrait gets no blurred background, and Viking and Eric's islands get
            // no blur plus the extra-island flag; every other island uses blur without that flag.
            bool IsLandExtra = false;
            bool BlurBG = true;

            if (islandname == IslandName.AntarticaIsland)
            {
                BlurBG = false;
            }

            if(islandname == IslandName.VikingIsland || islandname == IslandName.EricsIsland)
            {

                IsLandExtra = true;
                BlurBG = false;

            }

            miniportrait = new MiniPortrait(player.livestats.IslandStatuses[(int)islandname].IsLocked, IslandData.GetIslandNameToHero(islandname), IsLandExtra, BlurBG);




        }

        public bool UpdateIslandLocationIcon(Player player, float DeltaTime, Vector2 Offset)
        {

            bool IconClicked = false;

            // A release tap counts as a click only when its X is positive and it falls inside the
            // marker's scaled box.
            if(player.player.touchinput.ReleaseTapArray[0].X > 0 && MathStuff.CheckPointCollision(true, vLocation + Offset + OffsetToCentre, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]))
            {
                IconClicked = true;
            }

            // If the last frame left a finger over the marker and the first touch is now gone
            // (negative X), that lift also counts as a click.
            if(MouseOver)
            {
                if(player.player.touchinput.MultiTouchTouchLocations[0].X < 0)
                {
                    MouseOver = false;
                    IconClicked = true;
                }
            }

            // Hover is cleared every frame and only set again while the current touch is inside
            // the box, so it never outlives the touch.
            MouseOver = false;

            if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0 && MathStuff.CheckPointCollision(true, vLocation + Offset + OffsetToCentre, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]))
            {
                     MouseOver = true;
            }

            miniportrait.UpdateMiniPortrait(DeltaTime);


            return IconClicked;
        }

        /// <summary>
        /// Forwards selection to the portrait, but skips the call when deselecting a portrait that
        /// is already unselected.
        /// </summary>
        public void SelectThisIcon(bool Selected)
        {

            if (Selected || miniportrait.Selected)
            {
                miniportrait.SelectThisOne(Selected);
            }

        }

        public void DrawIslandLocationIcon(Vector2 Offset)
        {

            // Hover scales the sprite, label and portrait together by 1.1, so all three stay
            // aligned.
            float MouseScale = 1f;

            if(MouseOver)
            {
                MouseScale = 1.1f;
            }


            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, scale * MouseScale, fAlpha);

            percString.DrawPercentageStringManager(Offset + OffsetToCentre, MouseScale);

            miniportrait.DrawMiniPortrait(Offset + OffsetToCentre, MouseScale);
            
        }

        public void SetPositionsOnRotate()
        {

            // Landscape uses the Steam scale factor and portrait keeps 1; with a factor of 1 the
            // marker gets the rotation-matched scale of 2 and the label gets 5.
            float NewScaleFactor = 1;
            if(Orientation.IsLandscape)
            {
                NewScaleFactor = FlagSettings.ScaleFactorForSteam;
            }

            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2 *NewScaleFactor);
            // In landscape the anchor sits 16 scaled units above the origin, adjusted by the
            // screen-ratio multiplier; portrait replaces this with 9 scaled units times the
            // portrait width reduction multiplier.
            OffsetToCentre = new Vector2(0, (-16 * scale) * Sengine.ScreenRatioUpwardsMultiplier.Y);

            if (Orientation.IsLandscape == false)
            {
                OffsetToCentre = new Vector2(0,  -9 * scale);
                OffsetToCentre *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
            


            percString.SetPositionsOnRotate();
            percString.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(5*NewScaleFactor);

            if (icon != null)
            {
                icon.SetPositionsOnRotate();

                icon.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(0.5f*NewScaleFactor);
                icon.SetDrawOriginToCentre();
                icon.DrawOrigin.X += 90;
                icon.DrawOrigin.Y += 24;
            }

            miniportrait.SetPositionsOnRotate();
        }

    }
}
