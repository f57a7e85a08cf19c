/*
 * Builds and lays out a screen of four localized text lines plus a button. TextForScreen owns the
 * BlueLine objects and the button. Its SetPositionsOnRotate stacks the lines top to bottom by
 * passing a running Y position by reference through each BlueLine. Each BlueLine creates its
 * paragraph only during that layout pass, so SetPositionsOnRotate must run before any draw call,
 * or DRawBlueLine dereferences a null paragraph.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine.Text;
using SEngine.Rendering;
using SEngine.Objects;
using Localization = SEngine.Localization;
namespace DesertIslandFishing.Secrets.BlueScreen
{
    class BlueLine : SEngine.GameObject
    {
        public ParagraphTeletext paragraph = null;
        private Vector2 TextLoc = Vector2.Zero;
        private string TextToWrite = null;
        public float HeightOfParagraph = 0;

        public BlueLine(string _LineText)
        {
            TextToWrite = _LineText;
        }
        public void UpdateBlueLine()
        {
          
        }
        public void DRawBlueLine()
        {
            paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch, TextLoc, true);
        }

        /// <summary>
        /// Rebuilds the paragraph for the current orientation and places it at x 512 and the
        /// incoming Y. It then advances StartYPoint so the next line starts below this one.
        /// </summary>
        public void SetPositionsOnRotate(ref float StartYPoint,float LineHeight)
        {
            // The sample string handed to SetUpParagraph alongside the real text is chosen by
            // orientation and by whether the screen-ratio multiplier for that orientation is other
            // than 1.
            string _TestPara_ = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";

            if (Orientation.IsLandscape == true)
            {
                _TestPara_ = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                 if (Sengine.ScreenRatioUpwardsMultiplier.Y != 1)
                {
                    _TestPara_ = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                }
            }
            else
            {
                if (Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant != 1)
                {
                    _TestPara_ = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                }
            }
            paragraph = new ParagraphTeletext(false);
            float _ScaleToTRY_ = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);
            paragraph.SetUpParagraph(Vector2.Zero, 0, AssetContainer.springFont, _ScaleToTRY_, TextToWrite, _TestPara_, false, false, 2f, TextSettings.LineHeightMultiplier, false);
            // Completes the paragraph at once, so the full text is shown rather than typed out
            // over time.
            paragraph.AutoCompleteParagraph();
            TextLoc = new Vector2(512, (StartYPoint));

            // Advances by the height of one more line than the paragraph holds, which leaves a
            // line's worth of space before the next BlueLine.
            StartYPoint += (paragraph.GetHeightOfLines( paragraph.Numberoflines+1));
          
        }
    }
    class TextForScreen
    {
        private List<BlueLine> bluline;
        GeneralUI.SimpleButton simplebutton = null;
        public TextForScreen()
        {
            bluline = new List<BlueLine>();
            BlueLine _Line_ = new BlueLine(Localization.Localization.GetText((int)DesertIslandFishing.LocalizationStrings.BSCreenL1));
            bluline.Add(_Line_);

            _Line_ = new BlueLine(Localization.Localization.GetText((int)DesertIslandFishing.LocalizationStrings.BSCreenL2));
            bluline.Add(_Line_);

            _Line_ = new BlueLine(Localization.Localization.GetText((int)DesertIslandFishing.LocalizationStrings.BSCreenL3));
            bluline.Add(_Line_);

           


            _Line_ = new BlueLine(Localization.Localization.GetText((int)DesertIslandFishing.LocalizationStrings.BSCreenL4));
            bluline.Add(_Line_);

            simplebutton = new GeneralUI.SimpleButton(Localization.Localization.GetText((int)DesertIslandFishing.LocalizationStrings.DontSubmitButton));
            simplebutton.SetForBlueScreen();
            
        }

        public void UpdateTextForScreen()
        {
            for (int i = 0; i < bluline.Count; i++)
            {
                bluline[i].UpdateBlueLine();
            }
        }

        public void DrawTextForScreen()
        {
            for (int i = 0; i < bluline.Count; i++)
            {
                bluline[i].DRawBlueLine();
            }
            simplebutton.DrawSimpleButton(bUTTONpOSITION);
        }

        private Vector2 bUTTONpOSITION = Vector2.Zero;
        /// <summary>
        /// The gap is 20 in portrait and 40 in landscape. The button sits at (512, 150), and the
        /// text starts three gaps below it: 210 in portrait, 270 in landscape. Each line then
        /// pushes the shared start point further down.
        /// </summary>
        public void SetPositionsOnRotate()
        {
             float _Gap_ = 20;  float _StartPointforText_ = 0;
            if (Orientation.IsLandscape == true)
            {
                _Gap_ = 40;

            }
            bUTTONpOSITION = new Vector2(512, 150);
            _StartPointforText_ = bUTTONpOSITION.Y + (_Gap_ * 3);
            for (int i = 0; i < bluline.Count; i++)
            {
                bluline[i].SetPositionsOnRotate(ref _StartPointforText_, _Gap_);
            }
            simplebutton.SetPositionsOnRotate(1);
        }


    }
}
