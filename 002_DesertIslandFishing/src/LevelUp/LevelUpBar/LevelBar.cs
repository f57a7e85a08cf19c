/*
 * One row on the level-up and about screens. It draws a frame sprite, the skill name, an optional
 * contents fill, a star bar, a level number, an optional about button and optional add/subtract
 * buttons. Fullness is the player's stat for this hero and skill, and ExtraValueFromLevelling
 * holds the points being added before they are committed. Controller add/subtract presses are
 * stored as flags and merged into the next update. Positions are set only in SetPositionsOnRotate,
 * and it must run again after a re-read, because re-reading replaces the star bar.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.LevelUp.LevelUpBar
{
    class LevelBar : SEngine.GameObject
    {
        BarName barname;
        Vector2 Position;
        BarFContents contents;
        public PlayerDir.HeroSkillType heroskilltyype;

        StarBar starbar;
        LevelNumber levelnumber;
        bool BlockBarContents;
        AboutButton aboutbutton;

        LevelUp.AddSubtract.AddSubtractButton AddButton;
        bool NoQuestion;
        bool HasAddButtons;
        int ExtraValueFromLevelling;
        int Fullness;
        bool ControllerSelected;

        bool usedControllerForAdd;
        bool UsedControllerForSubtract;
        public LevelBar(Player player,
            PlayerDir.HeroSkillType _heroskilltyype, bool _BlockBarContents = false, bool _NoQuestion = false, bool _HasAddButtons = false)
        {
            ExtraValueFromLevelling = 0;
            BlockBarContents = _BlockBarContents;
            heroskilltyype = _heroskilltyype;
            // Source rectangle for the frame sprite. Blocked bars use a 16-high strip, and a
            // blocked Level bar is also tinted blue.
            DrawRect = new Microsoft.Xna.Framework.Rectangle(183, 98, 104, 31);
            if (BlockBarContents == true)
            {
                DrawRect.Height = 16;

                if(heroskilltyype == PlayerDir.HeroSkillType.Level)
                {
                    SetAllColours(0.5f, 0.5f, 1f);
                }
            }

            barname = new BarName(heroskilltyype);
            
            // Contents exist only on unblocked bars, and AddButton only when HasAddButtons is set.
            // SetBarAddMinus uses both, so it needs a bar that has both.
            if(!BlockBarContents)
            {
                contents = new BarFContents();
            }

            levelnumber = new LevelNumber();

            aboutbutton = new AboutButton();


            HasAddButtons = _HasAddButtons;
            if (HasAddButtons)
            {
                AddButton = new LevelUp.AddSubtract.AddSubtractButton();
            }

            NoQuestion = _NoQuestion;
        }

        public void PlayerPressedAddOrSubtract(bool WasAdd)
        {
            // These flags are consumed and cleared in the next UpdateLevelBar.
            if (WasAdd)
            {
                usedControllerForAdd = true;
            }
            else
            {
                UsedControllerForSubtract = true;
            }
        }


        
        public void SetBarAddMinus(int TotalValueOnTopOfBase, bool CanAdd, Player player, Post_Data.Hero_Or_FriendName hero)
        {
            // Rebuilds only when the allocated extra changes. For example, Fullness 4 with an
            // extra of 2 builds the star bar from 6.
            if (ExtraValueFromLevelling != TotalValueOnTopOfBase)
            {
                ExtraValueFromLevelling = TotalValueOnTopOfBase;
                contents.SetValue(Fullness, ExtraValueFromLevelling);
                levelnumber.SetExtraOrMax(ExtraValueFromLevelling);

                starbar = new StarBar(Fullness + ExtraValueFromLevelling);

                levelnumber.SetPositionsOnRotate();

                starbar.SetPositionsOnROtate();
            }


            // Max is the committed stat. The button is told whether adding is allowed, whether any
            // extra can be removed, and whether stat plus extra has reached MaxLevel.
            int Max = player.herocontainer.GetStats(true, hero, heroskilltyype);

            AddButton.SetStatus(CanAdd, TotalValueOnTopOfBase > 0, Max + ExtraValueFromLevelling >= GameFlags.MaxLevel);

        }

        public void ScrubThisEntry(Player player, Post_Data.Hero_Or_FriendName hero)
        {
           
            // The player's committed stat is re-read each time, so the shown level follows saved
            // changes.
            Fullness = player.herocontainer.GetStats(true, hero, heroskilltyype);
            levelnumber.SetValue(Fullness);
            if(!BlockBarContents)
            {
                contents.SetValue(Fullness, ExtraValueFromLevelling);
                levelnumber.SetExtraOrMax(ExtraValueFromLevelling);
            }

            // The star bar is rebuilt from Fullness alone and has no position until
            // SetPositionsOnRotate runs.
            starbar = new StarBar(Fullness);

        }

        public bool UpdateLevelBar(Vector2 Offset, Player player, out bool PressedAddStat, out bool PressedRemove, float DeltaTime)
        {
            if(!BlockBarContents)
            {
                contents.UpdateBarFContents(DeltaTime);
            }

            PressedAddStat = false;
            PressedRemove = false;
            if (HasAddButtons)
            {
                // Buttons are hit-tested at the same vLocation + Offset + Position used for
                // drawing.
                AddButton.UpdateAddSubtractButton(vLocation + Offset + Position, out PressedAddStat, out PressedRemove, player, DeltaTime);

                // A controller add takes priority; when both flags are set, only the add is
                // reported.
                if (usedControllerForAdd)
                {
                    PressedAddStat = true;
                }
                else if (UsedControllerForSubtract)
                {
                    PressedRemove = true;
                }
            }
            // Cleared every frame, even on bars without buttons, so a press never carries into a
            // later frame.
            usedControllerForAdd = false;
            UsedControllerForSubtract = false;


            // Returns true only when the about button is clicked; bars with NoQuestion never
            // report one.
            if (NoQuestion)
            {
                return false;
            }
            else
            {
                return aboutbutton.UpdateAboutButton(vLocation + Offset + Position, player);
            }
        }

        public void SelectWithController(bool WasSelected)
        {
            ControllerSelected = WasSelected;
        }

        public void DrawLevelBar(Vector2 Offset)
        {
            // The frame is drawn at Offset + Position, and child elements are drawn relative to
            // vLocation on top of that.
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device,Offset + Position);
            if (!BlockBarContents)
            {
                contents.DrawBarFContents(Offset + Position);
            }
            barname.DrawBarName(vLocation + Offset + Position);
            starbar.DrawStarBar(vLocation + Offset + Position);
            levelnumber.DrawLevelNumber(vLocation + Offset + Position);

            if (!NoQuestion)
            {
                aboutbutton.DrawAboutButton(vLocation + Offset + Position);
            }

            if (HasAddButtons)
            {
                AddButton.DrawAddSubtractButton(vLocation + Offset + Position);
            }
        }

        public Vector2 GetPosition()
        {
            return Position;
        }
        public void SetPositionsOnRotate(float BaseHeight)
        {
            // X comes from the device frame's left space, and Y is the relative height from the
            // holder.
            Position = new Vector2(GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace, BaseHeight);
            scale = 3f;
            // The base scale of 3 is adjusted for orientation and also multiplied by the Steam
            // factor in landscape.
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(scale, false);
            if (Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }

            barname.SetPositionsOnRotate();
            if (!BlockBarContents)
            {
                contents.SetPositionsOnRoate();
            }

            if (HasAddButtons)
            {
                AddButton.SetPositionsOnRotate();
            }
            starbar.SetPositionsOnROtate();

            levelnumber.SetPositionsOnRotate();

            aboutbutton.SetPositionsOnRotate();
        }
    }



    
}
