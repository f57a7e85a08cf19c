/*
 * IconBar draws a column of MultiHeadingIcon entries over a translucent black strip and reports
 * which one was tapped; Activate must supply the icon list before updating, drawing or SetHeight.
 * MBOxTextManager turns an icon's description into an uppercased teletext paragraph. Its
 * SetPositionsOnRotate must run before update or draw because it creates the paragraph.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Rendering;
using SEngine.Text;

    /*ICONBAR************************************************************/
namespace DesertIslandFishing.GeneralUI.MultiBox.MBoxOverlay
{
    class IconBar
    {

        public float ExtraHeight;
        GameObject IconBG;
        Vector2 IconBGVScale;

        List<MultiHeadingIcon> RefList_multiheadingicons;

        public IconBar()
        {
            IconBG = new GameObject();
            IconBG.DrawRect = Game1.WHitePixelRect;
            IconBG.SetDrawOriginToPoint(DrawOriginPosition.TopLeft);
            IconBG.SetAllColours(0f, 0f, 0f);
            IconBG.SetAlpha(0.3f);

        }

        public void Activate(List<MultiHeadingIcon> multiheadingicons)
        {
            RefList_multiheadingicons = multiheadingicons;
        }

        /// <summary>
        /// Also returns the mouse tap
        /// </summary>
        public int UpdateIconBar(int SelectedIcon, Vector2 TopPosition, Player player)
        {
          int _NewSelectedItem = -1;
            // Each cell is ExtraHeight square and centred half a cell in, so with 50 the icons sit
            // at X + 25 and Y + 25, 75, 125 and so on.
            TopPosition.X += (ExtraHeight * 0.5f);
            //Get Tap.
            if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
            {
                //Check Vs all numbers.
                for (int i = 0; i < RefList_multiheadingicons.Count; i++)
                {
                    // Taps are checked only when the first tap entry has a positive X. The first
                    // hit wins, and the already selected icon is skipped, so tapping it returns
                    // -1.
                    if (_NewSelectedItem == -1 && MathStuff.CheckPointCollision(true, TopPosition + new Vector2(0, (ExtraHeight * 0.5f) + ExtraHeight * (float)i), 1, ExtraHeight, ExtraHeight, player.player.touchinput.MultiTouchTapArray[0]) && i != SelectedIcon)
                    {
                        _NewSelectedItem = i;
                    }
                }
            }
            return _NewSelectedItem;
        }

        public void DrawIconBar(int SelectedIcon, Vector2 TopPosition)
        {
            TopPosition.X += (ExtraHeight * 0.5f);
            IconBG.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, TopPosition, IconBGVScale);
            for (int i = 0; i < RefList_multiheadingicons.Count; i++)
            {
                RefList_multiheadingicons[i].DrawMultiHeadingIcon(TopPosition + new Vector2(0, (ExtraHeight * 0.5f) + ExtraHeight * (float)i), SelectedIcon == i);
            }
        }
        
        public void SetHeight(ref float TgtHeight)
        {
            // The strip is at least one cell taller than the icons. E.g. 3 icons at 50 give 200,
            // so a target of 150 is raised to 200 and written back, while 250 is kept.
            if (TgtHeight > ((float)RefList_multiheadingicons.Count + 1) * ExtraHeight)
            {
                IconBGVScale.Y = TgtHeight;
            }
            else
            {
                IconBGVScale.Y = (((float)RefList_multiheadingicons.Count + 1) * ExtraHeight);
                TgtHeight = IconBGVScale.Y;
            }
        }

        public void SetPositionsOnRotate(Vector2 BGHeight)
        {
            // The cell size is fixed at 50, and the strip is one cell wide with its height taken
            // from BGHeight.Y.
            ExtraHeight = 50;
            if (RefList_multiheadingicons != null)
            for (int i = 0; i < RefList_multiheadingicons.Count; i++)
            {
                RefList_multiheadingicons[i].SetPositionsOnRotate();
            }
            IconBGVScale = new Vector2(ExtraHeight, BGHeight.Y);
        }
    }
    /*ICONBAR************************************************************/

    class MBOxTextManager
    {
        ParagraphTeletext paragraph;
        string Text;
        Vector2 Pad;

        public MBOxTextManager(MultiHeadingIcon icon)
        {
            //Set the strnig. 
            Text = SEngine.Localization.Localization.GetText((int)icon.DescriptionForButton).ToUpper();
        }

        public void UpdateMBOxTextManager(float DeltaTime)
        {
            // Teletext time advances at double speed.
            paragraph.UpdateParagraphTeleText(DeltaTime * 2f);
        }

        public void DrawMBOxTextManager(Vector2 Location)
        {
            paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch, Location + Pad, false);
        }

        public void SetPositionsOnRotate(float WidthOfBox, float IconRowWIdth, out float TotalBoxHeight)
        {
            // Pad is rebuilt on each call, so widening it by the icon row below never builds up
            // across rotations.
            Pad = new Vector2(5f, 5f);
            WidthOfBox -= Pad.X * 2f;
            // A new paragraph each call restarts the teletext reveal.
            paragraph = new ParagraphTeletext(false);
            float Scaler = OrientationMath.GetScaleToMatchRotation(3f);
            // The wrap width is in unscaled font units; e.g. a 300 box loses 10 for padding, and
            // with a scaler of 3 it wraps at about 96.7.
            paragraph.SetUpParagraph(AssetContainer.springFont, Text, WidthOfBox / Scaler, Scaler, TextSettings.LineHeightMultiplier);
            paragraph.linemaker.SetAllColours(0f, 0f, 0f);
            Pad.X += IconRowWIdth;
            TotalBoxHeight = paragraph.GetHeightOfParagraph();
        }
    }
}
