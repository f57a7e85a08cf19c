/*
 * Shows sign-in details for one social type, placed one reference screen away from the given
 * offset (to the right in portrait, below in landscape), and reports when that view wants to go
 * back. A static active flag gates updates and can be read by other classes; the constructor sets
 * it and an exit clears it. Each new instance resets the static Offset. When the sign-in view's
 * update returns true, Back is set once and the flag is cleared.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.Factory;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.SignInInfo;
using static SEngine.Rendering.OrientationMath;
using static SEngine.Sengine;
using SEngine;
using SEngine.Player;
using BrasaVel;
using BrasaVel.ServerQuery;
using System;

namespace Spring.UI.Panel.SubPanel.LinkedGameInfo
{
    class LinkedGameManager
    {
        internal static Boolean LinkedGameManagerActive = false;

        SignInInfoManager SignInInfo;

        SocialType Type;

        internal static Vector2 Offset = Vector2.Zero;

        Vector2 LocalOffset;

        Boolean Exiting = false;

        public LinkedGameManager(SocialType type, SocialManagerMain socialmanager, float frameCenterX)
        {
            Offset = Vector2.Zero;
            LinkedGameManagerActive = true;
            SignInInfo = new SignInInfoManager(type, socialmanager);
            // Runs after SignInInfo is created, since it only forwards to it.
            SetPositionsOnRotate(frameCenterX);
        }

        public void UpdateLinkedGameManager(Player player, float deltaTime, Vector2 offset, ref bool Back)
        {
            if (LinkedGameManagerActive)
            {
                if (Orientation.IsLandscape == false)
                {
                    offset.X += ReferenceScreenRes.X;
                }
                else
                {
                    offset.Y += ReferenceScreenRes.Y;
                }

                if (SignInInfo.UpdateSignInInfoManager(player, deltaTime, offset))
                {
                    // Exiting keeps this instance from raising Back again, even if another
                    // instance sets the shared flag true.
                    if (Exiting == false)
                    {
                        Exiting = true;
                        Back = true;
                        LinkedGameManagerActive = false;
                    }
                }
            }
        }

        /// <summary>
        /// Drawing does not check the active flag, so the view keeps drawing after exit.
        /// </summary>
        public void DrawLinkedGameManager(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            if (Orientation.IsLandscape == false)
            {
                offset.X += ReferenceScreenRes.X;
            }
            else
            {
                offset.Y += ReferenceScreenRes.Y;
            }
            
            SignInInfo.DrawSignInInfoManager(offset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate(float centerX)
        {
            SignInInfo.SetPositionsOnRotate(centerX);
        }
    }
}
