/*
 * Runs the Catch of the Day device page. Update steps the main view and then the device page
 * handler. Draw paints back to front: the background at the handler's offset, then the view, then
 * the handler. COD_ViewMain records which sub-view is shown and passes update and draw on to it.
 * On the main page, the summary manager's update returns the view the player picked.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.Journal.Entries;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.CatchOfTheDay.Rendering
{
	class CatchOfTheDayManager
	{
		private BaseDevicePageHandler basedevicemanager;
		private COD_ViewMain mainview;
		private EntryListBackGround background;
		public CatchOfTheDayManager()
		{
			this.basedevicemanager = new BaseDevicePageHandler(false);
			this.mainview = new COD_ViewMain();
			this.background = new EntryListBackGround(MobileDeviceFrame.TopSpace);
		}

		public void UpdateCatchOfTheDayManager(float DeltaTime, Player player)
		{
			this.mainview.UpdateCOD_ViewMain(DeltaTime, player);
			// The handler's out flag is received into v and not used here.
			bool v;
			this.basedevicemanager.UpdateBaseDevicePageHandler(DeltaTime, player, out v);
		}
		public void DrawCatchOfTheDayManager()
		{
			this.background.DrawEntryListBackGround(this.basedevicemanager.Offset);
			this.mainview.DrawCOD_ViewMain();
			this.basedevicemanager.DrawBaseDevicePageHandler();
		}
		public void SetPositionsOnRotate()
		{

		}
	}

    /// <summary>
    /// Sends update and draw to the sub-view named by currentmode, which starts at MainPage.
    /// </summary>
    class COD_ViewMain
    {
		private COD_ViewType currentmode;
		private CODSummary.COD_SummaryManager coddummary;
		private AboutCOD.COD_About about;
		public COD_ViewMain()
		{
			this.currentmode = COD_ViewType.MainPage;
			this.coddummary = new CODSummary.COD_SummaryManager();
		}

		public void UpdateCOD_ViewMain(float DeltaTime, Player player)
		{
			switch (this.currentmode)
			{
				case COD_ViewType.MainPage:
					// The summary's update returns the view the player asked for; None means stay
					// on the main page.
					COD_ViewType L = this.coddummary.UpdateCOD_SummaryManager(DeltaTime, player);
					if (L == COD_ViewType.None)
					{
						//nothing
					}
					else if(L == COD_ViewType.About)
					{
						// A new COD_About is built from the player each time the summary asks for
						// About, and it replaces any earlier one.
						this.about = new AboutCOD.COD_About(player);
					}
					else if(L == COD_ViewType.ViewCurrentLeaderBoard)
					{

					}
					break;
				case COD_ViewType.About:
					// Relies on about having been built by an About request on the main page; the
					// field stays null until then.
					this.about.UpdateCOD_About(DeltaTime, player);
					break;
				case COD_ViewType.ViewCurrentLeaderBoard:
					break;
				case COD_ViewType.ViewYesterdaysLeaderboard:
					break;
			}
		}

		public void DrawCOD_ViewMain()
		{
			switch (this.currentmode)
			{
				case COD_ViewType.MainPage:
					this.coddummary.DrawCOD_SummaryManager();
					break;
				case COD_ViewType.About:
					this.about.DrawCOD_About(Vector2.Zero);
					break;
				case COD_ViewType.ViewCurrentLeaderBoard:
					break;
				case COD_ViewType.ViewYesterdaysLeaderboard:
					break;
			}
		}
	}
}
