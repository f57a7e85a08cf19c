/*
 * A tappable shortcut icon for the top bar, plus a lookup from icon type to sprite rectangle. An
 * icon reports a press in two cases: a released tap lands inside it, or a held touch that was over
 * it lifts. Either way, the press counts only if GameFlags allows that shortcut. Greyed icons, and
 * icons on a bar that is still sliding, ignore input.
 */
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.GeneralUI.GameHUD;


namespace DesertIslandFishing.GeneralUI.DeviceStuff.TaskBar
{
    class TaskBarIcon : GameObject
    {
        public IconButtonType buttontype;
        bool MouseOver;

        public TaskBarIcon(IconButtonType _buttontype)
        {
            buttontype = _buttontype;
            this.DrawRect = taskBarIconData.GetTaskBarRectangle(buttontype);
            this.scale = 1.5f;
            this.SetDrawOriginToCentre();
        }

        /// <summary>
        /// An alpha of 0.3 also disables input, because updates require alpha above 0.8.
        /// </summary>
        public void GreayOut()
        {
            this.SetAlpha(0.3f);
        }

        public bool UpdateTaskBarIcon(Player player, float DeltaTime, Vector2 Offset)
        {
            bool RETURN = false;

            // Input is read only when there is no vertical offset and the icon is not greyed out.
            if (Offset.Y == 0 && this.fAlpha > 0.8f)
            {
                // A negative X in the release array means there was no release this frame.
                if (player.player.touchinput.ReleaseTapArray[0].X >= 0)
                {
                    RETURN = MathStuff.CheckPointCollision(true, vLocation, scale, (float)this.DrawRect.Width, (float)this.DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]);

                    if (RETURN && !GameFlags.CanThisTaskBarShortCutBeTapped(this.buttontype))
                    {
                        RETURN = false;
                    }
                }

                // While a finger is down, MouseOver tracks whether it is over the icon, and a
                // hovered icon is drawn larger.
                if (player.player.touchinput.MultiTouchTouchLocations[0].X >= 0)
                {
                    MouseOver = MathStuff.CheckPointCollision(true, vLocation, scale, (float)this.DrawRect.Width, (float)this.DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]);
                    if (MouseOver && !GameFlags.CanThisTaskBarShortCutBeTapped(this.buttontype))
                    {
                        MouseOver = false;
                    }
                }
                //no multi touch
                else if(this.MouseOver)
                {
                    // The finger lifted while over the icon, so this counts as a press even
                    // without a release tap. MouseOver is cleared so the press fires once.
                    if (GameFlags.CanThisTaskBarShortCutBeTapped(this.buttontype))
                    {
                        RETURN = true;
                    }
                    MouseOver = false;
                }
            }
            else
            {
                // Clearing hover here stops a stale hover from firing a press when input resumes.
                this.MouseOver = false;
            }

            return RETURN;
        }

        public void DrawTaskBarIcon(Vector2 Offset)
        {
            float AmountToMulBy = 1.0f;
            if (MouseOver)
            {
                // Hovered icons are drawn 20% larger.
                AmountToMulBy = 1.2f;
            }

            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, this.scale * AmountToMulBy, fAlpha);
        }

        public void SetPositionsOnRotate()
        {
            this.scale = 1.5f;
            // In portrait the base 1.5 scale is adjusted for the rotation.
            if (!Orientation.IsLandscape)
            {
                this.scale = OrientationMath.GetScaleToMatchRotation(this.scale, false);
            }
        }
    }

    class taskBarIconData
    {
        internal static Rectangle GetTaskBarRectangle(IconButtonType icontype)
        {
            // Types not listed, such as None, fall back to the same rectangle as Journal.
            Rectangle task = new Rectangle(68,105,23,26);

            switch (icontype)
            {
                case IconButtonType.Journal:
                    task = new Rectangle(68, 105, 23, 26);
                    break;
                case IconButtonType.HeroSelect:
                    task = new Rectangle(321, 324, 25, 27);
                    break;
                case IconButtonType.TackleBox:
                    task = new Rectangle(92, 105, 25, 23);
                    break;
                case IconButtonType.FishMap:
                    task = new Rectangle(129,60,27,19);
                    break;
                case IconButtonType.Close:
                    task = new Rectangle(141, 105, 19, 21);
                    break;
            }
            
            return task;
        }
    }
}
