/*
 * Sprite badge that shows an early-catch multiplier, either on a tin card or on a product page.
 * Activate picks the sprite region for a multiplier value, and one of the two SetPositionsOnRotate
 * methods sizes and anchors the badge. The matching Draw method renders it only while bActive is
 * set. On the product page the badge copies the rank card's scale and location, so the rank
 * display has to be laid out before this is called.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchResults;
using DesertIslandFishing.TackleBox.ProductPage.FishSecrets;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents
{
	internal class EarlyCatchMultiplier : SEngine.GameObject
	{
		public EarlyCatchMultiplier()
		{
			this.DrawRect = new Rectangle(289, 133, 40, 40);
		}

		/// <summary>
		/// Only values 2 through 10 change the sprite region; any other value keeps the region
		/// already set, which on a fresh object is the constructor's default. Activate never
		/// changes bActive, so showing the badge is left to the caller.
		/// </summary>
		public void Activate(int Multiplier)
		{
			switch (Multiplier)
			{
			case 2:
				this.DrawRect = new Rectangle(460, 496, 40, 40);
				return;
			case 3:
				this.DrawRect = new Rectangle(419, 455, 40, 40);
				return;
			case 4:
				this.DrawRect = new Rectangle(460, 455, 40, 40);
				return;
			case 5:
				this.DrawRect = new Rectangle(554, 208, 40, 40);
				return;
			case 6:
				this.DrawRect = new Rectangle(513, 208, 40, 40);
				return;
			case 7:
				this.DrawRect = new Rectangle(472, 208, 40, 40);
				return;
			case 8:
				this.DrawRect = new Rectangle(431, 208, 40, 40);
				return;
			case 9:
				this.DrawRect = new Rectangle(390, 208, 40, 40);
				return;
			case 10:
				this.DrawRect = new Rectangle(289, 133, 40, 40);
				return;
			default:
				return;
			}
		}

		public void UpdateEarlyCatchMultiplier()
		{
		}

		/// <summary>
		/// Location and rotation are copied from the parent on every draw, so the badge follows the
		/// card while it moves or tilts.
		/// </summary>
		public void DrawEarlyCatchMultiplier(Vector2 ParentLoc, float _Rotation)
		{
			if (this.bActive)
			{
				this.vLocation = ParentLoc;
				this.Rotation = _Rotation;
                Draw(AssetContainer.pointspritebatch, AssetContainer.Device);
			}
		}

        public void DrawEarlyCatchMultiplier_ProductPage(Vector2 Offset)
        {
            if (bActive)
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
            }
        }

        /// <summary>
        /// Uses half the parent scale. The fixed origin set last replaces the centred origin set
        /// just before it.
        /// </summary>
        public void SetPositionsOnRotate(float _Scale)
		{
			this.scale = _Scale * 0.5f;
			base.SetDrawOriginToCentre();
			base.DrawOrigin = new Vector2(-90f, -50f);
		}

        /// <summary>
        /// A null rank display hides the badge. Otherwise the badge takes half the rank card's
        /// scale and the card's location, then lowers its origin X by twice the card sprite's width
        /// plus 2, and its origin Y by 7. Example: a rank card 40 wide lowers the origin X by 82.
        /// </summary>
        public void SetPositionsOnRotate_ProductPage(FishRankDisplay fishrank) 
        {
            if(fishrank != null)
            {
                scale = fishrank.rankcard.scale * 0.5f;
                SetDrawOriginToPoint(SEngine.DrawOriginPosition.Centre);
                DrawOrigin.X -= fishrank.rankcard.DrawRect.Width * 2;
                DrawOrigin.X -= 2f;
                DrawOrigin.Y -= 7f;

                bActive = true;
                vLocation = fishrank.rankcard.vLocation;
            }
            else
            {
                bActive = false;
            }
        }
	}
}
