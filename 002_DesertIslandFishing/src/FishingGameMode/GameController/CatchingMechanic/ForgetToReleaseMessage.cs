/*
 * Counts how long the player keeps holding above the zone. Each time that reaches 4 seconds, it
 * shows localized text 2161 and starts counting again. Letting go or leaving the zone resets the
 * count.
 */
using DesertIslandFishing.Overlays;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic
{
    class ForgetToReleaseMessage
    {
        float HldTimer = 0;

        public void UpdateForgetToReleaseMessage(bool IsHigherThanZone, float DeltaTime, bool IsHeld)
        {
            if (IsHeld == true && IsHigherThanZone == true)
            {
                if (this.HldTimer < 4)
                {
                    this.HldTimer += DeltaTime;
                    if (this.HldTimer >= 4)
                    {
                        this.HldTimer = 0;
                        OverlayManager.AcivateOverlay(SEngine.Localization.Localization.GetText(2161));
                    }
                }
            }
            else
            {
                this.HldTimer = 0;
            }
        }
    }
}
