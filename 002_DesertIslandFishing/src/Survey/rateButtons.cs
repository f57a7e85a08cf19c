/*
 * Manages a yes/no pair of survey buttons placed 200 units left and right of screen X 512 at Y
 * 540. The first page uses green yes and red no labels, and SetUpPage2 swaps in new labels and
 * colours depending on the earlier answer. UpdaterateButtons reports the yes button as Love and
 * the no button as Hate.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI;
using SEngine;
using SEngine.Localization;

namespace DesertIslandFishing.Survey
{
    class rateButtons
    {
        SimpleButton Yesbutton;
        SimpleButton Nobutton;
        Vector2 YesbuttonLocation;
        Vector2 NobuttonLocation;



        public rateButtons()
        {

            Yesbutton = new SimpleButton(Localization.GetText(2110));
            Nobutton = new SimpleButton(Localization.GetText(2111));
            Yesbutton.SetGreen();
            Nobutton.SetRed();
                
        }

        /// <summary>
        /// Replaces both buttons, so SetPositionsOnRotate must run again or the new buttons keep a
        /// zero size.
        /// </summary>
        public void SetUpPage2(bool Love, bool Hate)
        {
            // Only Love chooses the labels, so a Hate answer and no answer both lead to the blue
            // pair.
            if (Love == true)
            {
                Yesbutton = new SimpleButton(Localization.GetText(1326));
                Nobutton = new SimpleButton(Localization.GetText(2117));
                Yesbutton.SetGreen();
                Nobutton.SetRed();
            }
            else
            {
                Yesbutton = new SimpleButton(Localization.GetText(2114));
                Nobutton = new SimpleButton(Localization.GetText(2117));
                Yesbutton.SetBlue();
                Nobutton.SetBlue();
                
            }
        }

        public void UpdaterateButtons(Player player, out bool Love, out bool Hate, bool Draw)
        {
           
            // When the buttons are hidden, no input is checked and both outputs are false.
            if (Draw == false)
            {
                Hate = false;
                Love = false;
            }
            else
            {
                Hate = Nobutton.UpdateSimpleButton(player, NobuttonLocation);
                Love = Yesbutton.UpdateSimpleButton(player, YesbuttonLocation);
            }
        }

        public void DrawrateButtons(bool Draw)
        {
           
            Nobutton.DrawSimpleButton(NobuttonLocation);
            Yesbutton.DrawSimpleButton(YesbuttonLocation);
        }

        public void SetPositionsOnRotate()
        {

            float ButtonMargin = 200;
            float ButtonVerticalPos = 540;
            YesbuttonLocation = new Vector2(512 + ButtonMargin, ButtonVerticalPos);
            // No sits at X 312 on the left and Yes at X 712 on the right.
            NobuttonLocation = new Vector2(512 - ButtonMargin, ButtonVerticalPos);
            Nobutton.SetPositionsOnRotate();
            Yesbutton.SetPositionsOnRotate();


           
        }
    }
}
