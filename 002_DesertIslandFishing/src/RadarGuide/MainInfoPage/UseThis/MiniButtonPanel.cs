/*
 * Shows a paragraph of text with an optional AmazBuyButton below it. One of the SetUpAs methods
 * picks the button, and SetPositionssOnRotate then builds the paragraph and positions that button.
 * DrawMiniButtonPanel uses the paragraph, so SetPositionssOnRotate must run before it. IsChecked,
 * ButtonBlocked and ForceButton together decide whether the button takes input and is drawn.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using SEngine.Lerp;
using SEngine.Text;

using DesertIslandFishing.TackleBox.ProductPage;

namespace DesertIslandFishing.RadarGuide.MainInfoPage.UseThis
{
    internal class MiniButtonPanel : GameObject
    {
        public MiniButtonPanel(string TXT)
        {
            TextToWrite = TXT;
        }
        
        public void SetUpAsWatchVideo()
        {
            button = new AmazBuyButton(false);
            button.SetGetWithAdvertButton();
        }
        
        /// <summary>
        /// The new text appears only after the next SetPositionssOnRotate, which rebuilds the
        /// paragraph from TextToWrite.
        /// </summary>
        public void SetNewString(string Text)
        {
            TextToWrite = Text;
        }
        public void SetUpAsLocked()
        {
            button = new AmazBuyButton(true);
            button.SetToLocked();
        }
        public void SetUpAsSwitchToEquip()
        {
            button = new AmazBuyButton(true);
        }
        public void SetUpAsTrade()
        {
            button = new AmazBuyButton(true);    
            button.SetToCollect();
            // ForceButton keeps this trade button active and drawn even when the row is checked or
            // the button is blocked.
            ForceButton = true;
        }
        
        
        public void SetUpAsSBuyInShop()
        {
            button = new AmazBuyButton(false);
        }
        
        
        public void BlockButton()
        {
            ButtonBlocked = true;
        }

        public bool UpdateMiniButtonPanel(Player player, Vector2 Offset, float DeltaTime, bool IsChecked)
        {
            // A checked row or a blocked button takes no input unless ForceButton is set. The draw
            // test below applies the same rule, since && binds before ||.
            if (IsChecked || ButtonBlocked)
            {
                if (ForceButton == false)
                {
                    return false;
                }
            }
            
            if (button != null)
            {
                return button.UpdateAmazBuyButton(player, Offset + ButtonOffset, DeltaTime, false);
            }
            return false;
        }
        
        public void SetAsUltraRareBaitWatchVideo(bool HasAdverts)
        {
            SetUpAsWatchVideo();
            // Without adverts the watch-video button is blocked, so it is neither updated nor
            // drawn.
            ButtonBlocked = !HasAdverts;
        }

        public void DrawMiniButtonPanel(Vector2 Offset, bool IsChecked)
        {
            paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch, vLocation + Offset, true);
            
            if (IsChecked == false && ButtonBlocked == false || ForceButton == true)
            {
                if (button != null)
                {
                    button.DrawAmazBuyButton(Offset + ButtonOffset);
                }

            }
        }
        public void SetPositionssOnRotate(bool IsChecked)
        {
            
            vLocation = new Vector2(0,-20);
            scale = OrientationMath.GetScaleToMatchRotation(3f, false);           
            
            SetAllColours(0,0,0);
            
            paragraph = new ParagraphTeletext(false);
            float PARwidth = 110*Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            paragraph.SetUpParagraph(AssetContainer.springFont, TextToWrite, PARwidth, scale, TextSettings.LineHeightMultiplier);
            paragraph.AutoCompleteParagraph();
            paragraph.linemaker.SetAllColours(ColourData.PixonaDarkGray);

            // Only a button that already exists is positioned here, so a SetUpAs call made after
            // this method leaves its button unpositioned until the next rotate.
            if (button != null)
            {
                button.SetPositionsOnRotate(Vector2.Zero, false);
            }
            // The button sits 30 below the panel offset, and its X offset stays 0.
            ButtonOffset.Y = 30;            
        }
        
        
        
        string TextToWrite;
        ParagraphTeletext paragraph;
        AmazBuyButton button;
        bool ButtonBlocked;
        bool ForceButton;
        Vector2 ButtonOffset;
    }
}
