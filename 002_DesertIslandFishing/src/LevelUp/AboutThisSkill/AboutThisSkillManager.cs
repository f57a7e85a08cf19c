/*
 * Shows a detail page for one hero skill: a level bar for that skill, a text body taken from
 * HeroStatus for the skill, player and hero, and a back button. The update step only reports
 * whether the back button was pressed, and the caller decides what to do about it.
 * SetPositionsOnRotate places the back button and the level bar below a given top-bar Y, with
 * different spacing for portrait and landscape.
 */
using Microsoft.Xna.Framework;
using SEngine;


namespace DesertIslandFishing.LevelUp.AboutThisSkill
{
    class AboutThisSkillManager
    {
        TextInfo textinfo;
        LevelUpBar.LevelBar levelBar;
        DesertIslandFishing.TackleBox.ProductPage.AmaBackButton backbutton;
        public AboutThisSkillManager(DesertIslandFishing.PlayerDir.HeroSkillType heroskilltype, Player player,
            DesertIslandFishing.Post_Data.Hero_Or_FriendName herotype)
        {
            // The bar is built with contents blocked and NoQuestion set, so it is a short bar with
            // no about button. The page therefore cannot open another about page from itself.
            levelBar = new LevelUpBar.LevelBar(player, heroskilltype, true, true);
            levelBar.ScrubThisEntry(player,herotype);

            string BasicText = PlayerDir.HeroStatus.GetTextFroThis(heroskilltype,player,herotype);                                                                
            textinfo = new TextInfo(BasicText);

            backbutton = new DesertIslandFishing.TackleBox.ProductPage.AmaBackButton();
        }

        public bool UpdateAboutThisSkillManager(Player player, Vector2 Offset)
        {
            bool GoBack = false;

            // Returns true only on an update in which the back button reports a press.
            if (backbutton.UpdateAmaBackButton(player, Offset))
            {
                GoBack = true;
            }

            return GoBack;
        }

        public void DrawAboutThisSkillManager(Vector2 Offset)
        {
            levelBar.DrawLevelBar(Offset);
            textinfo.DrawTextInfo(Offset);
            backbutton.DrawAmaBackButton(Offset);
        }

        public void SetPositionsOnRotate(float YPosOfTopBar)
        {
            // Portrait spacing is 20 and scale is 0.75, both multiplied by the reduction
            // multiplier. Landscape uses 50 and 1, which puts the back button at YPosOfTopBar + 50
            // and the level bar at YPosOfTopBar + 100.
            float FooterSpace = 20f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            float FooterScale = 0.75f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                

            if (Orientation.IsLandscape)
            {
                FooterSpace = 50f;
                FooterScale = 1f;
            }
            backbutton.SetPositionsOnRotate(YPosOfTopBar + FooterSpace*FooterScale);

            levelBar.SetPositionsOnRotate(YPosOfTopBar+FooterSpace*2f);
            textinfo.SetPositionsOnRotate();
        }
        
        public float GetBottom()
        {
            // The bottom is the level bar's Y plus 50; both orientation branches add the same
            // amount.
            float answer = levelBar.GetPosition().Y;
            if (Orientation.IsLandscape)
            {
                answer += 50f;
            }
            else
            {
                answer += 50f;
            }
            return answer;

        }
    }

    
}
