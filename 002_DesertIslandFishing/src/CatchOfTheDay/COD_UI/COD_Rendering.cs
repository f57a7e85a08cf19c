/*
 * Builds, updates and draws the previous day's Catch of the Day results page: a results heading,
 * the player's rank, a claim-rewards button, a top-five table, a one-row table for the player's
 * team, and a friends table. The constructor first decides whether there is a yesterday's event to
 * show. If there is not, every later call hands off to a NoEventYesterdayManager. If there is, it
 * refreshes the yesterday fields in COD_Status, builds the widgets from them, and works out
 * whether a reward can be claimed. The update step pays out coins and tickets once on a claim. The
 * draw step slides the whole page sideways by PageLerpers.previousdaylerper. ScreenBasics pairs
 * the shared device page handler with the background drawing.
 */
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.Overlays;
using DesertIslandFishing.TackleBox.ProductPage;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using SEngine.Text;
using System.Linq;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI
{
    /// <summary>
    /// When DidEnterYesterday is false, only goBackButton and noeverntyesterday are created, and
    /// the other object fields stay null.
    /// </summary>
    class COD_PreviousDayManager
    {
        #region Objects
        COD_Para ContestResults;

        GeneralUI.DeviceInformation.SimpleParagraphManager RankText;
        LongButton claimrewards;

        Vector2 RankTextPos;
        #endregion



        #region Tables
        /// <summary>
        /// Static, so all instances share this top-five table; each call to CreateYesterdaysTables
        /// replaces it.
        /// </summary>
        static Spring.UI.Containers.DisplayContainer Table_YesterdaysBest;
        Vector2 TablePos;

        Vector2 anotherTablePos;
        #endregion

        GeneralUI.GameHUD.IconButton button;
        GameObject fakeicon;

        AmaBackButton goBackButton;

        /// <summary>
        /// Static but assigned in the constructor, so the table drawn belongs to whichever instance
        /// was constructed last.
        /// </summary>
        static COD_FriendsTable friendTable;

        static Spring.UI.Containers.DisplayContainer anotherTable;


        public COD_PreviousDayManager(Player player)
        {
            this.goBackButton = new AmaBackButton();
            
            // Any of these three conditions routes the page to the no-event view. Update, Draw and
            // SetPositionsOnRotate each return early on DidEnterYesterday false before touching
            // the null fields.
            if (player.livestats.YesterdaysEvent_ConstructedFromSocialManager == null
                || !player.livestats.YesterdaysEvent_ConstructedFromSocialManager.HasEvent
                || !Spring.Comms.SpringCommManager.Singleton.IsSessionConnected)
            {
                this.DidEnterYesterday = false;
                this.noeverntyesterday = new COD_UI.NoEventYesterday.NoEventYesterdayManager();
                return;
            }
            this.DidEnterYesterday = true;

            note = new COD_Para(SEngine.Localization.Localization.GetText(1899));

            // Must run before the friends table, rank text and tables are built, because they read
            // teamYesterday, rankYesterday and top5yesterday from COD_Status.
            COD_Status.UpdateYesterdaysLeaderboards(player);

            friendTable = new COD_FriendsTable(COD_Status.teamYesterday);

            button = new GeneralUI.GameHUD.IconButton(GeneralUI.GameHUD.IconButtonType.CODIcon, GeneralUI.GameHUD.OriginDirection.None, player, true);
            this.fakeicon = new GameObject();
            // The icon rectangle is taken from the fish at index COD_Status.CODid_old.
            this.fakeicon.DrawRect = player.fishdata.fish[COD_Status.CODid_old].IconRect;

            ContestResults = new COD_Para(SEngine.Localization.Localization.GetText(1900));
            RankText = new GeneralUI.DeviceInformation.SimpleParagraphManager(SEngine.Localization.Localization.GetText(1903) + COD_Status.rankYesterday.ToString());
            this.claimrewards = LongButton.LongClaimRewards(SEngine.Localization.Localization.GetText(1904));


            // The user's own record of yesterday's event, looked up by UID, is used to see whether
            // the reward was already claimed.
            BrasaVel.User.U_Events.UserEvent yesterydaysuserevent = player.socialmanager.GetUser().userEvents.GetEventByUID(player.livestats.YesterdaysEvent_ConstructedFromSocialManager.UID);

            // HasClaimToMake ends up true only when noRewardToClaim is false, the event exists,
            // the session is connected, the user event is found and not yet claimed, and
            // yesterdaysentry is set. In every other case the button is grayed.
            this.HasClaimToMake = false;
            if(COD_Status.noRewardToClaim || !player.livestats.YesterdaysEvent_ConstructedFromSocialManager.HasEvent || !Spring.Comms.SpringCommManager.Singleton.IsSessionConnected)
            {
                this.claimrewards.SetGray();
            }
            else if (yesterydaysuserevent == null || yesterydaysuserevent.HasBeenClaimed)
            {
                this.claimrewards.SetGray();
            }
            else
            {
                if(player.livestats.yesterdaysentry == null)
                {
                    this.claimrewards.SetGray();
                }
                else
                {
                    this.HasClaimToMake = true;
                }
            }
            // The tables are built before SetPositionsOnRotate, which positions them.
            CreateYesterdaysTables();
            this.SetPositionsOnRotate(player);
        }

        /// <summary>
        /// Rebuilds both static tables with three columns of relative widths 17, 63 and 20 (rank,
        /// name, score). anotherTable gets one row for the player's team, and Table_YesterdaysBest
        /// gets five rows. Being static, it can run without an instance, as RecreateTables does.
        /// </summary>
        public static void CreateYesterdaysTables()
        {
            var colours = new Spring.UI.Colour.TableColourData(new Vector3(0, 0, 0), new Vector3(0, 0, 0), Vector3.One, Vector3.One, 1, 0, false, true);
            COD_PreviousDayManager.Table_YesterdaysBest = new Spring.UI.Containers.DisplayContainer(875, colours, new Vector2(0, GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace), new Vector2(1024, 768 - GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace), true);
            COD_PreviousDayManager.Table_YesterdaysBest.AddColoumn(17, false);
            COD_PreviousDayManager.Table_YesterdaysBest.AddColoumn(63, false);
            COD_PreviousDayManager.Table_YesterdaysBest.AddColoumn(20, false);

            // Identical to colours except for the first colour vector, so the team row renders
            // differently from the top-five rows.
            var colours2 = new Spring.UI.Colour.TableColourData(new Vector3(.2f, .4f, .2f), new Vector3(0, 0, 0), Vector3.One, Vector3.One, 1, 0, false, true);
            COD_PreviousDayManager.anotherTable = new Spring.UI.Containers.DisplayContainer(875, colours2, new Vector2(0, GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace), new Vector2(1024, 768 - GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace), true);
            COD_PreviousDayManager.anotherTable.AddColoumn(17, false);
            COD_PreviousDayManager.anotherTable.AddColoumn(63, false);
            COD_PreviousDayManager.anotherTable.AddColoumn(20, false);
            var cellinfo = new System.Collections.Generic.List<Spring.UI.Cell.CellInfo>();
            // A rank of 0 is shown as dashes around alpha-cycling text 1523. Otherwise, for
            // example with rank 3, the row reads "3", teamName, Yesterdaysteamscore.
            if (COD_Status.rankYesterday == 0)
            {
                cellinfo.Add(new Spring.UI.Cell.CellInfo("-", Spring.UI.Cell.TextJustification.Left));
                cellinfo.Add(new Spring.UI.Cell.CellInfo(SEngine.Localization.Localization.GetText(1523) ?? "", Spring.UI.Cell.TextJustification.Centre));
                cellinfo.Last().WillAlphaCycle = true;
                cellinfo.Add(new Spring.UI.Cell.CellInfo("-", Spring.UI.Cell.TextJustification.Centre));
            }
            else
            {
                cellinfo.Add(new Spring.UI.Cell.CellInfo(COD_Status.rankYesterday.ToString() ?? "", Spring.UI.Cell.TextJustification.Left));
                cellinfo.Add(new Spring.UI.Cell.CellInfo(COD_Status.teamName ?? "", Spring.UI.Cell.TextJustification.Centre));
                cellinfo.Add(new Spring.UI.Cell.CellInfo(COD_Status.Yesterdaysteamscore.ToString() ?? "", Spring.UI.Cell.TextJustification.Centre));
            }
            COD_PreviousDayManager.anotherTable.AddRow_callAFterSettingUpColumns(cellinfo, "anothertable", false, Game1.WHitePixelRect);

            // Reads indexes 0 to 4 of top5yesterday, so it needs at least five entries. Rows get
            // keys "codtable0" to "codtable4" and rank labels 1 to 5.
            for (int i = 0; i < 5; i++)
            {
                var cellinfo3 = new System.Collections.Generic.List<Spring.UI.Cell.CellInfo>();
                cellinfo3.Add(new Spring.UI.Cell.CellInfo((i + 1).ToString() ?? "", Spring.UI.Cell.TextJustification.Left));
                cellinfo3.Add(new Spring.UI.Cell.CellInfo(COD_Status.top5yesterday[i].name ?? "", Spring.UI.Cell.TextJustification.Centre));
                cellinfo3.Add(new Spring.UI.Cell.CellInfo(COD_Status.top5yesterday[i].score.ToString() ?? "", Spring.UI.Cell.TextJustification.Centre));
                COD_PreviousDayManager.Table_YesterdaysBest.AddRow_callAFterSettingUpColumns(cellinfo3, "codtable" + i.ToString(), false, Game1.WHitePixelRect);
            }
        }

        public void RecreateTables()
        {
            COD_PreviousDayManager.CreateYesterdaysTables();
        }
        public void UpdateCOD_PreviousDayManager(Player player, float DeltaTime, out bool gotodetail, out bool goBack, GeneralUI.DeviceStuff.BaseDevicePageHandler devicehandler)
        {
            // ExtraOffset.X is refreshed every frame from LeftSpace; Draw adds it twice to the
            // table positions.
            this.ExtraOffset.X = GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace;
            gotodetail = false;
            // The back button is updated before the no-event check so the player can leave either
            // view. gotodetail is only ever set to false here.
            goBack = goBackButton.UpdateAmaBackButton(player, devicehandler.Offset);
            if(!this.DidEnterYesterday)
            {
                this.noeverntyesterday.UpdateNoEventYesterdayManager();
                return;
            }

            // claimrewards.Update is evaluated first, so the button updates every frame whatever
            // HasClaimToMake is. The payout runs only while HasClaimToMake is true, and clearing
            // it just below makes it run once.
            if (this.claimrewards.Update(player, DeltaTime, devicehandler.Offset) && this.HasClaimToMake)
            {
                // Setting noRewardToClaim makes the constructor gray the button if the page is
                // rebuilt later.
                COD_Status.noRewardToClaim = true;
                this.HasClaimToMake = false;

                BrasaVel.User.U_Events.UserEvent yesterydaysuserevent = player.socialmanager.GetUser().userEvents.GetEventByUID(player.livestats.YesterdaysEvent_ConstructedFromSocialManager.UID);
                yesterydaysuserevent.HasBeenClaimed = true;

                // Both the gold and the ticket amounts come from the player's methods, keyed on
                // yesterday's rank.
                player.inventory.GiveCoins(player.GetwinnersIslandGold(player.livestats.yesterdaysentry.Rank));
                player.inventory.GiveWnIslndTckt(player.GetwinnersIslandTkys(player.livestats.yesterdaysentry.Rank));

                var numgold = player.GetwinnersIslandGold(player.livestats.yesterdaysentry.Rank);
                var textnow = "";
                // The coins line appears only for a positive amount. With numgold 0, the text
                // starts with the ticket count.
                if (numgold > 0)
                {
                    textnow = textnow + numgold + " Coins Earned.~~";
                }
                textnow = textnow + player.GetwinnersIslandTkys(player.livestats.yesterdaysentry.Rank) + "~~";
                textnow += "Enter winnders island once for every 50 tickets collected!~~Winners Island holds special items unavailable elsewhere";
                OverlayManager.AcivateOverlay(textnow);


                // Refreshes the cached ticket count in COD_Status after the grant.
                COD_Status.numtickets = player.inventory.GetWinnersIslandTickets(true);

                claimrewards.SetGray();
                player.socialmanager.GetUser().userEvents.GetEventByUID(player.livestats.YesterdaysEvent_ConstructedFromSocialManager.UID).HasBeenClaimed = true;
                yesterydaysuserevent.HasBeenClaimed = true;
                // Saves the player after the claimed flag and the rewards are applied.
                player.SaveThisPlayer();
            }

            friendTable.Update(player, devicehandler, DeltaTime);
        }


        /// <summary>
        /// Horizontal slide distance for the page: at lerp value 1 the page sits a full 1024 units
        /// to the left, and at 0 it is in place.
        /// </summary>
        public static float SideOffset = -1024f;

        public void DrawCOD_PreviousDayManager(GeneralUI.DeviceStuff.BaseDevicePageHandler devicehandler)
        {
            var drawingposition = new Vector2(devicehandler.Offset.X, devicehandler.Offset.Y);
            // Example: a lerper value of 0.5 shifts everything drawn here by -512 in X.
            drawingposition.X += TodaysEvent.PageLerpers.previousdaylerper.Value * SideOffset;
            goBackButton.DrawAmaBackButton(drawingposition);
                
            if(!this.DidEnterYesterday)
            {
                this.noeverntyesterday.DrawNoEventYesterdayManager(drawingposition);
                return;
            }
            this.claimrewards.Draw(drawingposition);
            this.ContestResults.DrawLeft(drawingposition + this.ContestResults.pos);
            this.RankText.DrawSimpleParagraphManager(drawingposition + RankTextPos);
            this.note.DrawCenter(this.note.pos + drawingposition);

            // Only the tables and friends table get the doubled ExtraOffset, that is 2 × LeftSpace
            // in X, since ExtraOffset.Y stays zero in this class. The text and button above use
            // the undoubled position.
            drawingposition += this.ExtraOffset*2;
            Table_YesterdaysBest.DrawDisplayContainer(drawingposition + this.TablePos, GeneralUI.DeviceStuff.MobileDeviceFrame.BottomOfViewableSpace,
                AssetContainer.SpriteSheet, AssetContainer.springFont, AssetContainer.pointspritebatch);

            COD_PreviousDayManager.anotherTable.DrawDisplayContainer(drawingposition + this.anotherTablePos, GeneralUI.DeviceStuff.MobileDeviceFrame.BottomOfViewableSpace,
                AssetContainer.SpriteSheet, AssetContainer.springFont, AssetContainer.pointspritebatch);


            // The friends table sits at X = 256 − 1.5 × LeftSpace relative to the shifted draw
            // position.
            friendTable.Draw(drawingposition +
                new Vector2(1024 / 4 - GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace * 1.5f, 0));

        }

        COD_Para note;

        Vector2 ExtraOffset;

        bool DidEnterYesterday;

        COD_UI.NoEventYesterday.NoEventYesterdayManager noeverntyesterday;

        bool HasClaimToMake;

        /// <summary>
        /// Positions use a 1024-wide layout space. Order matters here: RankTextPos is read from
        /// claimrewards.position before that X is pulled left by 36 × scale. So the rank text stays
        /// anchored at X 755 while the button moves.
        /// </summary>
        public void SetPositionsOnRotate(Player player)
        {


            goBackButton.SetPositionsOnRotate(GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + 105 - 25 * Sengine.ScreenRationReductionMultiplier.Y);
            if (!this.DidEnterYesterday)
            {
                this.noeverntyesterday.SetPositionsOnRotate();
                return;
            }
            ContestResults.SetPositionsOnRotate();
            ContestResults.SetScale(OrientationMath.GetScaleToMatchRotation(5));
            this.ContestResults.pos = new Vector2(160, 122);
            claimrewards.SetPositionsOnRotate();
            claimrewards.position = new Vector2(755, 250);

            RankText.SetPositionsOnRotate();
            RankTextPos = this.claimrewards.position + new Vector2(0, -25);

            this.claimrewards.position.X -= 36 * OrientationMath.GetScaleToMatchRotation(2);

            this.button.vLocation = new Vector2(280, 160);
            button.SetPositionsOnRotate();
            // Copied after the button's own rotate step so the icon follows any location change
            // that step makes.
            fakeicon.vLocation = button.vLocation;
            fakeicon.SetDrawOriginToCentre();
            fakeicon.scale = OrientationMath.GetScaleToMatchRotation(3);

            this.TablePos = new Vector2(0, 365);

            COD_PreviousDayManager.Table_YesterdaysBest.SetPositionsOnRotate();

            COD_PreviousDayManager.anotherTable.SetPositionsOnRotate();
            // The team row sits 195 below the top-five table, at Y 560.
            this.anotherTablePos = this.TablePos + new Vector2(0, 195);


            friendTable.position = new Vector2(-200, 200);
            friendTable.SetPositionsOnRotate();

            this.note.SetPositionsOnRotate();
            this.note.pos = new Vector2(500, 635);
            this.note.SetScale(OrientationMath.GetScaleToMatchRotation(2.5f));
        }
    }

    ///<summary>renders the stuff that needs to be the same everwhere</summary>
    class ScreenBasics
    {
        BGroundPix Bg;
        public GeneralUI.DeviceStuff.BaseDevicePageHandler devicehandler;
        public ScreenBasics()
        {
            this.devicehandler = new GeneralUI.DeviceStuff.BaseDevicePageHandler(false);

            this.Bg = new BGroundPix();
        }

        /// <summary>
        /// Forces the shared page handler's slide off.
        /// </summary>
        public void ForceExit()
        {
            this.devicehandler.ForceLerpOff();
        }

        public void UpdateScreenBasics(float DeltaTime, Player player)
        {
            bool gotoitem;
            // The handler's gotoitem output is discarded.
            this.devicehandler.UpdateBaseDevicePageHandler(DeltaTime, player, out gotoitem);
        }
        public void DrawScreenBasics()
        {
            // The background follows the page handler's current offset.
            this.Bg.DrawBGroundPix(this.devicehandler.Offset);
        }
        public void SetPositionsOnRotate()
        {
            this.Bg.SetPositiinsOnRotate();
        }
    }
}
