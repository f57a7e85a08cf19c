/*
 * Shows a sign-in info overlay for a linked social account that slides horizontally over the
 * friends page. The static LinkedGameManagerActive and Offset are read by FriendsMainPage. Offset
 * is the slide position plus 1024 and moves the main page in step with the overlay. When the info
 * manager reports it is done, a reverse lerp starts, and once the lerp value equals -1 the active
 * flag is cleared.
 */
using DesertIslandFishing.PalmPilot.Friends.SocialSigninSTatuses;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using Spring.Comms;
using System;

namespace DesertIslandFishing.PalmPilot.Friends.LinkedGameInfo
{
    class LinkedGameManager
    {
        internal static bool LinkedGameManagerActive;
        SocialType updatethis;

        internal static Vector2 Offset;

        SignInInfo.SigninInfoManager signininfomanager;

        LerpHandler_Float lerper;
        Vector2 LocalOffset;
        bool Exiting;

        public LinkedGameManager(SocialType typepressed, Player player)
        {
            Exiting = false;

            Offset = Vector2.Zero;
            LinkedGameManagerActive = true;
            signininfomanager = new SignInInfo.SigninInfoManager(typepressed, player);

            // Any other type throws an exception, and by then LinkedGameManagerActive is already
            // true.
            if (typepressed != SocialType.IOS_GameCentre)
            {
                throw new Exception("OH NOES");
            }

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1, 0, 3);

            SetPositionsOnRotate();
        }

        public void UpdateLinkedGameManager(float DeltaTime, Player player, Vector2 _Offset)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
        

            if (LinkedGameManagerActive)
            {
                lerper.UpdateLerpHandler(DeltaTime);

                // The lerp value times 1024 gives the overlay's X. For example, a value of -0.5
                // gives -512, and Offset then becomes 512.
                LocalOffset = new Vector2(lerper.Value * 1024, 0);

                Offset = LocalOffset;

                // Shifting by 1024 keeps the main page one screen width to the right of the
                // overlay as both slide.
                Offset.X += 1024;

                if(signininfomanager.UpdateSigninInfoManager(DeltaTime,player, LocalOffset + _Offset))
                {
                    // The guard starts the reverse lerp once, even if the info manager keeps
                    // returning true on later frames.
                    if(Exiting == false)
                    {
                        Exiting = true;

                        lerper.SetLerp(false, 0, 0, 3,true);
                    }
                }


                if(Exiting)
                if(lerper.Value == -1)
                {
                    LinkedGameManagerActive = false;
                }
            }
        }

        public void DrawLinkedGameManager(Vector2 _Offset)
        {
            if (LinkedGameManagerActive)
            {

                signininfomanager.DrawSigninInfoManager(LocalOffset + _Offset);
            }
        }

        public void SetPositionsOnRotate()
        {

            signininfomanager.SetPositionsOnRotate();
        }
    }
}
