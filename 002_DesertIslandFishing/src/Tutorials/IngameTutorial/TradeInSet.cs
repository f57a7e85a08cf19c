/*
 * Shows the trade-in reminder: a black overlay across the screen, the prompt text and a journal
 * icon. Like the hook tutorial, it is dismissed by a press after 0.6 s and then a second press
 * once the text is complete.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.Tutorials.IngameTutorial
{
    class TradeInSet
    {
        TutorialRenderer renderer;
        Vector2 Position;
        float Timer;
        GameObject Journal,FS;
        public TradeInSet()
        {
            string TxtTUse = Localization.GetText(2121).ToUpper();
            Journal = new GameObject();
            Journal.DrawRect = GeneralUI.GameHUD.IconButtonData.GetIconRect(GeneralUI.GameHUD.IconButtonType.Journal, false);
            Journal.SetDrawOriginToCentre();

            FS = new GameObject();
            // FS is a black white-pixel sprite whose alpha animates through UpdateColours; when
            // drawn, it is stretched over the whole reference screen.
            FS.SetAlpha(false, 0.3f, 0, 0.8f);
            FS.SetAllColours(0, 0, 0);
            FS.DrawRect = Game1.WHitePixelRect;

            renderer = new TutorialRenderer(TxtTUse, true);
        }

        public bool UpdateTapWhenHookAlligns(Player player, float DeltaTime)
        {
            // The overlay's colour animation advances every frame, even before input is accepted.
            FS.UpdateColours(DeltaTime);
            renderer.UpdateTutorialRenderer(DeltaTime);
            Timer += DeltaTime;
            if (Timer > 0.6f)
            {
                // A negative first-touch X means no tap; input is cleared on every frame that does
                // not return true.
                if (player.inputmap.ConfirmPressed || player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                    {
                        return true;
                    }
                }
            }
            player.inputmap.ClearAllInput(player);
            return false;
        }
        public void DrawTapWhenHookAlligns()
        {
            // Drawn in the order overlay, text, icon, all on the top point batch, so the text and
            // icon sit above the overlay.
            FS.Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, Vector2.Zero, Sengine.ReferenceScreenRes);
            renderer.DrawTutorialRenderer(Position, AssetContainer.pointspritebatchTop);
            Journal.Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet);

        }
        public void SetPositionsOnRotate()
        {
            if (SEngine.Orientation.IsLandscape)
            {
                Position = new Vector2(512, 200);
            }
            else
            {
                Position = new Vector2(250 * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant, 130);
            }

            renderer.SetPositionsOnRotate();
            // The icon keeps a fixed (512, 400) position; only its scale follows rotation.
            Journal.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);
            Journal.vLocation = new Vector2(512, 400 );

        }
    }
}
