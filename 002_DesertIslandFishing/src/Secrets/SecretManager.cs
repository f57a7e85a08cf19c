/*
 * Shows one secret screen, chosen by setting the static thissectret before construction: a blue
 * screen, an image, or a rating survey. Construction stores the clear colour's target values and
 * builds only the chosen screen. Update, draw and rotation all switch on that same value. When the
 * chosen screen reports it is done, the manager fades to the fishing game, unblocks casting and
 * restores the clear colour, doing this only once.
 */
using DesertIslandFishing.PlayerDir;
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.Secrets.BlueScreen;
using DesertIslandFishing.Secrets.Xmas;
using DesertIslandFishing.Survey;

namespace DesertIslandFishing.Secrets
{
    class SecretManager
    {
        /// <summary>
        /// Each switch uses the member that the constructor built for this value. A value outside
        /// the three cases builds nothing, draws nothing and never exits.
        /// </summary>
        internal static SecretType thissectret;

        BlueScreenManager bluscreenmanager;
        AldezoXmas xmasimage;

        bool Exiting;

        /// <summary>
        /// Restored on exit, so any clear-colour change made during the secret screen is undone.
        /// </summary>
        Vector3 OriginalScreenColour;
        SurveyManager surveymanager;

        public SecretManager()
        {
            Exiting = false;

            OriginalScreenColour = new Vector3(Game1.ClsCLR.fTargetRed, Game1.ClsCLR.fTargetGreen, Game1.ClsCLR.fTargetBlue);

            switch (thissectret)
            {
                case SecretType.BlueSCreenOfDooooom:
                    bluscreenmanager = new BlueScreenManager();
                    break;
                case SecretType.PictureOfAldeZo:
                    xmasimage = new AldezoXmas();
                    break;
                case SecretType.RateOurGameSurvey:
                    surveymanager = new SurveyManager();
                    break;
                default:
                    break;
            }
            SetPositionsOnRotate();
        }

        public void UpateSecretManager(Player player, float DeltaTime)
        {

            if (Orientation.RotationFlippedThisFrame) SetPositionsOnRotate();

            bool exit = false;

            switch (thissectret)
            {
                case SecretType.BlueSCreenOfDooooom:
                    exit = bluscreenmanager.UpdateBlueScreenManager(player, DeltaTime);
                    break;
                case SecretType.PictureOfAldeZo:
                    exit = xmasimage.UpdateAldezoXmas(DeltaTime, player);
                    break;
                case SecretType.RateOurGameSurvey:
                    exit = surveymanager.UpdateSurveyManager(DeltaTime, player);
                    break;
                default:
                    break;
            }

            if (exit)
            {
                // Exiting stops the fade and the state change from repeating while the screen
                // keeps reporting done.
                if (!Exiting)
                {
                    Game1.screenfade.BeginFade(true);
                    // The fade starts nearly opaque, at 0.95 alpha.
                    Game1.screenfade.fAlpha = 0.95f;
                    Game1.SetNextGameState(GAMESTATE.FishingGame);
                    GameFlags.BlockCastingFromUpdatingOrRendering = false;
                    Game1.ClsCLR.SetAllColours(OriginalScreenColour);
                    Exiting = true;
                }
            }
        }

        public void DrawSecretManager()
        {
            switch (thissectret)
            {
                case SecretType.BlueSCreenOfDooooom:
                    bluscreenmanager.DrawBlueScreenManager();
                    break;
                case SecretType.PictureOfAldeZo:
                    xmasimage.DrawAldezoXmas();
                    break;
                case SecretType.RateOurGameSurvey:
                    surveymanager.DrawSurveyManager();
                    break;
                default:
                    break;
            }
            
        }

        public void SetPositionsOnRotate()
        {
            switch (thissectret)
            {
                case SecretType.BlueSCreenOfDooooom:
                    bluscreenmanager.SetPositionsOnRotate();
                    break;
                case SecretType.PictureOfAldeZo:
                    xmasimage.SetPositionsOnRotate();
                    break;
                case SecretType.RateOurGameSurvey:
                    surveymanager.SetPositionsOnRotate();
                    break;
                default:
                    break;
            }
        }
    }
}
