/*
 * Builds the column of buttons on the options home page and reports which one was pressed. The
 * constructor adds buttons in a fixed order, two of them only under flags, and then lays them out.
 * The same order is the top-to-bottom layout and the order in which presses are checked. The
 * update method polls the buttons and turns the first press into a page number.
 * SetPositionsOnRotate can be called again whenever the orientation changes.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.PalmPilot.Options.OptionButtons
{
    /// <summary>
    /// The column of buttons on the options home page. A press returns the page's OptionsTState
    /// value less one, as OptionsManager expects. The debug page is offered only with the debug
    /// information flag on, and cloud save only where it is not blocked.
    /// </summary>
    class OptionButtonHandler
    {
        /// <summary>
        /// buttons and states are parallel lists: states[i] is the page that buttons[i] opens. Only
        /// AddButton adds to them, so the two lists always have the same length.
        /// </summary>
        List<SimpleButton> buttons;
        List<OptionsTState> states;

        public OptionButtonHandler()
        {
            buttons = new List<SimpleButton>();
            states = new List<OptionsTState>();

            AddButton(OptionsTState.Language, StringID.Language);
            AddButton(OptionsTState.Volume, StringID.Sound);
            AddButton(OptionsTState.Cerdits, StringID.Credits);
            AddButton(OptionsTState.EmailUs, StringID.EmailUsButtonTitle);
            if (!FlagSettings.BlockSpringCloudSave)
                AddButton(OptionsTState.CloudSave, StringID.CloudSave);
            if (DebugFlags.ShowServerDebuggingInfo)
                AddButton(OptionsTState.Debug, StringID.Options);

            SetPositionsOnRotate();
        }

        void AddButton(OptionsTState state, StringID name)
        {
            // The debug button gets fixed text. Every other label is looked up in the localized
            // text by its StringID number and upper-cased.
            string text = state == OptionsTState.Debug ? "DEBUG" : SEngine.Localization.Localization.GetText((int)name).ToUpper();
            SimpleButton button = new SimpleButton(text);
            button.SetWidth(400);
            button.SetBlue();
            buttons.Add(button);
            states.Add(state);
        }

        /// <summary>
        /// -1 when nothing was pressed.
        /// </summary>
        public int UpdateOptionButtonHandler(Vector2 Offset, Player player)
        {
            // Checking stops at the first button that reports a press, so any buttons after it are
            // not updated in that frame.
            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].UpdateSimpleButton(player, Offset))
                {
                    return (int)states[i] - 1;
                }
            }
            return -1;
        }

        public void DrawOptionButtonHandler(Vector2 Offset)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].DrawSimpleButton(Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            // The first button sits 100 below the top space plus the task bar. Each button after
            // it is one spacer lower, and all are centred at x 512.
            float StartY = MobileDeviceFrame.TopSpace + MobileDeviceFrame.TaskBarHeight + 100f;
            float spacer = 80f;
            // In landscape the gap is stretched, so a multiplier of 1.5 turns the 80 gap into 120.
            if (Orientation.IsLandscape)
                spacer *= Sengine.ScreenRatioUpwardsMultiplier.Y;

            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].SetPositionsOnRotate(1);
                buttons[i].vLocation = new Vector2(512f, StartY);
                StartY += spacer;
            }
        }
    }
}
