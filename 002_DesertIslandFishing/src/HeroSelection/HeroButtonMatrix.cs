/*
 * Turns held controller directions into navigation on the hero screen. Each update asks a
 * ButtonRepeater whether a held direction fires this frame. On the map screen, left and right
 * cycle islands. Otherwise, in the Messages state, up and down step through the wall posts. In the
 * HeroLvlArea state, up moves to the top row and deselects both the portrait row and the stats
 * button. A change in the map-screen flag is checked before any movement, so leaving the map
 * resets the wall post selection first.
 */
using SEngine.Buttons;
using Microsoft.Xna.Framework;
using DesertIslandFishing.PalmPilot;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.HeroSelection.HeroInfo.WallPosts;
using DesertIslandFishing.HeroSelection.revisedHeroSelect;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.MapScreen.Map;

namespace DesertIslandFishing.HeroSelection
{
    class HeroButtonMatrix
    {
        ButtonRepeater repeater;

        int AvailableHeroes;
        int CurrentRow;

        public CurrentHeroScreenSelected currentstate;
        int LastHeroSelected;

        bool IsViewingMapScreen;

        public HeroButtonMatrix(RevisedHeroSelectManager revisedheroselection)
        {
            // Starting as true means the first update with _IsViewingMapScreen false counts as a
            // change and triggers the forced wall post selection.
            IsViewingMapScreen = true;
            currentstate = CurrentHeroScreenSelected.Messages;

            AvailableHeroes = revisedheroselection.portraitmanager.miniportrait.Count;

            repeater = new ButtonRepeater();
        }

        public void UpdateHeroButtonMatrix(float DeltaTime,   Player player, RevisedHeroSelectManager revisedheroselection, Vector2 Offset, WallPostsManager wallpostsmanager, AboutManager aboutmanager, bool _IsViewingMapScreen, MapLayout maplayout)
        {
            DirectionPressed Direction = default(DirectionPressed);
            // Direction is filled in through ref by the repeater. AllowCycle says whether this
            // frame should act on it, which lets a held button repeat at intervals.
            bool AllowCycle = repeater.UpdateMenuRepeats(DeltaTime, ref Direction, player.inputmap.MenuDownHeld, player.inputmap.MenuUpHeld, player.inputmap.MenuLeftHeld, player.inputmap.MenuRightHeld);

            if (IsViewingMapScreen != _IsViewingMapScreen)
            {
                IsViewingMapScreen = _IsViewingMapScreen;
                if (IsViewingMapScreen == false)
                {
                    // ForceSelectFirstEntry clears every post's selection. If the direction is
                    // down, the first visible post is then selected. Any other direction leaves
                    // nothing selected.
                    bool IsUp = Direction == DirectionPressed.Up;
                    wallpostsmanager.ControllerSelect(IsUp, true);
                }
            }
            if (AllowCycle == true)
            {
                if (IsViewingMapScreen == true)
                {
                    if (Direction == DirectionPressed.Right || Direction == DirectionPressed.Left)
                    {
                        // On the map screen, up and down do nothing here.
                        maplayout.CycleIslend(Direction,player);
                    }
                }
                else if (currentstate == CurrentHeroScreenSelected.Messages)
                {
                    bool IsUp = Direction == DirectionPressed.Up;

                    // The true that ControllerSelect returns when the selection moves off the top
                    // is ignored here.
                    wallpostsmanager.ControllerSelect(IsUp);
                }
                else if (currentstate == CurrentHeroScreenSelected.HeroLvlArea)
                {
                    // Only up leaves the HeroLvlArea state. The other directions do nothing while
                    // in it.
                    if (Direction == DirectionPressed.Up)
                    {
                        currentstate = CurrentHeroScreenSelected.TopRow;
                        revisedheroselection.portraitmanager.ControllerDeselctThisRow(false);
                        aboutmanager.skillspanel.SelectViewStatsButtonWithController(false);
                    }
                }
            }
            // Cancel is checked every frame the hero screen shows, held direction or not. When it
            // closes an open post it is cleared so later handlers do not act on it too.
            if (player.inputmap.CancelPressed == true && currentstate == CurrentHeroScreenSelected.Messages && IsViewingMapScreen == false)
            {
                if (wallpostsmanager.TryCloseSelectedHeadingWithController() == true)
                {
                    player.inputmap.CancelPressed = false;
                }
            }
           
            
        }

    }


}
