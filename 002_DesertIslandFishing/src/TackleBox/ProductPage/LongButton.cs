/*
 * Builds one wide button out of three AmazBuyButton pieces laid side by side, which press and
 * highlight as a single button. SetNewRect gives the pieces their source rectangles. SetText puts
 * the label on the first piece, and SetPositionsOnRotate spaces the pieces and, in portrait,
 * shrinks the label to fit. Update reports a press on any piece. Draw draws the pieces without
 * their own highlight and then lights all three together when any one is hovered. The static
 * factories replace the first piece with an icon-carrying collect button.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.TackleBox.ProductPage
{
    class LongButton
    {
        /// <summary>
        /// Set only by the aquarium colour setters, to "green" or "gray".
        /// </summary>
        public string color = "";
        AmazBuyButton[] buttons;
        /// <summary>
        /// Offset of each piece from position; it is only filled in the portrait layout.
        /// </summary>
        Vector2[] buttonpos;
        public Vector2 position;
        /// <summary>
        /// True when any piece was hovered in the last Update; Draw uses it to light the whole
        /// strip.
        /// </summary>
        bool mouseover;
        public bool ResizeToFit = true;
        public LongButton(string text = "",bool isFlag=false)
        {
            this.buttons = new AmazBuyButton[3];
            this.buttonpos = new Vector2[this.buttons.Length];
            for (int i = 0; i < this.buttons.Length; i++)
            {
                this.buttons[i] = new AmazBuyButton(false);
                this.buttons[i].ResizeToFit = false;
                this.buttons[i].SetToReadMail();
            }
            // A flag button swaps only the first piece's style.
            if (isFlag == true) this.buttons[0].SetToIslandVisit(false);
            this.SetGreen();
            this.SetText(text);
            this.SetPositionsOnRotate();
        }
        public static LongButton LongJoin(string text = "")
        {
            LongButton lb = new LongButton();
            // The first piece is replaced after construction, so it drops the constructor's
            // styling and text; the rectangle and text setters that follow restyle it.
            lb.buttons[0] = new AmazBuyButton(false);
            lb.buttons[0].ResizeToFit = false;
            lb.buttons[0].SetWatchInterstitial();
            lb.buttons[0].SetToCollect();
            lb.buttons[0].mini_icon = new GameObject();
            lb.buttons[0].mini_icon.DrawRect = new Rectangle(65, 128, 11, 11);
            lb.SetGreen();

            lb.SetText(text);
            lb.SetGreen();
            return lb;
        }
        public static LongButton LongClaimRewards(string text = "")
        {
            LongButton lb = new LongButton();
            lb.buttons[0] = new AmazBuyButton(false);
            lb.buttons[0].ResizeToFit = false;
            lb.buttons[0].SetWatchInterstitial();
            lb.buttons[0].SetToCollect();
            lb.buttons[0].mini_icon = new GameObject();
            lb.buttons[0].mini_icon.DrawRect = new Rectangle(113, 18, 11, 11);
            lb.SetGreen();

            lb.SetText(text);
            lb.SetGreen();
            return lb;
        }
        public static LongButton LongRemoveAquarium(string text = "")
        {
            LongButton lb = new LongButton();
            lb.buttons[0] = new AmazBuyButton(false);
            lb.buttons[0].ResizeToFit = false;
            lb.buttons[0].SetWatchInterstitial();
            lb.buttons[0].SetToCollect();
            lb.buttons[0].mini_icon = new GameObject();
            lb.buttons[0].mini_icon.DrawRect = new Rectangle(377, 0, 11, 11);
            lb.SetGrayAquarium();

            lb.SetText(text);
            return lb;
        }
        public void SetOrange()
        {
            SetNewRect(0, 162);
        }
        public void SetGreenAquarium()
        {
            SetNewRect(0, 180);
            this.color = "green";
            SetPositionsOnRotate();
        }
        public void SetGreen()
        {
            SetNewRect(0, 180);
        }
        public void SetGray()
        {
            SetNewRect(0, 144);
        }

        public void SetGrayAquarium()
        {
            SetNewRect(0, 144);
            this.color = "gray";
            SetPositionsOnRotate();
        }
        /// <summary>
        /// The first piece uses the left source rectangle and x2 the right end. With 3 pieces, the
        /// loop styles only index 1, the middle one, using source X shifted by 1.
        /// </summary>
        public void SetNewRect(int x, int y, int x2)
        {
            this.buttons[0].DrawRect = new Rectangle(x, y, 36, 17);
            this.buttons[0].MouseOverGloaw.DrawRect = new Rectangle(666, 116, 36, 17);
            this.buttons[0].SetDrawOriginToCentre();

            
            for (int i = 1; i < this.buttons.Length - 1; i++)
            {
                this.buttons[i].DrawRect = new Rectangle(x + 1, y, 36, 17);
                this.buttons[i].MouseOverGloaw.DrawRect = new Rectangle(667, 116, 36, 17);
                this.buttons[i].SetDrawOriginToCentre();
            }

            
            // For example, SetNewRect(0, 180) gives the left piece (0, 180), the middle (1, 180)
            // and the right (40, 180), each 36 by 17.
            this.buttons[this.buttons.Length - 1].DrawRect = new Rectangle(x2, y, 36, 17);
            this.buttons[this.buttons.Length - 1].MouseOverGloaw.DrawRect = new Rectangle(706, 116, 36, 17);
            this.buttons[this.buttons.Length - 1].SetDrawOriginToCentre();
        }
        public void SetNewRect(int x, int y)
        {
            SetNewRect(x, y, x + 40);
        }
        public void SetText(string text)
        {
            // Only the first piece carries the label; the others get empty text with different
            // flags.
            this.buttons[0].AddTextt(text, false, true);

            for (int i = 1; i < this.buttons.Length; i++)
            {
                this.buttons[i].AddTextt("", true, false);
            }
        }
        public bool Update(Player player, float DeltaTime, Vector2 offset)
        {
            bool pressed = false;
            this.mouseover = false;

            for (int i = 0; i < this.buttons.Length; i++)
            {
                // A press on any piece is a press of the whole button, and all pieces are updated
                // every frame even after one reports a press.
                pressed |= this.buttons[i].UpdateAmazBuyButton(player, this.position + this.buttonpos[i] + offset, DeltaTime);
                this.mouseover |= this.buttons[i].IsMouseOver;
            }
            return pressed;
        }
        public void Draw(Vector2 offset)
        {

            // Pieces are drawn right to left, so the left piece, which holds the label, ends up on
            // top where they overlap.
            for (int i = this.buttons.Length - 1; i >= 0; i--)
            {
                bool b = this.buttons[i].IsMouseOver;
                // Each piece's own hover is hidden during its draw and then restored, so
                // individual pieces never highlight alone.
                this.buttons[i].IsMouseOver = false;
                this.buttons[i].DrawAmazBuyButton(this.position + this.buttonpos[i] + offset);
                this.buttons[i].IsMouseOver = b;
            }
            if (this.mouseover == true)
            {
                for (int i = this.buttons.Length - 1; i >= 0; i--)
                {
                    // The glow follows each piece's position, so when any piece is hovered the
                    // whole strip lights at once.
                    this.buttons[i].MouseOverGloaw.vLocation = this.buttons[i].vLocation;
                    this.buttons[i].MouseOverGloaw.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, this.position + this.buttonpos[i] + offset);
                }
            }
        }
        public void SetPositionsOnRotate()
        {
            // Layout is only recalculated in portrait; in landscape the pieces keep their current
            // offsets.
            if (!Orientation.IsLandscape)
            {
                foreach (AmazBuyButton AmaButt in buttons)
                {
                    // The piece-specific glow rectangle from SetNewRect is saved and put back,
                    // whatever the piece's own layout call does to it.
                    Rectangle ThisMouseOverR = AmaButt.MouseOverGloaw.DrawRect;
                    AmaButt.SetPositionsOnRotate(Vector2.Zero, false);
                    AmaButt.MouseOverGloaw.DrawRect = ThisMouseOverR;
                }
                for (int i = 0; i < this.buttons.Length; i++)
                {
                    // Pieces are placed edge to edge every 36 source pixels times their scale; for
                    // example, at scale 2 they sit at X 0, 72 and 144.
                    this.buttonpos[i] = new Vector2(((i * 36) * this.buttons[i].scale), 0);
                }
                // The first piece's icon and label are moved 20 units in opposite directions to
                // make room for both.
                this.buttons[0].mini_icon.DrawOrigin.X -= 20;
                this.buttons[0].ButtonTextObj.vLocation.X += 20 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                if (this.ResizeToFit == true)
                {
                    // scx is how far the label starts from the strip's left edge: half the first
                    // piece plus the label offset. scx2 is the strip's total width minus that,
                    // which is the room left for the label.
                    float scx = this.buttons[0].DrawRect.Width * this.buttons[0].scale / 2.0f + this.buttons[0].ButtonTextObj.vLocation.X + this.buttons[0].ExtraTextOffset.X;
                    float scx2 = this.buttonpos[2].X - this.buttonpos[0].X + (this.buttons[0].DrawRect.Width / 2 + this.buttons[2].DrawRect.Width / 2) * this.buttons[2].scale - scx;
                    // The label is measured in upper case with one extra character as padding. If
                    // it is too wide it is shrunk in proportion; for example, 100 units of room
                    // and a measured width of 125 multiply the label scale by 0.8.
                    float mcx = SpringFontUtil.MeasureString(this.buttons[0].ButtonTextText.ToUpper() + "I", AssetContainer.springFont).X * this.buttons[0].ButtonTextObj.scale;
                    if (mcx > scx2) this.buttons[0].ButtonTextObj.scale *= scx2 / mcx;
                }
            }
        }
    }
}
