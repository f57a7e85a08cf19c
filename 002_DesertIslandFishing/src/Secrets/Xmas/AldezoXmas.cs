/*
 * Shows a popping banner with a localized line of black text over a white clear colour. The
 * constructor saves the current target clear colour in ColourOdClsScreen before setting all clear
 * colours to white. It also creates a PopLerper whose CurrentValue scales the banner on each draw.
 * SetPositionsOnRotate must run before drawing, since it sets the banner's source rectangle,
 * centre origin, BaseScale and the text placement for the current orientation; until then
 * BaseScale is zero and the banner draws at no size. Each update advances the timer and the
 * lerper.
 */
using DesertIslandFishing.Audio;






using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using SEngine;
using SEngine.Localization;
using SEngine.Lerp;
using SEngine.Rendering;

namespace DesertIslandFishing.Secrets.Xmas
{
    class AldezoXmas : GameObject
    {
        PopLerper poplerper;
        float BaseScale, imer;
        SEngine.GameObject TextObject;
        Vector3 ColourOdClsScreen;

        public AldezoXmas()
        {
            ColourOdClsScreen.X = Game1.ClsCLR.fTargetRed;
            ColourOdClsScreen.Y = Game1.ClsCLR.fTargetGreen;
            ColourOdClsScreen.Z = Game1.ClsCLR.fTargetBlue;
            Game1.ClsCLR.SetAllColours(1,1,1);


            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);

            TextObject = new SEngine.GameObject();
        }
        public bool UpdateAldezoXmas(float DeltaTime, Player player)
        {
            // imer adds up elapsed seconds; input is only checked once it passes 1, so the first
            // second cannot dismiss the banner.
            imer += DeltaTime;
            poplerper.OnUpdate(DeltaTime);

            if (imer > 1)
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.CancelPressed == true || player.inputmap.ConfirmPressed == true)
                {
                    return true;
                }
            }
            return false;
        }
        public void DrawAldezoXmas()
        {            
            // The drawn size is the orientation base scale times the current pop value, so the
            // banner follows the lerper's pop.
            scale = BaseScale * poplerper.CurrentValue;
            Draw(AssetContainer.pointspritebatch, AssetContainer.BannerSheet);
            TextFunctions.DrawJustifiedText(Localization.GetText(1687), TextObject.scale, TextObject.vLocation, TextObject.GetColour(), TextObject.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }
        public void SetPositionsOnRotate()
        {

            if (Orientation.IsLandscape == false)
            {
                // Portrait and landscape take different source rectangles from the banner sheet.
                DrawRect = new Rectangle(353, 355, 272, 318);
            }
            else
            {
                DrawRect = new Rectangle(353, 674, 339, 255);
            }
            vLocation = Sengine.ReferenceScreenRes / 2.0f;

            SetDrawOriginToCentre();


            BaseScale = OrientationMath.GetScaleToMatchRotation(2);

            //Text
            TextObject.scale = OrientationMath.GetScaleToMatchRotation(4);
            // Text is centred on the 1024-wide reference screen.
            TextObject.vLocation = new Vector2(1024 / 2, 76);
            if (Orientation.IsLandscape == true)
            {
                TextObject.vLocation.Y = 70;

                //looks like the base is sthe 500 picture
                float AddFromHere = 160;

                TextObject.vLocation.Y -= AddFromHere;
                // The Y is pulled up by 160 and then 160 times the ratio multiplier is added back.
                // At a multiplier of 1 it stays at 70; at 0.5 it ends at 70 - 160 + 80 = -10.
                TextObject.vLocation.Y += (AddFromHere) * Sengine.ScreenRationReductionMultiplier.Y;

            }
            TextObject.SetAllColours(0, 0, 0);
        }
    }
}
