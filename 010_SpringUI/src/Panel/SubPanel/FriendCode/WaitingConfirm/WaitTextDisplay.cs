/*
 * Shows the status text of the friend code waiting screen. It starts with the waiting text, which
 * the update animates with trailing dots while the status is Waiting. The found-friend and error
 * switches replace it with a success or error message. That message then stays, because the update
 * changes text only in Waiting.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Player;
using Spring.UI.Localization;
using Spring.UI.Themes;
using BrasaVel;
using System;

namespace Spring.UI.Panel.SubPanel.FriendCode.WaitingConfirm
{
    class WaitTextDisplay: SEngine.GameObject
    {
        float Timer;

        string TextToWrite;

        /// <summary>
        /// Number of dots added at the next tick; starts at 1 and cycles 1, 2, 0.
        /// </summary>
        int CNTR;

        public WaitTextDisplay()
        {
            this.SetAllColours(Vector3.One);

            CNTR = 1;

            TextToWrite = TextDB.GetText(StringID.Waiting);

            // Caps are applied when text is set here and in the two switch methods.
            if(ThemeManager.CurrentTheme.RenderTextInCaps == true)
            {
                TextToWrite = TextToWrite.ToUpper();
            }

            
        }

        public void SwitchStateToFoundFriend(string FriendName)
        {
            TextToWrite = FriendName + " "+ TextDB.GetText(StringID.AddedSucces);

            if (ThemeManager.CurrentTheme.RenderTextInCaps == true)
            {
                TextToWrite = TextToWrite.ToUpper();
            }
        }

        public void SwitchStateToError(ServerCommunicationErrorType error)
        {
            // Unknown error is the default, so any error type without its own case keeps it.
            TextToWrite = TextDB.GetText(StringID.ErrorUnknown);

            switch (error)
            {
                case ServerCommunicationErrorType.TimeOut:
                    TextToWrite = TextDB.GetText(StringID.ErrorTimeOut);
                    break;
                case ServerCommunicationErrorType.UnknownError:
                    TextToWrite = TextDB.GetText(StringID.ErrorUnknown);
                    break;
                case ServerCommunicationErrorType.NoInternetConnection:
                    TextToWrite = TextDB.GetText(StringID.ErrorInternet);
                    break;
                case ServerCommunicationErrorType.NotConnectedToSpringServer:
                    TextToWrite = TextDB.GetText(StringID.ErrorNoServer);
                    break;
            }

            if (ThemeManager.CurrentTheme.RenderTextInCaps == true)
            {
                TextToWrite = TextToWrite.ToUpper();
            }
        }

        public void UpdateWaitTextDisplay(float DeltaTime, FriendCodeScreenStatus status)
        {
            if (status == FriendCodeScreenStatus.Waiting)
            {
                Timer += DeltaTime;

                // Every 0.3 seconds the text is rebuilt from the waiting string. Trace from CNTR
                // 1: one dot, CNTR becomes 2; two dots, CNTR becomes 3 and wraps to 0; no dots,
                // CNTR becomes 1. The cycle is therefore one dot, two dots, none.
                if (Timer > 0.30f)
                {
                        TextToWrite = TextDB.GetText(StringID.Waiting);

                        for (int i = 0; i < CNTR; i++)
                        {
                            TextToWrite += ".";
                        }
                        CNTR++;

                        if (CNTR > 2)
                        {
                            CNTR = 0;
                        }

                        // Resetting to zero drops any time past 0.3, so each step waits a full
                        // interval from this frame.
                        Timer = 0.00f;
                }
            }
        }

        public void DrawWaitTextDisplay(Vector2 Offset, SEngine.SpringFont springfont, SpriteBatch spritebatch)
        {
            // Uses the scale set by SetPositionsOnRotate and the inherited colour and alpha.
            SEngine.TextFunctions.DrawJustifiedText(
                TextToWrite,
                scale, 
                this.vLocation + Offset,
                this.GetColour(),
                fAlpha,
                springfont, 
                spritebatch,
                false);
        }

        public void SetPositionsOnRotate()
        {
            this.vLocation = new Vector2(768, 300);
            this.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(4);
        }
        
    }
}
