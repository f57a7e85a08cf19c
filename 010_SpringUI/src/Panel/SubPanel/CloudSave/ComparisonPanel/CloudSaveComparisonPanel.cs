/*
 * Draws one half of the cloud save comparison: a rectangle with all colours zero, a header and one
 * button, all shifted vertically by a lerped value times 768. The cloud panel lerps from 1 to 0
 * and the local panel from -1 to 0, so they slide in from opposite edges; Exit lerps them from 0
 * back out to 1 and -1. Updating advances the lerp and tests the button at the same shifted
 * position used for drawing, so touches match what is on screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Generic;
using Spring.UI.Panel.SubPanel.CloudSave.ComparisonPanel;
using SEngine;
using SEngine.Player;
using System;

namespace Spring.UI.Panel.SubPanel.CloudSave.ComparisonPanel
{
    class CloudSaveComparisonPanel: SEngine.GameObject
    {
        Boolean IsCloudPlayer;

        SEngine.LerpHandler_Float lerper;

        ComparisonPanelHeader header;

        Vector2 vScale;

        ButtonBase button;


        Vector2 buttonOffset;

        public  CloudSaveComparisonPanel(bool isCloudPlayer)
        {
            this.DrawRect = AssetContainer.WhitePixelRect;
            this.SetDrawOriginToPoint(DrawOriginPosition.Centre);
            this.SetAllColours(Vector3.Zero);

            IsCloudPlayer = isCloudPlayer;

            this.lerper = new SEngine.LerpHandler_Float();

            if (IsCloudPlayer == true)
            {
                this.lerper.SetLerp(true, 1, 0, 3);

                this.button = new ButtonBase("Use cloud save", DefaultButtonLength.SMALL, -1, 50);
            }
            else
            {
                this.lerper.SetLerp(true, -1, 0, 3);

                this.button = new ButtonBase("Cancel", DefaultButtonLength.SMALL, -1, 50);
            }

            this.header = new ComparisonPanelHeader(isCloudPlayer);
        }

        

        public void Exit()
        {
            if (this.IsCloudPlayer == true)
            {
                this.lerper.SetLerp(false, 0, 1, 3);
            }
            else
            {
                this.lerper.SetLerp(false, 0, -1, 3);
            }
        }

        public Boolean ExitDone()
        {
            // Exact comparison, so this reads true only when the lerp value equals -1 or 1
            // precisely.
            return (this.lerper.Value == -1 || this.lerper.Value == 1);
        }

        public Boolean UpdateCloudSaveComparisonPanel(Player player, float deltaTime)
        {
            this.lerper.UpdateLerpHandler(deltaTime);

            // Example: a lerp value of 0.5 puts the panel 384 pixels from its resting location; at
            // 0 it rests at vLocation.
            Vector2 Offset = new Vector2(0, this.lerper.Value * 768);

            Boolean Output;
            // Only the first release tap is tested; the out flag is discarded and only whether the
            // button was touched is returned.
            Boolean touched = this.button.CheckTouch(player.touchinput.ReleaseTapArray[0], this.vLocation + Offset, out Output);

            return touched;
        }

        public void DrawCloudSaveComparisonPanel(Vector2 offset, Texture2D spritesheet, SEngine.SpringFont springfont, SpriteBatch spritebatch)
        {
            Vector2 lerpOffset = new Vector2(0, this.lerper.Value * 768);

            this.Draw(spritebatch, spritesheet, offset + this.vLocation + lerpOffset, this.vScale);

            this.button.DrawButtonBase(offset + this.vLocation + lerpOffset, springfont, spritebatch);

            this.header.DrawComparisonPanelHeader(offset + this.vLocation + lerpOffset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            // Both panels are 400 by 500; the cloud panel centres at x 256 and the local one at x
            // 768, both at y 384.
            this.vScale = new Vector2(400, 500);
            
            if (IsCloudPlayer == true)
            {
                this.vLocation = new Vector2(256, 384);
            }
            else
            {
                this.vLocation = new Vector2(768, 384);
            }

            this.buttonOffset.Y = SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(500);

            this.header.SetPositionsOnRotate();
        }
    }
}
