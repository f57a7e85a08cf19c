/*
 * Shows a "waiting" label whose trailing dots can cycle, inside a page object that only forwards
 * update, draw and rotate calls to it. PleaseWaitText keeps the base string, a dot count and a
 * countdown timer. While animating, each update subtracts the frame time, and once the timer drops
 * below zero it advances the dot count and rebuilds the shown text. Rotation resets the text scale
 * and its fixed location.
 */
using System;
using SEngine;
using SEngine.Rendering;
using Spring.Comms;
using BrasaVel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Spring.UI.Generic;
using SEngine.Player;
using SEngine.Text;
using Spring.UI.Panel.SubPanel.MustSignInMessage;
using Spring.UI.Localization;
using Spring.UI.Themes;

namespace Spring.UI.Panel.SubPanel.PleaseWait
{
    class PleaseWaitPage:GameObject
    {
        PleaseWaitText waitIcon;
       
        public PleaseWaitPage()
        {
            waitIcon = new PleaseWaitText();
            // Calling this in the constructor sets scale and location before the first draw.
            SetPositionsOnRotate();
        }

        public void UpdatePleaseWaitPage(float DeltaTime)
        {
            waitIcon.UpdateWaitIcon(DeltaTime);
        }

        public void DrawPleaseWaitPage(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            waitIcon.DrawWaitIcon(offset,springfont,spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            waitIcon.SetPositionsOnRotate();
        }
    }


    class PleaseWaitText:GameObject
    {
        string Text;
        string BaseText;
        int Count;
        bool IsAnimating;
        float Timer;
        float TimerDef;
        public PleaseWaitText()
        {
            BaseText = Text = TextDB.GetText(StringID.Waiting);
            Count = 0;
            IsAnimating= false;
            // Length of one dot step, counted down by DeltaTime.
            TimerDef = 0.2f;
            if (ThemeManager.CurrentTheme.RenderTextInCaps)
                BaseText = BaseText.ToUpper();

        }

        public void UpdateWaitIcon(float DeltaTime)
        {
            // Steps only run while IsAnimating is set. Per step, Count 1 to 3 shows BaseText with
            // that many dots, 4 shows a single space, and 5 resets Count to 0 and shows BaseText
            // alone. A full cycle is therefore five steps, 1.0 in total at the 0.2 step length.
            if(IsAnimating)
            {
                Timer -= DeltaTime;
                if(Timer < 0)
                {             
                    Count ++;
                    Text = BaseText;
                    for(int i =0;i<Count;i ++)
                    {
                        Text += ".";  
                    }
                    if(Count == 4)
                    {
                        Text = " ";
                    }
                    if(Count == 5)
                    {
                        Count = 0;
                        Text = BaseText;
                    }                   
                    // Timer starts at 0, so the first animating update advances a step at once.
                    Timer = TimerDef;
                }                                          
            }
            
        }

        public void DrawWaitIcon(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            TextFunctions.DrawJustifiedText(Text, scale, vLocation+offset, GetColour(), fAlpha, springfont, spritebatch,false,false, "Please wait...");
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(4, false);
            // A fixed point in both orientations; only the scale depends on rotation.
            vLocation = new Vector2(768, 300);
        }
    }
}
