/*
 * Controls when the casting bar's status message appears and makes it flash by switching between
 * arrow and text on a repeating timer. The button starts hidden and is shown once the timer runs
 * out while GameFlags.BlockLowHighFlasher is clear.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.Message
{
    class MessageFlashManager
    {
        static float DefaultTime = 0.3f;

        MessageButton BTN;
        bool TooHigh;
        float Timer; //when this is up we can show our new message


        public MessageFlashManager(bool ThisIsTooHard)
        {
            this.BTN = new MessageButton(ThisIsTooHard);
            this.BTN.bActive = false;
        }

        public void UpdateMessageFlashManager(bool IsOnGreen, bool IsTooHigh, float DeltaTime)
        {
            if (BTN.bActive == false)
            {
                if (GameFlags.BlockLowHighFlasher == false)
                {
                    // Timer starts at 0, so the first update without the block shows the button at
                    // once.
                    Timer -= DeltaTime;

                    if (Timer <= 0)
                    {
                        BTN.bActive = true;
                    }
                }
            }
            else
            {
                // Once the button is shown, Timer cycles from 0 to 0.8 seconds and then restarts.
                Timer += DeltaTime;
                if (Timer > 0.8f)
                {
                    Timer = 0;
                }
                BTN.UpdateMessageButton(IsTooHigh, IsOnGreen, DeltaTime);
            }

        }


        public void DrawMessageFlashManager(Vector2 Offset)
        {
            if (BTN.bActive && GameFlags.BlockLowHighFlasher == false)
            {
                // Past 0.45 s the arrow is drawn, so each 0.8 s cycle shows the text for about
                // 0.45 s and the arrow for the rest.
                BTN.DrawMessageButton(Offset, Timer > 0.45f);
            }
        }

        public void SetPositionsOnRotate()
        {
            this.BTN.SetPositionsOnRotate();
        }

    }
}
