/*
 * Holds one centred line of text. It starts as the waiting text and is replaced when the request
 * ends: either the friend's name with the success text, or an error message picked by the error
 * type. Only an update with a Waiting status changes the text, by cycling the dots. A result
 * therefore stays put as long as the caller passes a status other than Waiting.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using BrasaVel;

namespace DesertIslandFishing.PalmPilot.Friends.FriendCode.WaitingCOnfirm
{
    /// <summary>
    /// Line of the add-friend screen: "waiting" with dots while the request runs, then the added
    /// friend or the error.
    /// </summary>
    class WaitTextDisplay : GameObject
    {
        float Timer;
        int Dots;
        string TextToWrite;

        public WaitTextDisplay() : base()
        {
            SetAllColours(Vector3.One);
            TextToWrite = Text(StringID.Waiting);
            SetPositionsOnRotate();
        }

        static string Text(StringID id)
        {
            return SEngine.Localization.Localization.GetText((int)id).ToUpper();
        }

        public void SwitchStateToFoundFriend(string FriendName)
        {
            // The whole line is upper-cased, the friend's name included.
            TextToWrite = (FriendName + " " + Text(StringID.AddedSucces)).ToUpper();
        }

        public void SwitchStateToError(ServerCommunicationErrorType error)
        {
            switch (error)
            {
                case ServerCommunicationErrorType.TimeOut:
                    TextToWrite = Text(StringID.ErrorTimeOut);
                    break;
                case ServerCommunicationErrorType.NoInternetConnection:
                    TextToWrite = Text(StringID.ErrorInternet);
                    break;
                case ServerCommunicationErrorType.NotConnectedToSpringServer:
                    TextToWrite = Text(StringID.ErrorNoServer);
                    break;
                // Any error type without its own case is reported as a user that does not exist.
                default:
                    TextToWrite = Text(StringID.UserDoesntExist);
                    break;
            }
        }

        /// <summary>
        /// The dots step every 0.3 seconds, only while waiting.
        /// </summary>
        public void UpdateWaitTextDisplay(float DeltaTime, FriendCodeScreenStatus status)
        {
            if (status != FriendCodeScreenStatus.Waiting)
                return;
            Timer += DeltaTime;
            // The timer resets to 0 instead of subtracting 0.3, so any time past the step is
            // dropped.
            if (Timer > 0.3f)
            {
                Timer = 0f;
                // The dot count runs 1, 2, 3, 0 and repeats, so at most three dots show.
                Dots = (Dots + 1) % 4;
                TextToWrite = Text(StringID.Waiting) + new string('.', Dots);
            }
        }

        public void DrawWaitTextDisplay(Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(TextToWrite, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
        }

        public void SetPositionsOnRotate()
        {
            vLocation = new Vector2(512f, 330f);
            scale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleFour);
        }
    }
}
