/*
 * Runs a two-page rating survey: the first button press chooses between rating the game and
 * emailing feedback, and the second press ends the survey. Each frame UpdateSurveyManager advances
 * the parts and returns true once the survey is done, after marking the HasRatedGame tutorial
 * complete. Button input and button drawing are enabled only while the heading's alpha is exactly
 * 1.
 */
using DesertIslandFishing.Aquarium.Environment.FishTanks;
using SEngine;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy;
using Microsoft.Xna.Framework;
using SEngine.Localization;
using DesertIslandFishing.Tutorials;
using SEngine.Rendering;

namespace DesertIslandFishing.Survey
{
	class SurveyManager
	{
		SurveyBG surveybg;
		SurveyHeading heading;
		BuyDes buydesc;
		rateButtons ratebutton;
		Vector2 BuyDPos;

		/// <summary>
		/// 0 for the choice page, 1 for the follow-up page; it never goes past 1 because the second
		/// press returns.
		/// </summary>
		int Page;
		bool IsRatingGameNotEmailing;
		public SurveyManager ()
		{
			Page = 0;
			surveybg = new SurveyBG ();
			heading = new SurveyHeading ();
			buydesc = new BuyDes (Localization.GetText (2109), false);
			ratebutton = new rateButtons ();

			SetPositionsOnRotate ();
		}
		public bool UpdateSurveyManager(float DeltaTime,Player player)
		{
			surveybg.UpdateSurveyBG (DeltaTime);
			heading.UpdateSurveyHeading (DeltaTime);

			bool push1, push2;
			ratebutton.UpdaterateButtons (player, out push1, out push2,heading.fAlpha == 1f);

			if ((push1 || push2)) 
			{
				
				if (Page == 0) {
					IsRatingGameNotEmailing = push1;
					Page++;
					ratebutton.SetUpPage2 (push1, push2);

					if (IsRatingGameNotEmailing) {
						buydesc = new BuyDes (Localization.GetText (2118), false);
					} else {
						buydesc = new BuyDes (Localization.GetText (2119), false);
					}


					// The new description needs its position set, so every part is repositioned.
					SetPositionsOnRotate ();
					heading.SetAlpha (false, 0.5f);
				} else 
				{
					if (IsRatingGameNotEmailing) 
					{
						if (push1) 
						{
							AppStoreLinker.OpenAppStore (ExternalLinks.UserReviewLink);
						}
						// Reached on either button, so declining with the second button still
						// marks the survey complete.
						player.stats.SetTutorialComplete (TutorialType.HasRatedGame);
						return true;
					} else 
					{
						if (push1) {
							Email_Sender.SendEmail (Localization.GetText (2115), Localization.GetText (2120), "support@gamestudio.example", Game1.refMainActivity);
						}
						player.stats.SetTutorialComplete (TutorialType.HasRatedGame);
						return true;
					}

				}

			}
			return false;
		}
		public void DrawSurveyManager()
		{
			surveybg.DrawSurveyBG ();
			heading.DrawSurveyHeading ();

			buydesc.DrawBuyDes (BuyDPos, heading.fAlpha);

			ratebutton.DrawrateButtons (heading.fAlpha == 1f);

		}
		public void SetPositionsOnRotate()
		{
			surveybg.SetPositionsonRotate ();
			heading.SetPositionsOnRotate ();
			// Depends on heading.vLocation, so the heading must be positioned first; X is then
			// zeroed.
			BuyDPos = heading.vLocation + new Vector2 (0, OrientationMath.GetVerticalBetweenObjects (100f));

			BuyDPos.X = 0f;
			buydesc.SetPositionsOnRotate ();

			ratebutton.SetPositionsOnRotate ();
		}
	}
}
