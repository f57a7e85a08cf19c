/*
 * Groups the Aqua World score and fuel bar and passes update, draw and rotate calls on to both.
 * ResetGame restarts only the score. The fuel bar is updated before the score, and the score is
 * drawn first, so the fuel bar sits on top.
 */
namespace DesertIslandFishing.MiniGame_AquaWorld
{
    class UIManager
    {
        Score score;
        FuelBar fuelbar;

        public UIManager()
        {
            score = new Score();
            fuelbar = new FuelBar();
        }
        public void ResetGame(Player player)
        {
            score.StartNewGame(player);
        }
        public void UpdayeUIManager(Player player)
        {
            fuelbar.UpdateFuelBar(player);

            score.UpdateScore(player);
        }
        public void DrawUIManager(Microsoft.Xna.Framework.Vector2 Offset)
        {          
            score.DrawScore(Offset);
            fuelbar.DrawFuelBar(Offset);
        }
        public void SetPositionsOnRotate()
        {
            score.SetPositionsObRotate();
            fuelbar.SetPositionsOnRotate();
        }
    }
}
