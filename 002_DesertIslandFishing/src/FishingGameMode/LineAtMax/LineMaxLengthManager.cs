/*
 * Shows a "max depth" overlay. A tinted full-screen panel sits behind a heading, two localized
 * hint lines and an icon, each popping in after its own delay. The constructor also sets the
 * game-over flag and the cast-shortcut flag. Input first skips the remaining delays, and a later
 * press starts the exit. On exit the four elements are slid off horizontally by a lerp array, and
 * the game returns to menu set-up once all four are done.
 */
using System;
using SEngine;
using SEngine.Lerp;
using DesertIslandFishing.GeneralUI;
using Microsoft.Xna.Framework;

using SEngine.Localization;


namespace DesertIslandFishing.FishingGameMode.LineAtMax
{
    class LineMaxLengthManager
    {
        ScreenOut screenout;

        PopText poptext;
        PopText poptextDEscription;
        PopText poptextDEscription2;

        PopText popicon;

        /// <summary>
        /// Holds four lerpers, one per drawn element, in the order heading, hint one, hint two,
        /// icon. They are only advanced after the exit starts.
        /// </summary>
        LerpHandler_FloatArray arrayoflerpers;

        bool Exiting;


        public LineMaxLengthManager()
        {
            arrayoflerpers = new LerpHandler_FloatArray(4, 0.1f, 0f, -1f, 4f);

            GameFlags.LerpOffShortcutsDuringCastNow = true;

            screenout = new ScreenOut();

            poptext = new PopText("MAX DEPTH!", 4f);
            poptext.vLocation = new Vector2(512f, 250f);

            poptextDEscription = new GeneralUI.PopText(Localization.GetText((int)LocalizationDataIndices.HerosUpgradeYourRod).ToUpper(), 2f);
            poptextDEscription2 = new GeneralUI.PopText(Localization.GetText((int)LocalizationDataIndices.ToReachGreaterDepths).ToUpper(), 2f);

            poptextDEscription.SetDelay(0.2f);
            poptextDEscription2.SetDelay(0.2f);

            poptextDEscription.vLocation = new Vector2(512f, 350f);
            poptextDEscription2.vLocation = poptextDEscription.vLocation;

            // vLocation is a Vector2 struct, so the copy above can be shifted without moving the
            // first hint: its line sits 60 units lower, at y 410.
            poptextDEscription2.vLocation.Y += 60f;

            popicon = new GeneralUI.PopText(AssetContainer.SpriteSheet, new Rectangle(246, 934, 106, 91), 1f);
            popicon.SetDelay(0.4f);          

            popicon.vLocation = new Vector2(512f, 480f);


            GameOver.SetGameOver(true);
        }


        public void UpdateLineMaxLengthManager(float DeltaTime,Player player)
        {
            if (!Exiting)
            {
                // A press while the icon is still waiting cancels every pending delay so the whole
                // message shows at once. Only a press after that starts the exit. The icon's delay
                // is the longest, so it is the one checked.
                if (player.inputmap.ConfirmPressed || player.player.touchinput.MultiTouchTapArray[0].X > 0f)
                {
                    if (popicon.GetDelay() > 0f)
                    {
                        popicon.SetDelay(0f);
                        poptextDEscription.SetDelay(0f);
                        poptextDEscription2.SetDelay(0f);
                    }
                    else {
                        StartExit();
                    }
                }
            }
            else {

                arrayoflerpers.UpdateArrayLerpers(DeltaTime);

                if (arrayoflerpers.IsComplete())
                {
                    // The game state changes as soon as all four lerpers finish. Nothing here
                    // waits for the panel fade.
                    Game1.gamestate = GAMESTATE.MenuSetUp;
                }
            }


            screenout.UpdateScreenOut(DeltaTime);
            poptext.UpdatePopText(DeltaTime);
            poptextDEscription.UpdatePopText(DeltaTime);
            poptextDEscription2.UpdatePopText(DeltaTime);
            popicon.UpdatePopText(DeltaTime);
          
        }

        void StartExit()
        {
            Exiting = true;

            screenout.StartExit();
        }


        public void DrawLineMaxLengthManager()
        {
            screenout.DrawSCreenOut();

            // Each element moves by its own lerper value times 1024, so a value of -1 places it a
            // full 1024 units to the left.
            poptext.DrawPopText(new Vector2(arrayoflerpers.arrayoflerpers[0].Value * 1024f, 0f));
            poptextDEscription.DrawPopText(new Vector2(arrayoflerpers.arrayoflerpers[1].Value * 1024f, 0f));
            poptextDEscription2.DrawPopText(new Vector2(arrayoflerpers.arrayoflerpers[2].Value * 1024f, 0f));
            popicon.DrawPopText(new Vector2(arrayoflerpers.arrayoflerpers[3].Value * 1024f, 0f));
        }


        public void SetPositionsOnRotate()
        {

        }
    }

    /// <summary>
    /// A white pixel stretched to the reference resolution and tinted dark blue. It dims the scene
    /// behind the overlay.
    /// </summary>
    class ScreenOut : GameObject
    {
        Vector2 vScale;
        public ScreenOut()
        {
            DrawRect = Game1.WHitePixelRect;

            vScale = Sengine.ReferenceScreenRes;

            // The last argument is the alpha target: the panel fades toward 0.7 on entry, and
            // StartExit fades it toward 0.
            this.SetAlpha(false, 0.5f, 0f, 0.7f);
            this.SetAllColours(0.1f, 0.2f, 0.5f);


        }

        public void StartExit()
        {
            this.SetAlpha(true, 0.4f, 1f, 0f);
        }

        public void UpdateScreenOut(float DeltaTime)
        {
            this.UpdateColours(DeltaTime);
        }


        public void DrawSCreenOut()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, vScale);
        }
    }

    class LinMaxIcon
    {

        public LinMaxIcon()
        {
        }

    }
}
