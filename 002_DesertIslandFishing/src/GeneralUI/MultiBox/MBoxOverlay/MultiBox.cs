/*
 * Overlay panel built from a coloured background box, an icon bar and a text area, all drawn and
 * hit-tested at the caller's location plus a fixed shift. Activate needs to run before updating or
 * drawing, because those call into mboxText, which only Activate creates. Each frame
 * UpdateMultiBoxOverlay reports an exit through its out parameter and returns true when a new icon
 * is picked. SetPositionsOnRotate sizes the box first and then lets the text decide the final
 * height shared by the icon bar and the box.
 */
using DesertIslandFishing;
using DesertIslandFishing.GeneralUI.MultiBox;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using System.Collections.Generic;

namespace DesertIslandFishing.GeneralUI.MultiBox.MBoxOverlay {
	internal class MultiBoxOverlay {
		private IconBar iconbar;
		private BGBox bgbox;
		/// <summary>
		/// Assigned only in the draw call, so an update before the first draw tests hits without
		/// the shift.
		/// </summary>
		private Vector2 ExtraOffsetForLocation;
		private MBOxTextManager mboxText;

		public MultiBoxOverlay() {
			iconbar = new IconBar();
			bgbox = new BGBox(Vector3.One);
		}

		public void Activate(int CurrentBox, List<MultiHeadingIcon> multiheadingicons, Vector3 MainColour, int SelectedIcon) {
			iconbar.Activate(multiheadingicons);
			bgbox = new BGBox(MainColour);
			// SelectedIcon must be a valid index into multiheadingicons, since the text is built
			// from that entry.
			mboxText = new MBOxTextManager(multiheadingicons[SelectedIcon]);
		}

		public bool UpdateMultiBoxOverlay(Vector2 Location, ref int LocallySelectedIcon, Player player, out bool Exit, float DeltaTime) { // Updated LocallySelectedIndex :: Returns True if its time to scroll the page
			bool ActivateScrolliung = false;
			Exit = bgbox.UpdateBGBox(Location + ExtraOffsetForLocation, player);
			// -1 means no icon was tapped; any other value becomes the new selection and asks the
			// caller to scroll.
			int Icon = iconbar.UpdateIconBar(LocallySelectedIcon, Location + ExtraOffsetForLocation, player);
			if(Icon != -1) {
				LocallySelectedIcon = Icon;
				ActivateScrolliung = true;
			}


			mboxText.UpdateMBOxTextManager(DeltaTime);
			return ActivateScrolliung;
		}

		public void DrawUpdateMultiBoxOverlay(Vector2 Location, int LocallySelectedIndex) {
			ExtraOffsetForLocation = new Vector2(-280, 10);
			bgbox.DrawBGBox(Location + ExtraOffsetForLocation);
			iconbar.DrawIconBar(LocallySelectedIndex, Location + ExtraOffsetForLocation);
			mboxText.DrawMBOxTextManager(Location + ExtraOffsetForLocation);
		}

		public void SetPositionsOnRotate() {
			bgbox.SetPositionsOnRotate();
			// The box width minus the icon bar's ExtraHeight is the space for text; the text
			// reports the height it needs, the icon bar may adjust that value by ref, and the box
			// takes the result.
			iconbar.SetPositionsOnRotate(bgbox.VSCale);
			float NewMBoxHeight = 0;
			// Without text, the box keeps the 300 by 300 size set just above.
			if(mboxText != null) {
				mboxText.SetPositionsOnRotate(bgbox.VSCale.X - iconbar.ExtraHeight, iconbar.ExtraHeight, out NewMBoxHeight);
				iconbar.SetHeight(ref NewMBoxHeight);
				bgbox.SetHeight(NewMBoxHeight);
			}
		}
	}

	internal class BGBox : GameObject {
		public Vector2 VSCale;
		private GameObject DropSHadow;
		public BGBox(Vector3 MainColour) {
			DrawRect = Game1.WHitePixelRect;
			SetAllColours(MainColour);
			DropSHadow = new GameObject();
			DropSHadow.DrawRect = Game1.WHitePixelRect;
			DropSHadow.SetAlpha(ArrowBoxAndArrow.DropShadowAlpha);
			DropSHadow.SetAllColours(0, 0, 0);
		}

		public bool UpdateBGBox(Vector2 Position, Player player) {
			bool exit = false;
			// Back input counts first; otherwise a tap that lands outside the box area is treated
			// as a request to exit.
			if(player.inputmap.BackTapped) {
				exit = true;
			} else if(player.player.touchinput.MultiTouchTapArray[0].X > 0) {
				exit = !MathStuff.CheckPointCollision(true, Position + (VSCale * 0.5f), 1f, VSCale.X, VSCale.Y, player.player.touchinput.MultiTouchTapArray[0]);
			}
			return exit;
		}

		public void DrawBGBox(Vector2 Location) {
			// The shadow is drawn twice, at plus and minus the shared DropShadowOffset from
			// ArrowBoxAndArrow, so it shows on both sides; with a zero offset both copies sit
			// under the box.
			DropSHadow.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Location + ArrowBoxAndArrow.DropShadowOffset, VSCale);
			DropSHadow.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Location - ArrowBoxAndArrow.DropShadowOffset, VSCale);
			Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Location, VSCale);
		}

		public void SetHeight(float NewHeight) {
			VSCale.Y = NewHeight;
		}

		public void SetPositionsOnRotate() {
			VSCale = new Vector2(300, 300);
		}
	}
}
