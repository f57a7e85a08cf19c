/*
 * Draws one dot along a hook line, placed at the fraction LineMult of the full line vector. The
 * dot starts visible. Its glow switches on when the outward pulse reaches that fraction. The dot
 * hides once the inward pulse has pulled the hook back past it. Nothing here makes it visible
 * again after that. SetPositionsOnRotate must be given the line vector before the dot has a valid
 * position.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2
{
    class HookDot : GameObject
    {
       
        GameObject glowdot;

        float LineMult;

        public HookDot(int _Index)
        {
            LineMult = 0.2f;
            // LineMult is 0.2 × (Index + 1). Index 0 gives 0.2, index 3 gives 0.8 and index 4
            // gives 1.0.
            LineMult += LineMult * _Index;
            
            DrawRect = new Rectangle(380, 294, 13, 13);

            glowdot = new GameObject();
            glowdot.DrawRect = new Rectangle(366, 294, 13, 13);
            glowdot.SetDrawOriginToCentre();



            SetDrawOriginToCentre();
            glowdot.bActive = false;
            bActive = true;
        }

        public void UpdateHookDot(float DeltaTime , PosCalculat poscalculator)
        {
            if (bActive)
            {
                if (!glowdot.bActive)
                {
                    // For example, a dot at 0.4 starts to glow once the outward pulse reaches 40%.
                    if (poscalculator.PercentOutWardPulse >= LineMult)
                    {
                        glowdot.bActive = true;
                    }
                }

                if (poscalculator.PercentInWardPulse > 0f)
                {
                    // For example, with LineMult 0.8 and an inward pulse of 0.25, 1 − 0.25 = 0.75
                    // is below 0.8 and the dot hides. The outer dots disappear first.
                    if (1f - poscalculator.PercentInWardPulse < LineMult)
                    {
                        bActive = false;
                    }
                }
            }
        }

        public void DrawHookDot(Vector2 CentrePoint)
        {
            if (bActive)
            {
              
                Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, CentrePoint);


                if (glowdot.bActive)
                {
                    glowdot.Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, CentrePoint + vLocation);
                }
            }
        }

        public void SetPositionsOnRotate(Vector2 FullLineLengthAsVector)
        {
            // The dot's position is its fraction of the full line offset.
            vLocation = FullLineLengthAsVector * LineMult;
            scale = OrientationMath.GetScaleToMatchRotation(1f, false);

            if (Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
           
            glowdot.scale = scale;
        }
    }
}
