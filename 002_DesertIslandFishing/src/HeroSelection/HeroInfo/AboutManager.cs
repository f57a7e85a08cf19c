/*
 * Thin wrapper that passes construction, update, draw and relayout straight to a
 * SkillsPanelManager. The update result is the panel's result.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.HeroSelection.HeroInfo.SkillPanel;
using DesertIslandFishing.Post_Data;

namespace DesertIslandFishing.HeroSelection.HeroInfo
{
    class AboutManager
    {
        public SkillsPanelManager skillspanel;
        public float BaseYIncludingOffsets;

        public AboutManager( float _Ybase,Player player, bool HasStatsButton, Hero_Or_FriendName hero)
        {
            float BottomOfBanner = _Ybase;
            // The panel can change BottomOfBanner through ref, but the changed value is not kept.
            skillspanel = new SkillsPanelManager(player, ref BottomOfBanner, HasStatsButton,hero);
        }
        public bool UpdateAboutManager(Player player, float DeltaTime,Vector2 Offset)
        {
         
            return skillspanel.UpdateSkillsPanelManager(player,DeltaTime,Offset);
        }
        public void DrawAboutManager(Vector2 Offset)
        {
            skillspanel.DrawSkillsPanelManager(Offset);
        }
        public void SetPositionsOnRotate(float _Ybase)
        {
            // The panel writes BaseYIncludingOffsets, which other code reads to place what sits
            // below it.
            skillspanel.SetPositionsOnRotate(_Ybase, ref BaseYIncludingOffsets);
        }
    }
}
