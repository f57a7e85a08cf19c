/*
 * Pairs a closed heading with a pop-up overlay for choosing one of several headings. While closed,
 * a tap on the heading opens the overlay. While open, the overlay receives the input and may
 * change LocallySelectedIndex through ref, and all player input is then cleared so nothing
 * underneath reacts. The return value passes on the overlay's exit request.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.MultiBox.MBoxOverlay;

namespace DesertIslandFishing.GeneralUI.MultiBox
{
	class MultiBoxManager
	{
		Multibox_Heading multiboxheading;

		public int LocallySelectedIndex;

		bool IsDiaplyingPopUp;

		MultiBoxOverlay multiboxoverlaymanager;


		public MultiBoxManager(Multibox_Heading _multiboxheading, int SelectedIndex)
		{
			multiboxheading = _multiboxheading;
			LocallySelectedIndex = SelectedIndex;
			IsDiaplyingPopUp = false;

			multiboxoverlaymanager = new MultiBoxOverlay();
		}

		public void SetBGColour(Vector3 NewColour, Vector3 BorderColour)
		{
			multiboxheading.SetBGColour(NewColour, BorderColour);
		}

		public bool UpdateMultiBoxManager(Vector2 Location, float DeltaTime, Player player, int SelectedIndex)
		{
			bool AppWantedExit = false;

			// The caller's index overwrites the local one every frame, before the overlay may
			// change it.
			LocallySelectedIndex = SelectedIndex;

			if (IsDiaplyingPopUp)
			{
				bool OverlayWantsExit;
				AppWantedExit = multiboxoverlaymanager.UpdateMultiBoxOverlay(Location, ref LocallySelectedIndex, player, out OverlayWantsExit, DeltaTime);

				if (AppWantedExit)
				{
					// The overlay is reactivated with the index it just chose, so it stays open
					// and rebuilt for the new selection.
					ActivateOverlay(LocallySelectedIndex);
				}
				player.ClearAllInput();
				if (OverlayWantsExit)
				{
					IsDiaplyingPopUp = false;
				}
			}
			else
			{
				if (multiboxheading.UpdateMultibox_Heading(SelectedIndex, Location, player))
				{
					ActivateOverlay(SelectedIndex);
				}

			}

			//true is return if it wants to end because thats the reverse
			return AppWantedExit;
		}

		void ActivateOverlay(int SelectedIndex)
		{
			IsDiaplyingPopUp = true;
			multiboxoverlaymanager.Activate(LocallySelectedIndex, multiboxheading.multiheadings, multiboxheading.MainColour, SelectedIndex);
			// Repositioning on activation makes the overlay lay out for the current orientation.
			SetPositionsOnRotate();
		}

		public void DrawMultiBoxManager(Vector2 Location)
		{
			multiboxheading.DrawMultibox_Heading(LocallySelectedIndex, Location);

			if (IsDiaplyingPopUp)
			{
				multiboxoverlaymanager.DrawUpdateMultiBoxOverlay(Location, LocallySelectedIndex);
			}
		}

		public void SetPositionsOnRotate()
		{
			multiboxheading.SetPositionsOnRotate();

			if (multiboxoverlaymanager != null)
			{
				multiboxoverlaymanager.SetPositionsOnRotate();
			}
		}
	}
}
