/*
 * Holds two GoldCounter instances for the top bar, the second one named for pearls, and forwards
 * update, rotation and draw calls to both. Their positions come from SetPositionsOnRotate, so it
 * should run before the first draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DesertIslandFishing.GeneralUI.GameHUD.Gold;
using SEngine;
namespace DesertIslandFishing.TackleBox.AmazonianTopBar
{
internal class AmazonGold
{
GoldCounter currentgoldcounter;
Vector2 Position;

/// <summary>
/// Built like the gold counter but with false as its second argument; it is drawn offset from the
/// gold counter.
/// </summary>
GoldCounter currentPEARLcounter;
Vector2 PEARLPosition;

public AmazonGold(Player player)
{
currentgoldcounter = new DesertIslandFishing.GeneralUI.GameHUD.Gold.GoldCounter(player, true);
currentgoldcounter.SetAsAmazonian();

currentPEARLcounter = new DesertIslandFishing.GeneralUI.GameHUD.Gold.GoldCounter(player, false);
currentPEARLcounter.SetAsAmazonian();

}
public void UpdateAmazonGold(float DeltaTime, Player player)
{
currentgoldcounter.UpdateGoldCounter(DeltaTime, player, false);

currentPEARLcounter.UpdateGoldCounter(DeltaTime,player, false);
}
public void DrawAmazonGold(Vector2 Offset)
{
currentgoldcounter.DrawGoldCounter(Offset + Position);
// The pearl offset is added on top of the gold position, so moving Position moves both counters.
currentPEARLcounter.DrawGoldCounter(Offset + Position + PEARLPosition);

}
public void SetPositionsOnRotate(Player player)
{
currentgoldcounter.SetPositionOnRotate(player, false);
currentPEARLcounter.SetPositionOnRotate(player, false);

// Both counters sit at X 600 plus the offset. The pearl counter is 35 units below the gold counter
// in landscape and 20 in portrait.
if (Orientation.IsLandscape)
{
Position = new Vector2(600, 45);
PEARLPosition = new Vector2(0, 35);
}
else
{
Position = new Vector2(600, 40);
PEARLPosition = new Vector2(0, 20);
}
}
}
}
