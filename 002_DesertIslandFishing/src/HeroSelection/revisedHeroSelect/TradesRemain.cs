/*
 * Shows the unlock-requirement text for a hero that is revealed but still locked; unlocked, hidden
 * and any other status leave it inactive and undrawn.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.Post_Data;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.HeroSelection.revisedHeroSelect
{
	class TradesRemain : GameObject
	{
		public HeroUnlockStatus Status;
		bool Active;
		string Text;
		public TradesRemain(Player player, Hero_Or_FriendName heroname)
		{
			Status = player.herocontainer.GetStatus (heroname);
			if (Status == HeroUnlockStatus.IsUnlocked) {
				Active = false;
			} else if (Status == HeroUnlockStatus.IsRevealed_butStillLocked) {
				Active = true;
				// Text is fetched only here, so it stays null in every inactive case, and the
				// Active check in DrawTradesRemain keeps it from being drawn.
				Text = player.herocontainer.GetUnlockMeString (heroname);
			} else {
				Active = false;
			}
		}

		public void UpdateTradesRemain()
		{
		}
		public void DrawTradesRemain(Vector2 Offset)
		{
			if (Active) {
				TextFunctions.DrawJustifiedText (Text, scale, Offset + vLocation, GetColour (), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
			}

		}
		public void SetPositionsOnRotate()
		{
			scale =  OrientationMath.GetScaleToMatchRotation(3f,false);
		}
	}
}
