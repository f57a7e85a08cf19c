/*
 * A tappable coloured button with centred uppercase text. It is pressed by a release tap inside
 * it, or by lifting a touch that was hovering over it in the previous update. While it is hovered,
 * drawing adds an enlarged highlight rectangle and raises the button. SetPositionsOnRotate sets
 * its height and the highlight size, and needs to run before drawing.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.FreindDisplayManager.FriendDisplayManagerBlockBtn
{
    class MicroButton : SEngine.GameObject
    {
        Vector2 vScale;

        SEngine.GameObject textobj;

        String Text;

        bool MouseOver;

        Vector2 SelectionScale;
        Vector3 HighlightColour;
  
        public MicroButton(Vector3 Clr, float XPos, String _Text, Vector3 TxtClr)
	    {
            this.Text = _Text.ToUpper();

            this.DrawRect = Game1.WHitePixelRect;
            this.SetDrawOriginToCentre();

            this.SetAllColours(Clr);

            this.vScale = new Vector2(250, 80);

            this.vLocation.X = XPos;
            this.vLocation.Y = 0;

            this.textobj = new SEngine.GameObject();
            this.textobj.scale = 3;
            this.textobj.SetAllColours(TxtClr);

            // The highlight is the base colour lightened by 0.3 on each channel.
            this.HighlightColour = Clr + new Vector3(0.3f, 0.3f, 0.3f);
	    }

        public bool UpdateMicroButton(float DeltaTime, Player player, Vector2 Offset)
        {
            this.UpdateColours(GameFlags.ReferencedDeltaTime);
           
            bool Output = false;
            // A release tap at positive X inside the button's rectangle counts as a press.
            if ((player.player.touchinput.ReleaseTapArray[0].X > 0)
               && (SEngine.MathStuff.CheckPointCollision(true, vLocation + Offset, 1, vScale.X, vScale.Y, player.player.touchinput.ReleaseTapArray[0])))
            {
                Output = true;
            }

            // Runs after the tap check, so a press can also come from the hover state of the
            // previous update.
            TouchOnButton(player, Offset, ref Output);

            return Output;
        }

        private void TouchOnButton(Player player, Vector2 Offset, ref Boolean PressedButton)
        {
            // A hover from the previous update followed by no touch (X below zero) means the
            // finger lifted over the button, and that counts as a press.
            if (this.MouseOver)
            {
                if (player.player.touchinput.TouchLocation.X < 0)
                {
                    MouseOver = false;
                    PressedButton = true;
                }
            }

            // Hover is recomputed every update from the current touch alone, so sliding off the
            // button cancels the press on lift.
            this.MouseOver = false;

            //used for just touch
            if ((player.player.touchinput.TouchLocation.X > 0)
                && (SEngine.MathStuff.CheckPointCollision(true, Offset + vLocation, 1, vScale.X, vScale.Y, player.player.touchinput.TouchLocation)))
            {
                MouseOver = true;
            }
        }

        public void DrawMicroButton(Vector2 Offset)
        {
            if (MouseOver)
            {
                // Offset is changed before all the drawing below, so when hovered the highlight,
                // the button and its text are all raised by 5% of the highlight height.
                Offset.Y -= (SelectionScale.Y * 0.05f);
                this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, SelectionScale);

                this.SetColours(false, 0.01f, HighlightColour.X, HighlightColour.Y, HighlightColour.Z, this.fTargetRed, this.fTargetGreen, this.fTargetBlue);
            }



            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, this.vScale);
            SEngine.TextFunctions.DrawJustifiedText(this.Text, textobj.scale, this.vLocation + this.textobj.vLocation + Offset, this.textobj.GetColour(), this.textobj.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }

        public void SetPositionsOnRotate(float BTNHeight)
        {
            vScale.Y = BTNHeight;

            // The button is half as tall as the height given. Its width stays 250 from the
            // constructor.
            vScale.Y *= 0.5f;
            textobj.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);

            this.SelectionScale = vScale;
            // The highlight rectangle is the button size plus an orientation-converted margin of 6
            // by 6.
            this.SelectionScale += SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(6, 6), true, true, true);
        }

      
    }
}
