/*
 * One placed island item, drawn from the fish texture with the sprite and rotation of its entry in
 * the player's fish data. Its stored X and Y become the draw origin, and it is drawn at the
 * island's location and scale, so the origin alone places it on the island. It also keeps an
 * unrotated world position used for depth sorting.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.WorldRenderer.Island.Customization
{
	internal class CustItem : GameObject
	{
		private int ItemIndex;

		private float rotation;

		private Vector2 worldPosWithoutRot;

		public CustItem(Player player, Vector3Int data, Vector2 posWithoutRot)
		{
			// Z indexes the fish data; X and Y are the item's placement offset.
			ItemIndex = data.Z;
			DrawRect = player.fishdata.fish[ItemIndex].DrawRect;
			SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
			rotation = player.fishdata.fish[ItemIndex].RotationOffset;
			// The rotation is compared exactly against 90, 180 and 270 degrees. Any other value
			// keeps the centre-left origin.
			if (rotation == 90f)
			{
				SetDrawOriginToPoint(DrawOriginPosition.Centre);
			}
			else if (rotation == 180f)
			{
				SetDrawOriginToPoint(DrawOriginPosition.RightCentre);
			}
			else if (rotation == 270f)
			{
				SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
			}
			// This replaces whatever origin was picked above with the stored placement offset.
			DrawOrigin = new Vector2(data.X, data.Y);
			Rotation = MathStuff.GetDegreesToRadians(rotation);
			worldPosWithoutRot = posWithoutRot;
		}

		public Vector2 GetWorldPositionWithoutRotation()
		{
			return worldPosWithoutRot;
		}

		public void DrawCustItem()
		{
			// The location is re-read from the island on every draw, so items follow the island
			// without needing updates.
			vLocation = IslandManager.island.vLocation;
			WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.FishTexture);
		}

		public void SetPositionsOnRotate()
		{
			scale = IslandManager.island.scale;
		}
	}
}
