/*
 * Shows a black, wrapped paragraph telling the player to sign in before using a party screen. The
 * constructor picks the text from the screen state, replaces it with a wait-for-server message
 * when the server is not connected, and then lays it out. SetPositionsOnRotate rebuilds the
 * paragraph from MasterText, so it must run after that text is set.
 */
using SEngine;
using SEngine.Text;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.PalmPilot.Friends.DisplayName
{
	class NotSignedInMesage	
	{
		public ParagraphTeletext paragraph;
		private string MasterText;

		private Vector2 Position;

		public NotSignedInMesage(PartyScreenState partysceenstate, bool ServerNotConnected)
		{
			string webSite = "WINDOWS";

			webSite = "GOOGLE PLAY SERVICES";



			if (partysceenstate == PartyScreenState.SwitchDisplayName)
			{
				MasterText = "YOU NEED TO SIGN IN TO FACEBOOK OR "+ webSite + " TO SET YOUR DISPLAY NAME";
			}
			else
                if (partysceenstate == PartyScreenState.AddFriendPickSource || partysceenstate == PartyScreenState.ShowingParty ||
                partysceenstate == PartyScreenState.AddingFriends || partysceenstate == default(PartyScreenState))
            {
                MasterText = "YOU NEED TO SIGN IN TO FACEBOOK OR " + webSite + " TO ADD FRIENDS";
            }			
			else
                if (partysceenstate == PartyScreenState.ShowingParty)
            {
                MasterText = "YOU NEED TO SIGN IN TO FACEBOOK OR " + webSite + " TO JOIN A FISHING CLUB";
            }
		 else
				if (partysceenstate == DesertIslandFishing.PalmPilot.Friends.PartyScreenState.FishingClub)
            {
                MasterText = "YOU NEED TO SIGN IN TO FACEBOOK OR " + webSite + " TO JOIN A FISHING CLUB";
            }
			else
				if (partysceenstate == DesertIslandFishing.PalmPilot.Friends.PartyScreenState.ShowingFriendCode)
			{
				MasterText = "YOU NEED TO SIGN IN TO FACEBOOK OR " + webSite + " TO USE FRIEND CODES";
			}
            // Checked last so it overrides any sign-in text chosen above.
            if (ServerNotConnected)
            {
                MasterText = "WAITING FOR SERVER CONNECTION, PLEASE TRY AGAIN";
            }

			SetPositionsOnRotate();
		}
		public void UpdateNotSignedInMesage()
		{

		}
		public void DrawNotSignedInMesage(Vector2 Offset)
		{
			paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch, Offset + Position, true);
		}
		public void SetPositionsOnRotate()
		{
			paragraph = new ParagraphTeletext(false);
			float tmss = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(4, false);
			// Width comes from the scale before the landscape adjustment: for example, a scale of
			// 2 gives 3 / 2 = 1.5 and a width of 315. Portrait uses 140 times the reduction
			// multiplier instead.
			float Scal = ((float)3 / tmss);
			float MaxWidth = (210) * Scal;
			if (!Orientation.IsLandscape)
			{
				MaxWidth = 140 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
			}
			else
			{
				tmss *= FlagSettings.ScaleFactorForSteam;
			}
			paragraph.SetUpParagraph(AssetContainer.springFont, MasterText, MaxWidth, tmss, TextSettings.LineHeightMultiplier);

			paragraph.AutoCompleteParagraph();

			Position.Y = 0;
			// Centred at x 512 and placed at y 50 (300 minus half of 500), relative to the draw
			// offset.
			Position = new Vector2(512, 300 - (500 / 2));

			paragraph.linemaker.SetAllColours(0,0,0);
		}
	}
}
