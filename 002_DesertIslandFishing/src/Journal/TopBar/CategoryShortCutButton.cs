/*
 * Lays out tappable text labels, one for each unlocked master fish category, between two thin
 * horizontal lines, and reports which label was tapped. The container places the labels left to
 * right using a shared cursor. Each button advances the cursor and wraps to a new line when its
 * label would pass the window width. The manager stacks the top line, the labels and the bottom
 * line, advancing the caller's Y as it goes. The line height is kept in a static field that only a
 * wrap writes and the manager reads afterwards.
 */
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using Microsoft.Xna.Framework;
using SEngine;
using System.Collections.Generic;

namespace DesertIslandFishing.Journal.TopBar
{
    class CategoryShortCutButton : GameObject
    {
        string TextToDraw;
        Vector2 Size;
        public masterFishCategory masterCategrory;
        internal static float HeightOfALine;
        static float HorisontalPad = 10f;
        static float VerticalPad = 10f;
        public CategoryShortCutButton(masterFishCategory _masterCategrory, ref Vector2 Pos, Vector2 ExtraOrigin)
        {
            this.masterCategrory = _masterCategrory;
            // Size is measured with the leading space included, then padded by 10 horizontally
            // before both axes are scaled.
            TextToDraw = " " + FishCategories.GetmasterFishCategoryToString(masterCategrory);
            scale = AssetContainer.TextScaleTwo;
            Size = SpringFontUtil.MeasureString(TextToDraw, AssetContainer.springFont);
            Size.X += HorisontalPad;
            Size *= scale;
            vLocation = Pos;
            // The overflow test uses the cursor before ExtraOrigin is added. For example, with a
            // window 600 wide and labels 250, 250 and 200 wide, the third label starts at 500 and
            // would end at 700, so it wraps to X 0 one line lower and leaves the cursor at 200.
            if (Pos.X + Size.X > MobileDeviceFrame.WindowWidth)
            {
                Pos.X = 0;
                HeightOfALine = Size.Y + VerticalPad;
                if (!Orientation.IsLandscape)
                {
                    HeightOfALine *= Sengine.ScreenRationReductionMultiplier.Y;
                }
                Pos.Y += HeightOfALine;
                vLocation = Pos;
            }
            Pos.X += Size.X;
            SetAllColours(0f, 0f, 0f);
            vLocation += ExtraOrigin;
        }
        public bool UpdateCategoryShortCutButton(float DeltaTime, Player player, Vector2 Offset)
        {
            bool Passed = false;
            // Taps are tested only while the horizontal offset is exactly zero, so a
            // sideways-shifted screen ignores them.
            if(Offset.X == 0f && player.player.touchinput.ReleaseTapArray[0].X >=0)
            {
                Passed = MathStuff.CheckPointCollision(false, vLocation + Offset, 1f, Size.X, Size.Y,
                    player.player.touchinput.ReleaseTapArray[0]);
            }
            return Passed;
        }
        public void DrawCategoryShortCutButton(Vector2 Offset)
        {
            TextFunctions.DrawTextWithDropShadow(TextToDraw, scale, vLocation + Offset, this.GetColour(), fAlpha,AssetContainer.springFont, AssetContainer.pointspritebatch);
        }
    }
    class CategoryShortCutButtonContainer
    {
        List<CategoryShortCutButton> categorybuttons;
        public CategoryShortCutButtonContainer(Player player, out Vector2 WidthOfButtons, float YBaseOfLine)
        {
            Vector2 NextPos = new Vector2(0f, 0f);
            Vector2 ExtraOrigin = new Vector2(MobileDeviceFrame.LeftSpace, YBaseOfLine);
            categorybuttons = new List<CategoryShortCutButton>();
            // The unlocked flags are indexed by enum value, so index a is cast to
            // masterFishCategory a.
            for (int a = 0; a < player.collection.collectioncetegories.MasterCategoriesUnlocked.Length; a++)
            {
                if (player.collection.collectioncetegories.MasterCategoriesUnlocked[a])
                {
                    CategoryShortCutButton categoryshortcutbutton =
                        new CategoryShortCutButton((masterFishCategory)a, ref NextPos,ExtraOrigin);
                    this.categorybuttons.Add(categoryshortcutbutton);
                }
            }
            // The cursor's final position, the end of the last label, is returned as
            // WidthOfButtons.
            WidthOfButtons = NextPos;
        }
        /// <summary>
        /// If Something is Pressed Then return which one it is!
        /// </summary>
        public masterFishCategory UpdateCategoryShortCutButtonContainer(Vector2 Offset,Player player,float DeltaTime)
        {
            masterFishCategory CategoryToOpen = masterFishCategory.None;
            // Every button is tested. If several report a hit, the last one in list order wins,
            // and None means there was no hit.
            for (int a = 0; a < this.categorybuttons.Count; a++)
            {
                if(this.categorybuttons[a].UpdateCategoryShortCutButton(DeltaTime,player,Offset))
                {
                    CategoryToOpen = this.categorybuttons[a].masterCategrory;
                }
            }
            return CategoryToOpen;
        }
        public void DrawCategoryShortCutButtonContainer(Vector2 Offset)
        {
            for (int a = 0; a < this.categorybuttons.Count; a++)
            {
                this.categorybuttons[a].DrawCategoryShortCutButton(Offset);
            }

        }
    }
    class CategoryShortCutManager
    {
        CategoryShortCut_Line catline;
        CategoryShortCut_Line catlineBase;
        CategoryShortCutButtonContainer buttoncontainer;
        public float BottomOfObjectsPosition;
        public CategoryShortCutManager(Player player, ref float YPosOfLogoBase)
        {
            this.catline = new CategoryShortCut_Line(false);
            YPosOfLogoBase += 10f;
            catline.vLocation.Y = YPosOfLogoBase;
            YPosOfLogoBase += 10f;
            this.buttoncontainer = new CategoryShortCutButtonContainer(player, out Vector2 _, YPosOfLogoBase);
            YPosOfLogoBase += 20f;
            this.catlineBase = new CategoryShortCut_Line(true);
            // HeightOfALine is read after the labels are built. If none of them wrapped, it keeps
            // an earlier value, which is zero if no wrap has happened yet.
            YPosOfLogoBase += CategoryShortCutButton.HeightOfALine;
            catlineBase.vLocation.Y = YPosOfLogoBase;
            this.BottomOfObjectsPosition = YPosOfLogoBase;
        }
        public void UpdateCategoryShortCutManager(Vector2 CurrentOffset, Player player,float DeltaTime)
        {
            this.buttoncontainer.UpdateCategoryShortCutButtonContainer(CurrentOffset,player,DeltaTime);
        }
        public void DrawCategoryShortCutManager(Vector2 CurrentOffset)
        {
            this.catline.DrawCategoryShortCut_Line(CurrentOffset);
            this.buttoncontainer.DrawCategoryShortCutButtonContainer(CurrentOffset);
            if(catlineBase != null)
            {
                catlineBase.DrawCategoryShortCut_Line(CurrentOffset);
            }
        }
    }
    class CategoryShortCut_Line : GameObject
    {
        Vector2 vScale;
        public CategoryShortCut_Line(bool IsBottomLine = false)
        {
            // The line spans the window width plus 2 and is centred on half the reference width.
            vScale = new Vector2(MobileDeviceFrame.WindowWidth + 2f, 2f);
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            SetAllColours(ColourData.TradeScreenGray);

            this.vLocation.X = Sengine.ReferenceScreenRes.X * 0.5f;
        }
        public void DrawCategoryShortCut_Line(Vector2 Offset)
        {
            base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet,Offset, vScale);
        }
    }
}
