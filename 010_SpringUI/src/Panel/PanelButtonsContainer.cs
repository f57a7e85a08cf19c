/*
 * Keeps a vertical list of buttons inside a panel, lets the player drag-scroll them when they
 * overflow, and reports which button was tapped. SetPositionsOnRotate lays the buttons out under a
 * PanelBase's header and decides whether scrolling is allowed. Each update feeds touch input to
 * the drag zone, hit-tests buttons at the scrolled offset, and reports the pressed index only when
 * the touch is released. Drawing skips buttons that lie fully outside the drag zone.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.DragHandlers;
using Spring.UI.Interfaces;
using Spring.UI.Factory;
using Spring.UI.Generic;
using Spring.UI.Popup;

namespace Spring.UI.Panel
{
    class PanelButtonsContainer
    {
        static float ButtonSpacing = 20f;

        SpringDrag_ZoneManager dragHandler;
        /// <summary>
        /// Remembers the last button under the touch across frames, so a tap that ends off every
        /// button still reports the one touched earlier; -1 means none.
        /// </summary>
        int ButtonPressed = -1;
        bool canScroll;
        List<ButtonInterface> ButtonList;
        

        public PanelButtonsContainer(Vector2 topLeftDragZone, Vector2 dragZone)
        {
            ButtonList = new List<ButtonInterface>();
            dragHandler = new SpringDrag_ZoneManager(0, topLeftDragZone, dragZone, true);
        }

        public void AddButton(string text, float buttonWidth)
        {
            ButtonList.Add(ButtonFactory.CreateButton(text,DefaultButtonLength.COUNT,buttonWidth));
        }

        public void RemoveAllButtons()
        {
            ButtonList.Clear();
        }

        public void UpdatePanelButtonsContainer(Player player, float deltaTime, Vector2 offset, out int buttonPressed)
        {
            // The drag zone only takes input when the content is taller than the panel.
            if (canScroll)
            {
                dragHandler.UpdateSpringDrag_ZoneManager(player.touchinput, 100);
            }

            buttonPressed = -1;
            // While a drag is in progress, no button is updated or highlighted and -1 is reported,
            // so scrolling never counts as a tap.
            if (dragHandler.IsDragging)
            {
                return;
            }

            for (int i = 0; i < ButtonList.Count; i++)
            {
                ButtonList[i].Update(deltaTime);
                // Touches are ignored while any popup is showing. The drag offset is added so hit
                // tests match where the buttons are drawn, and if several buttons match, the
                // highest index wins.
                if (!PopupQueueManager.Singleton.PopupActive() && ButtonList[i].CheckTouch(player, offset + dragHandler.CurrentOffset))
                {
                    ButtonList[i].SetIsMouseOver(true);
                    ButtonPressed = i;
                }
            }

            // A non-negative release X marks the end of a tap; the stored index is reported once
            // and then cleared.
            if (player.touchinput.ReleaseTapArray[0].X >= 0)
            {
                buttonPressed = ButtonPressed;
                ButtonPressed = -1;
            }
        }

        public void DrawPanelButtonsContainer(Vector2 offset, SpriteBatch spritebatch)
        {            
            for (int i = 0; i < ButtonList.Count; i++)
            {
                Vector2 LerpOffset = offset + dragHandler.CurrentOffset;

                // Locations are treated as vertical centres. A button is drawn if any part of its
                // height, shifted by the scroll, overlaps the band from the zone's top to top plus
                // SizeOfZone.Y.
                if (ButtonList[i].GetLocation().Y + LerpOffset.Y + ButtonList[i].GetHeight() * 0.5f > dragHandler.GetTopLeftOfDragZone().Y
                    &&
                     ButtonList[i].GetLocation().Y + LerpOffset.Y - ButtonList[i].GetHeight() * 0.5f < dragHandler.GetTopLeftOfDragZone().Y + dragHandler.SizeOfZone.Y)
                {                    
                    ButtonList[i].DrawButton(LerpOffset, AssetContainer.Font, spritebatch);
                }
            }
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {            
            //set buttons up
            float ButtonPositionY = rootPanel.GetPanelStartY() + ButtonSpacing * 2;
            // Buttons stack from two spacings below the header, each centred on the panel's X,
            // with one spacing between them.
            float minButtons = 0;
            float maxButtons = 0;

            for (int i = 0; i < ButtonList.Count; i++)
            {
                ButtonList[i].SetPositionsOnRotate(1f);
                ButtonList[i].SetLocation(new Vector2(rootPanel.GetPanelCenterX(), ButtonPositionY));
                ButtonPositionY += ButtonList[i].GetHeight() + ButtonSpacing;
            }

            // The stacked height includes a trailing spacing. For example, two 60-high buttons
            // give 40 + 80 + 80 = 200 from the panel start.
            float ScreenBottomY = ButtonPositionY - rootPanel.GetPanelStartY();

            // The overflow is measured against the new zone size, relative to the panel start.
            dragHandler.SizeOfZone = rootPanel.GetPanelSize();
            // With a zone height of 150, that 200 overflows by 50, so the scroll limit becomes -50
            // and scrolling is enabled; otherwise both limits stay 0.
            if (ScreenBottomY > dragHandler.SizeOfZone.Y)
            {
                float Diff = ScreenBottomY - dragHandler.SizeOfZone.Y;
                maxButtons = -Diff;
                canScroll = true;
            }
            else
            {
                canScroll = false;
            }
            
            dragHandler.OverWriteMinMax(maxButtons, minButtons);
        }
    }
}
