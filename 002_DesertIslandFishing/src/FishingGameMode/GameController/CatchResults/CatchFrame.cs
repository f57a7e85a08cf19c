/*
 * Draws the dark, half-transparent backing square behind a catch result and, only for a successful
 * catch, a spinning background on top of it. The owner must call SetPositionsOnRotate before the
 * first draw, because VScale, the square's size, is only assigned there and stays zero until then.
 * After that, update and draw run each frame with the owner's offset.
 */
using Microsoft.Xna.Framework;
using SEngine;

using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.Journal.SelfHelpBookEarned;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults
{
    class CatchFrame:GameObject
    {
        
        Vector2 VScale;
        
        SpinningBG spinningBG;

        bool WasCaught;
        
        public CatchFrame(bool _WasCaught)
        {

            WasCaught = _WasCaught;
            
            // Uses the white-pixel rectangle, turned black by SetAllColours and stretched to
            // VScale when drawn.
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            SetAllColours(0f, 0f, 0f);
            
            SetAlpha(false,0.3f,0f,0.5f);

            // spinningBG exists only when the fish was caught, so every later use checks WasCaught
            // first.
            if(WasCaught==true)
            {
                spinningBG = new SpinningBG(ObjectType_Reveal.Catch);

            }
                        
        }

        public void UpdateCatchFrame(float DeltaTime)
        {
            UpdateColours(DeltaTime);

            if(WasCaught==true)
            {
                spinningBG.UpdateSpinningBG(DeltaTime);
            }


        }

        public void DrawCatchFrame(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch,AssetContainer.SpriteSheet,Offset,VScale);

            if(WasCaught==true)
            {
                spinningBG.DrawSpinningBG(Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            if(WasCaught==true)
            {
                spinningBG.SetPositionsOnRotate(Vector2.Zero);
            }
            

            // Starts from a 400 by 400 square and lets the orientation helper resize it for the
            // current rotation; landscape then also applies the Steam scale factor.
            VScale = new Vector2(400f, 400f);

            VScale = SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(VScale, true, true, true);

            if(Orientation.IsLandscape==true)
            {
                VScale *= FlagSettings.ScaleFactorForSteam;
            }
        }

    }
}
