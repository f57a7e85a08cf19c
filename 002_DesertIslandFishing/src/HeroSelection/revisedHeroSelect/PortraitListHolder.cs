/*
 * Holds the row of hero tiles: it builds them in FakeFriends hero order, tracks the selected
 * index, and reports which hero was chosen. SetPositionsOnRotate lays the tiles out left to right
 * and turns the last tile's edge into MaxDrag, the amount the row overflows a 1024-wide reference.
 * Arrows are only updated and drawn when MaxDrag is above 0 in landscape. Tiles are updated and
 * drawn at the same offset, including the arrow pair's drag line offset, so hit tests match what
 * is drawn.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.TackleBox.RowContainer.Buttons;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Buttons;
using System.Collections.Generic;

namespace DesertIslandFishing.HeroSelection.revisedHeroSelect
{
    class PortraitListHolder
    {
        public List<MiniPortrait> miniportrait;

        /// <summary>
        /// During layout this holds the last tile's edge. Afterwards it holds the overflow past the
        /// screen, or 0 when the row fits.
        /// </summary>
        float MaxDrag;
        Vector2 CurrentDragOffset;
        ArrowPair arrowpair;

        /// <summary>
        /// Only Y is set, to a tile's centre line, and it positions the arrows.
        /// </summary>
        Vector2 Heightvector;

        /// <summary>
        /// Index into miniportrait. It changes only when a matching hero is found or the controller
        /// moves it, and it starts at 0.
        /// </summary>
        int SelectedHero;
        public PortraitListHolder(Player player, bool BlockAllLockedCharacters, DesertIslandFishing.Post_Data.Hero_Or_FriendName herooverride)
        {
            arrowpair = new ArrowPair();

            miniportrait = new List<MiniPortrait>();

            List < Post_Data.Hero_Or_FriendName >herorward= Post_Data.FakeFriends.GetHeroOrder();
            for (int i=0;i< herorward.Count; i++)
            {
                bool ShouldAdd=true;
                // TreasureHunter is never given a tile.
                if(herorward[i]== Post_Data.Hero_Or_FriendName.TreasureHunter)
                {
                    ShouldAdd = false;
                }

                if(ShouldAdd)
                {
                    // When locked heroes are blocked, only heroes the player has unlocked get a
                    // tile.
                    if(BlockAllLockedCharacters)
                        ShouldAdd= player.herocontainer.IsThisHeroUnlocked(herorward[i], player);
                }


                if(ShouldAdd)
                {
                    MiniPortrait mp = new MiniPortrait(herorward[i], player);
                    miniportrait.Add(mp);
                }
              
            }


            Post_Data.Hero_Or_FriendName heroname= player.herocontainer.GetSelectedHero();

            // An override hero is selected with a forced transition. Otherwise the player's
            // current hero is selected without one.
            if(herooverride!= DesertIslandFishing.Post_Data.Hero_Or_FriendName.None)
            {
                SelectThisHero(herooverride, true);
            }
            else
            {
                SelectThisHero(heroname);
            }
     
        }

        public void ControllerDeselctThisRow(bool WasDeselect)
        {
            miniportrait[SelectedHero].HideSelection(WasDeselect);
        }

        public void ControllerCycle(DirectionPressed controllerdirection, Vector2 Offset)
        {
            // Moves one step left or right. At either end of the row nothing happens.
            if(controllerdirection== DirectionPressed.Left)
            {
                if (SelectedHero > 0)
                {
                    SelectedHero--;
                    IntegerSelect(SelectedHero,Offset,true);
                }

                  
            }
            else
                     if(controllerdirection== DirectionPressed.Right)
            {
                if (SelectedHero < miniportrait.Count - 1)
                {
               
                    SelectedHero++;
                    IntegerSelect(SelectedHero, Offset, false);

                }
            }


        }

        void IntegerSelect(int Val, Vector2 Offset,bool MovedLeft)
        {
            for (int i = 0; i < miniportrait.Count; i++)
            {
                if (i == Val)
                {
                    miniportrait[i].SelectThis(true, true);
                }
                else
                {
                    miniportrait[i].SelectThis(false, true);
                }
            }

            // ForceX is the chosen tile's X plus the row offset, less 100 when moving left to any
            // index above 0. For example, Offset.X 0, drag 0 and tile X 300 give 200 on a left
            // move.
            Vector2 TempOffset = Offset + CurrentDragOffset;

            float ForceX = TempOffset.X - 0 + miniportrait[Val].Position.X;

            if (MovedLeft&&Val>0)
                ForceX -= 100;

                arrowpair.CheckForceOffset(ForceX);
        }
        public void SelectThisHero(Post_Data.Hero_Or_FriendName heroname,bool ForceTransition= false)
        {
            for (int i = 0; i < miniportrait.Count; i++)
            {
                // Every tile whose hero matches is selected, and SelectedHero keeps the index of
                // the last match.
                if (miniportrait[i].hero == heroname)
                {
                    SelectedHero = i;
                    miniportrait[i].SelectThis(true,ForceTransition);
                }else
                {
                    miniportrait[i].SelectThis(false, ForceTransition);
                }
            }
        }

        public Post_Data.Hero_Or_FriendName UpdatePortraitListHolder(Player player,Vector2 Offset,float DeltaTime,bool AllowSelectWithButtons)
        {
            Post_Data.Hero_Or_FriendName HeroClicked = Post_Data.Hero_Or_FriendName.None;

            // The confirm result is checked first, so a tile reporting a click later in the same
            // pass overrides it, and the last clicked tile wins.
            for (int i=0;i< miniportrait.Count; i++)
            {
                if(i== SelectedHero)
                {
                    if (player.inputmap.ConfirmPressed&& AllowSelectWithButtons)
                    {
                        HeroClicked = miniportrait[i].hero;
                        
                    }
                }

               bool ProcessClick= miniportrait[i].UpdateMiniPortrait(player, Offset+CurrentDragOffset+arrowpair.GetDraglineOffset(), DeltaTime);
                if(ProcessClick)
                {
                    HeroClicked = miniportrait[i].hero;
            
                }
            }


     

            // The arrows only need updating when the row overflows and the screen is in landscape.
            int OverrideOption = -1;
               if(MaxDrag>0&&Orientation.IsLandscape==true)
            arrowpair.UpdateArrowPair(Offset+Heightvector, DeltaTime, player, ref OverrideOption, false);


            return HeroClicked;
        }

 

        public void DrawPortraitListHolder(Vector2 Offset)
        {
            for (int i=0;i< miniportrait.Count; i++)
            {
                // The unscrolled Offset is also passed as FrameOffset, which MiniPortrait uses to
                // skip tiles in portrait.
                miniportrait[i].DrawMiniPortrait(Offset + CurrentDragOffset+arrowpair.GetDraglineOffset(),Offset);
            }

            if (MaxDrag > 0 && Orientation.IsLandscape == true)
                arrowpair.DrawArrowPair(Offset + Heightvector, Offset + Heightvector, true);
        }

        public float GetHorizontalDragForHeros()
        {
            return MaxDrag;
        }

        /// <summary>
        /// Spacing comes from the first tile's width, so all tiles are assumed to match it. With
        /// width 100 and LeftSpace 20: tile 0 is placed at 0 and moved to 70; tile 1 is placed at
        /// 100 and moved to 170; the last tile's X becomes the raw MaxDrag.
        /// </summary>
        public void SetPositionsOnRotate( float YBase,out float NewYBase, out float YScale)
        {
            YScale = 0;

            Vector2 Position = new Vector2(0, YBase);
            float SpaceBetween = 0;

            MaxDrag = 0;
            for (int i=0;i<miniportrait.Count;i++)
            {
                miniportrait[i].SetPositionsOnRotate(Position + new Vector2(SpaceBetween * i, 0));
                
                if(SpaceBetween==0)
                {
                    SpaceBetween= miniportrait[i].GetWidth();
                }

               MaxDrag= miniportrait[i].AddToX(SpaceBetween * 0.5f+ MobileDeviceFrame.LeftSpace, (i == miniportrait.Count - 1));
               Heightvector.Y=miniportrait[i].Position.Y;
            }




            // With an empty list, NewYBase stays at YBase and YScale stays 0. Otherwise both use
            // the first tile's height.
            NewYBase = YBase;
            if (miniportrait.Count > 0)
            {
                NewYBase = YBase + miniportrait[0].Getheight();
                YScale = miniportrait[0].Getheight();
            }

            float ExtraOnXBasedOnFrame = MobileDeviceFrame.LeftSpace * 2;
            if(Orientation.IsLandscape==false)
            {
                ExtraOnXBasedOnFrame *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }


            arrowpair.SetPositionsOnRotate();
            // The arrows are given the raw right edge before it is turned into an overflow amount.
            arrowpair.SetUp(MaxDrag);

            // With LeftSpace 20 in landscape, E is 40. A raw MaxDrag of 1200 exceeds 984 and
            // becomes 1200 minus 944, which is 256. A row that fits gets 0, and its drag offset is
            // reset.
            if (MaxDrag > 1024-ExtraOnXBasedOnFrame)
            {
                MaxDrag -= 1024 - ExtraOnXBasedOnFrame * 2;
            }
            else
            {
                MaxDrag = 0;
           
                CurrentDragOffset = Vector2.Zero;

            }






        }
    }
}
