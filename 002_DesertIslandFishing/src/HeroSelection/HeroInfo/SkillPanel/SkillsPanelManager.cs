/*
 * Groups a skill box, its heading and a button into one panel. Update and draw calls are forwarded
 * to those parts at Offset plus the panel's own position. Positions start at zero and are only set
 * in SetPositionsOnRotate, which lays the panel out below a given YBase and reports its bottom
 * edge.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.HeroSelection.HeroInfo.SkillPanel
{
    class SkillsPanelManager
    {
        SkillBox skillbox;
        Vector2 Position;
        Vector2 TopLeftPosition;
        SkillsHeading skillsheading;
        SkippBoxButton skillsbase;
        bool HasStatsButton;

        public SkillsPanelManager(Player player, ref float YBase,bool _HasStatsButton, Post_Data.Hero_Or_FriendName hero)
        {
            HasStatsButton = _HasStatsButton;
            skillbox = new SkillBox();

            skillsbase = new SkippBoxButton(player.inventory.HasBooks(false));

            skillsheading = new SkillsHeading(player, hero);
        }

        public void SelectViewStatsButtonWithController(bool Select)
        {
            skillsbase.SelectWithController(Select);
        }
        /// <summary>
        /// Returns true only when the skill box reports an interaction. The button's
        /// controller-selected state is passed through to the box.
        /// </summary>
        public bool UpdateSkillsPanelManager(Player player, float DeltaTime,Vector2 Offset)
        {

            skillsbase.UpdateSkippBoxButton(DeltaTime);


          
           

            if (skillbox.UpdateSkillBox(player, DeltaTime,Offset+Position, skillsbase.ControllerSelected))
            {
                return true;
            }


            return false;
        }

        public void DrawSkillsPanelManager(Vector2 Offset)
        {
            skillbox.DrawSkillBox(Offset + Position);
         
            // The button is updated every frame but only drawn when the panel was built with
            // HasStatsButton.
            if(HasStatsButton)
            skillsbase.DrawSkippBoxButton(Offset + Position);
            skillsheading.DrawSkillsHeading(Offset + TopLeftPosition);
        }

        public void SetPositionsOnRotate(float YBase,ref float NewYBase)
        {

           skillbox.SetPositionsOnRotate();


            // Position is the box's centre: half its height plus a 10-unit gap below YBase. It is
            // centred horizontally within the skills column's share of the window.
            Position.Y = YBase + skillbox.vScale.Y * .5f + 10;

            Position.X = MobileDeviceFrame.LeftSpace + MobileDeviceFrame.WindowWidth * SceneData.GetWIdthForPixonaSkillsColumn()*.5f;

            // The heading is anchored at the top-left, 3 units in from the frame edge.
            TopLeftPosition = new Vector2(MobileDeviceFrame.LeftSpace+3, YBase);
            skillsheading.SetPositionsOnRotate();


           skillsbase.SetPositionsOnRotater(skillbox.vScale.X,skillbox.vScale.Y);

            // The reported bottom is YBase plus the box height and does not include the 10-unit
            // gap.
            NewYBase = skillbox.vScale.Y + YBase;
        }
    }
}
