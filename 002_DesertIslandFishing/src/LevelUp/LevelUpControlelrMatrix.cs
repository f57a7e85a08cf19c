/*
 * Turns controller input into level-up actions. The shoulder-button repeater steps a hero index.
 * The d-pad repeater moves the skill highlight up or down on a LevelBarHolder, and its left and
 * right become subtract and add on the highlighted bar. Both repeaters write into the same dir
 * variable: the bumpers first, then the d-pad.
 */
using SEngine.Buttons;

namespace DesertIslandFishing.LevelUp
{
    class LevelUpControlelrMatrix
    {
        ButtonRepeater buttonrepeater;
        ButtonRepeater Bumperbuttonrepeater;
        /// <summary>
        /// SkillSelected starts at 0 while the holder starts with nothing highlighted, so no bar
        /// shows a highlight until a move changes SkillSelected. HeroSelected starts at the default
        /// 0.
        /// </summary>
        int SkillSelected;
        int HeroSelected;

        public LevelUpControlelrMatrix()
        {
            buttonrepeater = new ButtonRepeater();
            Bumperbuttonrepeater = new ButtonRepeater();
            SkillSelected = 0;
        }

        public void UpdateLevelUpControlelrMatrix(Player player, float DeltaTime,
            DesertIslandFishing.LevelUp.LevelBarHolder levelbarholder,
            DesertIslandFishing.PlayerDir.HeroContainer heroContainer)
        {
            DirectionPressed dir = new DirectionPressed();
            bool BumperMoved = Bumperbuttonrepeater.UpdateMenuRepeats(DeltaTime, ref dir, false, false,
                player.inputmap.CycleLeft_LB, player.inputmap.CycleRight_RB);
            bool Moved = buttonrepeater.UpdateMenuRepeats(DeltaTime, ref dir, player.inputmap.MenuDownHeld,
                        player.inputmap.MenuUpHeld, player.inputmap.MenuLeftHeld, player.inputmap.MenuRightHeld); 
            
            if (BumperMoved)
            {
                if(dir == DirectionPressed.Left)
                {
                    // HeroSelected decrements while above -1, so it can reach -1.
                    if(HeroSelected > -1)
                    {
                        HeroSelected--;
                    }
                }else if(dir == DirectionPressed.Right)
                {
                    // HeroSelected increments while below Count + Total, so it can reach Count +
                    // Total.
                    if(HeroSelected<((int)Post_Data.Hero_Or_FriendName.Count + (int)Post_Data.Hero_Or_FriendName.Total))
                    {
                        HeroSelected++;
                    }
                }
            }
            if(Moved)
            {
                bool Changed = false;
                if(dir == DirectionPressed.Down)
                {
                    // SkillSelected stays within 0 to Count-1.
                    if (SkillSelected < ((int)PlayerDir.HeroSkillType.Count-1))
                    {
                        SkillSelected++;
                        Changed = true;
                    }
                }else if (dir == DirectionPressed.Up)
                {
                    if (SkillSelected > 0)
                    {
                        SkillSelected--;
                        Changed = true;
                    }
                }
                // The holder is updated only when the index actually moved, so pressing against an
                // end does nothing.
                if (Changed)
                {
                    levelbarholder.SelecteWithController(SkillSelected);
                }


                // Left is forwarded as subtract and right as add, to whichever bar the holder has
                // highlighted.
                if(dir == DirectionPressed.Left)
                {
                    levelbarholder.PlayerPressedAddOrSubtract(false);
                }else if (dir == DirectionPressed.Right)
                {
                    levelbarholder.PlayerPressedAddOrSubtract(true);
                }

            }
        }
     
    }
}
