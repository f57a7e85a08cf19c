/*
 * Builds and runs the pause menu. A holder owns the Resume and Quit buttons, drives their input
 * and drawing, and turns a pressed button into an action, while a separate object draws the
 * heading text. Each button wraps a SimpleButton that is created only in SetPositionsOnRotate, so
 * that method must run before any update, draw or SelectThis call. Calling it again rebuilds the
 * renderer in its neutral state. The holder slides button i horizontally by 1024 times lerpers[1 +
 * i].
 */
using System;
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI;
using SEngine.Buttons;
using SEngine.Localization;

namespace DesertIslandFishing.FishingGameMode.PauseScreen
{
    class pauseButtonHolder
    {
        List<PauseMenuButton> buttons;
        ButtonRepeater repeater;
        int SelectedButton;

        /// <summary>
        /// Adds the number of buttons created, two, to the caller's running Cnt.
        /// </summary>
        public pauseButtonHolder(ref int Cnt)
        {
            this.buttons = new List<PauseMenuButton>();
            this.buttons.Add(new PauseMenuButton(PauseMenuButtonType.Resume, 0));

            if (FlagSettings.IsBigPictureMode)
            {
                this.buttons.Add(new PauseMenuButton(PauseMenuButtonType.Quit, 1));
            }
            else
            {
                this.buttons.Add(new PauseMenuButton(PauseMenuButtonType.Quit, 1));
            }

            this.SelectedButton = 0;

            this.repeater = new ButtonRepeater();
            Cnt += this.buttons.Count;
        }

        /// <summary>
        /// Button i reads lerpers[1 + i], so the array needs at least buttons.Count + 1 entries; a
        /// lerper value of 1 pushes a button 1024 units to the right. ResumeNow comes back true if
        /// Resume fired this frame, while Quit runs its action immediately.
        /// </summary>
        public void UpdatepauseButtonHolder(Player[] players, float DeltaTime, LerpHandler_Float[] lerpers, out bool ResumeNow)
        {
            ResumeNow = false;
            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].UpdatePauseMenuButton(DeltaTime, players, new Vector2(1024 * lerpers[1 + i].Value, 0)))
                {
                    this.DoButtonAction(buttons[i].pausemenuButton, ref ResumeNow);
                }
            }
        }

        /// <summary>
        /// Quit hands off to the mobile quit helper at once. Resume only sets the flag and leaves
        /// closing the menu to the caller.
        /// </summary>
        public void DoButtonAction(PauseMenuButtonType buttonresult, ref bool ResumeNow)
        {
            switch (buttonresult)
            {
                case PauseMenuButtonType.Quit:
                    TRC_Helper.MobileHelper.QuitMobileGame();
                    break;
                case PauseMenuButtonType.Resume:
                    ResumeNow = true;
                    break;
            }
        }

        public void DrawpauseButtonHolder(LerpHandler_Float[] lerpers)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].DrawPauseMenuButton(new Vector2(1024 * lerpers[1 + i].Value, 0));
            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].SetPositionsOnRotate();
            }
        }
    }

    class PauseMenuButton : GameObject
    {
        public PauseMenuButtonType pausemenuButton;
        DesertIslandFishing.GeneralUI.SimpleButton buttonrenderer;

        string TextToD;
        int Index;
        bool Selected;

        public PauseMenuButton(PauseMenuButtonType PuseMenuBtn, int _Index)
        {
            this.Index = _Index;
            this.pausemenuButton = PuseMenuBtn;
        }

        public void SelectThis(bool _Selected, bool Force)
        {
            if( _Selected != this.Selected || Force)
            {
                this.Selected = _Selected;

                buttonrenderer.SetMenuSelected(this.Selected);
            }
        }

        public bool UpdatePauseMenuButton(float DeltaTime, Player[] players, Vector2 Offset)
        {
            // Only the first player's input is tested, at the button's location plus the sliding
            // offset.
            return buttonrenderer.UpdateSimpleButton(players[0], this.vLocation + Offset);
        }

        public void DrawPauseMenuButton(Vector2 Offset)
        {
            buttonrenderer.DrawSimpleButton(this.vLocation + Offset, AssetContainer.pointspritebatchTop);
        }
        /// <summary>
        /// Buttons are centred at x 512 and stacked 100 units apart from y 250 by Index: 250 for
        /// Resume and 350 for Quit. The label is fetched from localization on every call, and a
        /// type missing from the switch throws.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(4, false);
            this.vLocation = new Vector2(512, 250 + ( 100 * Index));
            TextToD = " ";
            switch (this.pausemenuButton)
            {
                case PauseMenuButtonType.Resume:
                    TextToD = Localization.GetText(1856).ToUpper();
                    break;
                case PauseMenuButtonType.Quit:
                    TextToD = Localization.GetText(1857).ToUpper();
                    break;
                default:
                    throw new Exception("MISED THIS");
            }

            buttonrenderer = new DesertIslandFishing.GeneralUI.SimpleButton(TextToD);
            buttonrenderer.SetPositionsOnRotate(3);

            buttonrenderer.SetNeutral();
        }
    }

    class PauseHeadingText : GameObject
    {
        /// <summary>
        /// Stays null until SetPositionsOnRotate fills it, so that call must come before drawing.
        /// </summary>
        string TextToD;

        public PauseHeadingText()
        { }

        public void UpdatePauseHeadingText(float DeltaTime)
        {
        }

        public void DrawPauseHeadingText(Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(this.TextToD, scale, this.vLocation + Offset, this.GetColour(), this.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatchTop);
        }

        public void SetPositionsOnRotate()
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(5, false);
            // Sits at y 150, above the first button at y 250.
            this.vLocation = new Vector2(512, 150f);
            this.TextToD = Localization.GetText(1855).ToUpper();
        }
    }
}
