/*
 * Defines the Catch of the Day summary view with two fish panels, plus a tickets class. Every
 * FishPanel and WinnersIslandTickets method body is empty, so updating and drawing the summary
 * currently does nothing visible. The update always reports the Summary view type.
 */
using DesertIslandFishing.TackleBox.ProductPage.FishList;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.CatchOfTheDay.Rendering.CODSummary
{
    class COD_SummaryManager
    {
        #region Objects
        FishPanel HardFish;
        FishPanel EasyFish;
        #endregion
        public COD_SummaryManager()
        {
            this.HardFish = new FishPanel();
            this.EasyFish = new FishPanel();
        }
        /// <summary>
        /// Always returns COD_ViewType.Summary, so a caller switching on the result stays on this
        /// view.
        /// </summary>
        public COD_ViewType UpdateCOD_SummaryManager(float DeltaTime, Player player)
        {
            COD_ViewType returntype = COD_ViewType.Summary;

            this.EasyFish.UpdateFishPanel(DeltaTime, player);
            this.HardFish.UpdateFishPanel(DeltaTime, player);


            return returntype;
        }

        public void DrawCOD_SummaryManager()
        {
            this.EasyFish.DrawFishPanel();
            this.HardFish.DrawFishPanel();
        }
    }
    class FishPanel
    {
        public Vector2 Position;

        FishIcon fishicon;
        public FishPanel()
        {
            // Panels are centred horizontally at X 512, and Y keeps its default of 0.
            this.Position.X = 1024 / 2;
        }

        public void UpdateFishPanel(float DeltaTime, Player player)
        {

        }

        public void DrawFishPanel()
        {

        }
    }
    class WinnersIslandTickets
    {
        public WinnersIslandTickets(Player player)
        {

        }
        public void UpdateWinnersIslandTickets()
        {

        }
        public void DrawWinnersIslandTickets()
        {

        }

        public void SetPositionsOnRotate()
        {

        }
    }
}
