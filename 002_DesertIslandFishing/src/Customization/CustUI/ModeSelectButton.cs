/*
 * Draws a mode button near the right screen edge with an icon and a label, and slides it left
 * while it is selected. Hit tests use the same offset position as drawing, and the button is drawn
 * larger while a touch is on it. The slide distance, xEdgePosition, is static, so every instance
 * uses the value set by the latest SetPositionsOnRotate call.
 */
using Microsoft.Xna.Framework;



namespace DesertIslandFishing.Customization.CustUI
{
    class ModeSelectButton : SEngine.GameObject
    {
        SEngine.GameObject Icon;
        SEngine.GameObject Text;

        float Width;
        string TextToDraw;

        SEngine.LerpHandler_Float lerper;

        public Microsoft.Xna.Framework.Vector2 LerpOffset;

        private bool MouseOver;

        /// <summary>
        /// This field is shared by all instances. It is 140 until the first SetPositionsOnRotate
        /// call sets it to 150, scaled in landscape.
        /// </summary>
        static float xEdgePosition = 140f;
        
        public ModeSelectButton(Microsoft.Xna.Framework.Rectangle iconRect, string text, float width = 300f)
        {
            Width = width;
            Text = new SEngine.GameObject();
            Text.SetAllColours(0, 0, 0);
            TextToDraw = text;

            this.DrawRect = new Microsoft.Xna.Framework.Rectangle(236, 143, 83, 17);

            Icon = new SEngine.GameObject();
            Icon.DrawRect = iconRect;


            lerper = new SEngine.LerpHandler_Float();

            MouseOver = false;

            
            this.SetDrawOriginToCentre();
            Icon.SetDrawOriginToCentre();
        }

        public void UpdateModeSelectLerper(float DeltaTime)
        {
            this.lerper.UpdateLerpHandler(DeltaTime);
            // The x offset is -Value × xEdgePosition. At a value of 1 with 150, the button is
            // drawn 150 units to the left; at 0 it is in place.
            LerpOffset = new Vector2(-lerper.Value * xEdgePosition, 0f);
        }

        public bool UpdateModeSelectButton(Player player, Vector2 Offset, out bool ReleasedThisFrame)
        {
            MouseOver = false;
            ReleasedThisFrame = false;

            // A held touch is checked first. A release is only tested when no touch is held at
            // index 0, and only that case sets ReleasedThisFrame. The return value is true in
            // either case.
            if( player.player.touchinput.MultiTouchTouchLocations[0].X > 0f)
            {
                // The test uses the plain scale, not the 1.2 hover enlargement, so the hit area
                // does not grow while the button is touched.
                if(SEngine.MathStuff.CheckPointCollision(true,vLocation + Offset + LerpOffset, scale, (float)DrawRect.Width, (float)DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]))
                {
                    MouseOver = true;
                }
            }
            else if(player.player.touchinput.ReleaseTapArray[0].X > 0f)
            {
                if(SEngine.MathStuff.CheckPointCollision(true, vLocation + Offset + LerpOffset, scale, (float)DrawRect.Width, (float)DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]))
                {
                    MouseOver = true;
                    ReleasedThisFrame = true;
                }
            }

            return MouseOver;
        }

        public void DrawModeSelectButton(Vector2 Offset)
        {
            float sib = 1f;
            if (MouseOver)
            {
                sib = 1.2f;
            }
            Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet, Offset + LerpOffset, scale * sib, fAlpha);
            // The label's vLocation is added to the button's, so it works as an offset from the
            // button centre.
            SEngine.TextFunctions.DrawJustifiedText(TextToDraw, Text.scale, this.vLocation + Text.vLocation + Offset + LerpOffset, Text.GetColour(), Text.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);

            // Passing the button's position as the offset makes the icon's own vLocation act
            // relative to the button.
            Icon.Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet, vLocation + Offset + LerpOffset);
        }

        public void Selected()
        {
            // Selected and Deselected give the lerper 0 and 1 in opposite orders. Through
            // LerpOffset these values map to 0 and -xEdgePosition.
            this.lerper.SetLerp(true, 0f, 1f, 3);
        }
        public void Deselected()
        {
            this.lerper.SetLerp(true, 1f, 0f, 3);
        }

        public void SetPositionsOnRotate(float xEdge, float yStartingPosition)
        {
            // X is measured inward from the right edge of the reference width.
            vLocation = new Vector2(SEngine.Sengine.ReferenceScreenRes.X - xEdge, yStartingPosition);
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f);

            Text.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f);
            Icon.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f);

           // Resetting to 150 before the landscape multiply keeps the Steam scale factor from
           // stacking over repeated rotations.
           xEdgePosition = 150;

            if (SEngine.Orientation.IsLandscape)
            {
                xEdgePosition *= DesertIslandFishing.FlagSettings.ScaleFactorForSteam;
                scale *= DesertIslandFishing.FlagSettings.ScaleFactorForSteam;
                Text.scale *= DesertIslandFishing.FlagSettings.ScaleFactorForSteam;
                Icon.scale *= DesertIslandFishing.FlagSettings.ScaleFactorForSteam;
            }

            // The label and icon are offset from the button's scaled 83-pixel width. With a scale
            // of 3, the label sits 62.25 units left of centre and the icon 149.4.
            Text.vLocation.X = -(DrawRect.Width * scale * 0.25f);
            Icon.vLocation.X = -(DrawRect.Width * scale * 0.6f);
        }

        

    }
}
