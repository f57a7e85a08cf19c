/*
 * A tappable tile in the tackle box rows, drawn as a white pixel scaled by VScale and tinted by
 * SetExpert. VScale is recomputed on rotation. The update methods turn a finger resting on the
 * tile into a MouseOver flag kept by the caller. They report a press either on a release tap
 * inside the tile or when a touch that had set MouseOver lifts. Extra draw methods paint a larger
 * dark backing and a flashing outline for controller selection.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using SEngine.Rendering;

namespace DesertIslandFishing.TackleBox.RowContainer.Products
{
	class ProductFrame:GameObject
	{
		/// <summary>
		/// One shared instance, made by the first frame that is built.
		/// </summary>
		private static GameObject FramHighLight;

		/// <summary>
		/// Width and height in pixels, used as the scale of the one-pixel DrawRect. It stays zero
		/// until SetPositionsOnRotate runs.
		/// </summary>
		public Vector2 VScale;

		public ProductFrame()
		{
			this.DrawRect = Game1.WHitePixelRect;
			base.SetDrawOriginToCentre();
			base.SetAllColours(0.95f, 0.95f, 0.95f);

			if (FramHighLight == null)
			{
				FramHighLight = new GameObject();
				FramHighLight.DrawRect = DrawRect;
				FramHighLight.SetDrawOriginToCentre();
				FramHighLight.SetAllColours(1f, 1f, 1f);
			}

		}

		public void SetExpert(bool IsPremium)
		{
			if (IsPremium)
			{

				SetAllColours(0.35f, 0.55f, 0.85f);
			}
			else
			{

				SetAllColours(0.35f, 0.75f, 0.95f);
			}
		}

		public bool CheckverticalTouch(Vector2 Offset, float YTouch)
		{

			// Only the touch Y is tested, because X is taken from the frame's own position. This
			// checks whether a line at YTouch crosses the frame.
			Offset += this.vLocation;
			if (MathStuff.CheckPointCollision(true, Offset, 1f, this.VScale.X, this.VScale.Y, new Vector2(Offset.X, YTouch)))
			{
				return true;
			}
			return false;

		}

		public bool UpdateProductFrame(Player player, Vector2 Offset,ref bool MouseOver)
		{
			
			// A negative X in the touch arrays means no touch. A frame that had MouseOver counts
			// as pressed once the finger lifts, and MouseOver is cleared.
			if (MouseOver && player.player.touchinput.MultiTouchTouchLocations[0].X < 0f)
			{
				MouseOver = false;
				return true;
			}

			if (player.player.touchinput.ReleaseTapArray[0].X >= 0f)
			{
				// Taps and touches whose Y is not below MobileDeviceFrame.TopSpace are ignored.
				if (player.player.touchinput.ReleaseTapArray[0].Y > MobileDeviceFrame.TopSpace)
				{
					if (MathStuff.CheckPointCollision(true, Offset + this.vLocation, 1f, this.VScale.X, this.VScale.Y, player.player.touchinput.ReleaseTapArray[0]))
					{
						return true;
					}
				}
				
			}

			MouseOver = false;
			if (player.player.touchinput.MultiTouchTouchLocations[0].X >= 0f)
			{
				if (player.player.touchinput.MultiTouchTouchLocations[0].Y > MobileDeviceFrame.TopSpace)
				{
					if (MathStuff.CheckPointCollision(true, Offset + this.vLocation, 1f, this.VScale.X, this.VScale.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
					{
						// A drag longer than 15 units leaves MouseOver false, so dragging across
						// the row does not highlight tiles.
						if (!player.player.touchinput.DragActive || !(player.player.touchinput.DragVector.Length() > 15f))
						{
							MouseOver = true;
						}
					}
					
				}
				
			}
			return false;

		
		}

		/// <summary>
		/// Works like UpdateProductFrame, but with no TopSpace check and with X required to be
		/// strictly above 0. The hit area is DrawRect size times VScale times scale.
		/// IgnoreDragLength lets MouseOver be set even during long drags.
		/// </summary>
		public bool CheckForReleaseTaps(Vector2 Offse, Player player, ref bool MouseOver, bool IgnoreDragLength)
		{


			if (MouseOver && player.player.touchinput.MultiTouchTouchLocations[0].X < 0f)
			{
				MouseOver = false;
				return true;
			}

			if (player.player.touchinput.ReleaseTapArray[0].X > 0f)
			{
				if (MathStuff.CheckPointCollision(true, this.vLocation + Offse, this.scale, (float)this.DrawRect.Width * this.VScale.X, (float)this.DrawRect.Height * this.VScale.Y, player.player.touchinput.ReleaseTapArray[0]))
				{
					return true;
				}
			}
			MouseOver = false;
			if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0f)
			{
				if (MathStuff.CheckPointCollision(true, this.vLocation + Offse, this.scale, (float)this.DrawRect.Width * this.VScale.X, (float)this.DrawRect.Height * this.VScale.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
				{
					if (IgnoreDragLength || !player.player.touchinput.DragActive || !(player.player.touchinput.DragVector.Length() > 15f))
					{
						MouseOver = true;
					}
				
				}

			}

			return false;

		}

		/// <summary>
		/// Tests only touchinput.TouchLocation, with none of the MouseOver or drag handling.
		/// </summary>
		public bool CheckForTap(Vector2 Offset, Player player)
		{
			if (player.player.touchinput.TouchLocation.X > 0f)
			{
				if (MathStuff.CheckPointCollision(true, this.vLocation + Offset, this.scale, (float)this.DrawRect.Width * this.VScale.X, (float)this.DrawRect.Height * this.VScale.Y, player.player.touchinput.TouchLocation))
				{
				
							return true;
					
					
				}

			}

			return false;

		}

		public void DrawProductFrame(Vector2 Offset)
		{
			Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale);
		}

		public void PreDrawControllerSelectedProductFrame(Vector2 Offset)
		{
			// Drawn 10% larger, in black with flashing alpha, so that drawing the frame on top
			// leaves a dark border.
			base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale*1.1f, Rotation, true, DrawRect, FlashingAlpha.Medium.fAlpha,Color.Black, DrawOrigin);
		}

		
		public void PreDrawMouseOverControllerSelectedProductFrame(Vector2 Offset)
		{
			// The same backing at 5% larger, with a fixed 0.6 alpha.
			base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale * 1.05f, Rotation, true, DrawRect, 0.6f, Color.Black, DrawOrigin);
		}


		public void DrawControllerSelectedProductFrame(Vector2 Offset)
		{
			// A white version of the 10% larger outline.
			base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale*1.1f, Rotation, true, this.DrawRect, FlashingAlpha.Medium.fAlpha,Color.White, DrawOrigin);
		}


		public Vector2 GetSize()
		{
			return VScale;
		}

		public void SetPositionsOnRotate(bool IsForRadar=false)
		{
			// The base size is 200x200. In landscape it is multiplied by
			// FlagSettings.ScaleFactorForSteam, and the height also by the screen ratio. In
			// portrait it goes through the OrientationMath conversion. Radar frames are then cut
			// to two thirds, e.g. 200 becomes about 133.3.
			this.VScale = new Vector2(200f, 200f);
			if (Orientation.IsLandscape)
			{
				this.VScale *= FlagSettings.ScaleFactorForSteam;
				this.VScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
			}
			else
			{
				VScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(VScale, true, true, true);
			}
			if (IsForRadar)
			{
				VScale *= 0.6666667f;
			}
		}

	}
}
