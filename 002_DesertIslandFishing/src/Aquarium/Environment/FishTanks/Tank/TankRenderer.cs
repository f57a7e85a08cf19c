/*
 * Draws one tank (a back panel, glass, coral decoration and an optional fish) and turns a short
 * tap on it into a selection. UpdateTankRenderer hit-tests the touch against the back panel and
 * sets MouseOver, which both draw passes read to enlarge the tank by 1.1. The owner calls
 * DrawTankRenderer for the opaque back, then PostDrawTankRenderer for the contents, a translucent
 * back and the glass on top. SetPositionsOnRotate gives all parts one shared location and scale,
 * and the enlarged draws restore that scale afterwards.
 */
using DesertIslandFishing.PlayerDir.AquariumState;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.Tank
{
    class TankRenderer
    {
        GameObject TankGlass;
        GameObject BackSide;
        WorldPiece Deco;
        public Vector2 vLocation;
        FishForTank fish;

        /// <summary>
        /// Set while a touch rests on this tank and kept across frames, so the frame after the
        /// finger lifts can tell the release happened over the tank.
        /// </summary>
        bool MouseOver;
        public TankRenderer(AquariumPack aquariumPack, TankSize tanksize, int FishIndex, Player player)
        {
            TankGlass = new GameObject();
            TankGlass.bActive = true;
            Deco = new WorldPiece();
            BackSide = new GameObject();

            AquariumData.GetAquariumPiece(ref Deco, AquaPieceType.MediumTankCorals);
            int DecoColour = -1;
            Deco.DrawRect = AquariumData.GetDecoRect(tanksize, ref DecoColour);
            
            Deco.SetDrawOriginToPoint(DrawOriginPosition.Centre);
            TankData.GetTankRectangles(tanksize, ref TankGlass, ref BackSide);
            vLocation = new Vector2(0, 0);

            // Sets the decoration's vertical origin from the back panel's origin: a decoration 100
            // tall over a back panel with origin Y 40 gets origin Y 60.
            Deco.DrawOrigin.Y = Deco.DrawRect.Height - BackSide.DrawOrigin.Y;
            // A fish index of -1 means an empty tank, so no fish is built and every later fish
            // call is guarded by a null check.
            if (FishIndex > -1)
                fish = new FishForTank(FishIndex, player);
            
        }
        public bool UpdateTankRenderer(Player player, float DeltaTime)
        {
            if (fish != null)
                fish.UpdateFishForTank(DeltaTime);


            // A total drag under 3 counts as a tap; any longer drag clears the hover, so scrolling
            // never selects a tank.
            if (player.player.touchinput.TotalDragLength < 3)
            {
                // A positive X means a touch is down; the hit test scales the panel height by the
                // portrait reduction multiplier.
                if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
                {
                    Vector2 location = RenderMath.TranslateWorldSpaceToScreenSpace(BackSide.vLocation);
                    float DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant = Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    if (SEngine.MathStuff.CheckPointCollision(true, location, Sengine.WorldOriginandScale.Z * BackSide.scale, BackSide.DrawRect.Width, BackSide.DrawRect.Height *DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant, player.player.touchinput.MultiTouchTouchLocations[0]))
                    {
                        // While the touch is over the tank, the pending release tap is replaced
                        // with a point far off screen.
                        player.player.touchinput.ReleaseTapArray[0] = new Vector2(-10000, -100000);
                        MouseOver = true;
                    }
                    else
                        MouseOver = false;
                }
                else
                {
                    // No touch is down: if the last touch was over this tank, this is its release,
                    // so the hover is cleared, the release tap is moved off screen, and true is
                    // returned for this one frame.
                    if (MouseOver)
                    {
                        MouseOver = false;
                       
                        player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(-10000, -100000);
                        return true;
                    }
                }
            }
            else
            {
                MouseOver = false;
            }

            return false;
        }
        public void DrawTankRenderer()
        {
            // Reset every frame because PostDrawTankRenderer leaves the back panel at 0.4 alpha.
            BackSide.fAlpha  = 1;
            if (MouseOver)
            {
                float bigScale = 1.1f;
                float GOScale = TankGlass.scale;
                // The enlargement applies only to this draw; afterwards the scale is set back to
                // the glass scale, which SetPositionsOnRotate keeps equal for all parts.
                BackSide.scale *= bigScale;

                BackSide.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.AquariumSheet);
                
                BackSide.scale = GOScale;
            }
            else
                BackSide.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.AquariumSheet);
        }
        public void PostDrawTankRenderer()
        {
            // In the second pass, the back panel is drawn again at 0.4 alpha over the decoration
            // and fish, and the glass is drawn last, so the contents show through a tinted panel.
            BackSide.fAlpha = 0.4f;
        
            if (TankGlass.bActive)
            {
                if (MouseOver)
                {
                    float bigScale = 1.1f;
                    float GOScale = TankGlass.scale;
                    TankGlass.scale *= bigScale;
                    BackSide.scale *= bigScale;
                    Deco.scale *= bigScale;
                    Deco.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.AquariumSheet);
                    if (fish != null)
                       fish.DrawFishForTank(vLocation);
                    BackSide.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.AquariumSheet);
                    TankGlass.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.AquariumSheet);
                    TankGlass.scale = GOScale;
                    BackSide.scale =GOScale;
                   Deco.scale = GOScale;
                }
                else
                {
                    Deco.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.AquariumSheet);
                    if (fish != null)
                        fish.DrawFishForTank(vLocation);

                    BackSide.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.AquariumSheet);
                    TankGlass.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.AquariumSheet);
                }
            }
        }
        public void SetPositionsOnRotate(float Xloc, float Ypos)
        {
            vLocation.Y = Ypos;
            vLocation.X = Xloc;
            // All parts get the same scale and location, and the draw passes depend on this when
            // they restore the scale from TankGlass.
            TankGlass.scale = OrientationMath.GetScaleToMatchRotation(3f);
            Deco.scale = TankGlass.scale;
            BackSide.scale = TankGlass.scale;

            TankGlass.vLocation = vLocation;
            Deco.vLocation = vLocation;
            BackSide.vLocation = vLocation;

            // The fish only receives the scale here; its position is passed in when it is drawn.
            if(fish!= null)
              fish.SetPositionsOnRotate(Deco.scale);
        }
    }
}
