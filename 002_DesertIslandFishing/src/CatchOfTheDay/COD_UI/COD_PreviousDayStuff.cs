/*
 * Builds and runs the previous day's results page: a title, a rank line, a claim-rewards button, a
 * top-five table, a single team row, the friends table, a note and a back button. The constructor
 * fills all of these from COD_Status. Update reports back taps, pays out a one-time claim of three
 * tickets and passes touches on to the friends table. Draw slides the page by lerper.Value times
 * SideOffset. SetPositionsOnRotate lays out every element and must run before drawing, since the
 * rank paragraph is only built there.
 */
using DesertIslandFishing;
using DesertIslandFishing.CatchOfTheDay.COD_UI;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.PalmPilot.FreindDisplayManager;
using DesertIslandFishing.PalmPilot.Shop.DealIcons;
using DesertIslandFishing.TackleBox.ProductPage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using SEngine.Text;
using System;
using System.Collections.Generic;
using TextJustification = Spring.UI.Cell.TextJustification;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI {
    class COD_PreviousDayStuff {
        public LerpHandler_Float lerper;
        /// <summary>
        /// Negative, so when lerper.Value is 1 this page sits 1500 units to the left, the opposite
        /// side from the entry page.
        /// </summary>
        public float SideOffset = -1500;
        COD_Para ContestResults;
        DesertIslandFishing.GeneralUI.DeviceInformation.SimpleParagraphManager RankText;
        DesertIslandFishing.TackleBox.ProductPage.LongButton claimrewards;
        Vector2 RankTextPos;

        DisplayContainer Table;
        Vector2 TablePos;

        IconButton button;
        GameObject fakeicon;

        AmaBackButton goBackButton;

        COD_FriendsTable friendTable;
        DisplayContainer anotherTable;
        Vector2 anotherTablePos;

        COD_Para note;



        public COD_PreviousDayStuff(Player player) {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 1, 3, false);          //Starts and ends on side
            // When CODInfoManager.showprevday is set, the lerp is replaced by a 0-to-0 lerp, so
            // the page opens in place.
            if (CODInfoManager.showprevday) lerper.SetLerp(true, 0, 0, 3, false);

            note = new COD_Para(Localization.GetText(1899).ToUpper());

            // The team from yesterday must hold at least one person, because the friends table
            // reads the first entry when it refreshes.
            friendTable = new COD_FriendsTable(COD_Status.teamYesterday);


            button = new IconButton(IconButtonType.CODIcon, OriginDirection.None, player, true);
            fakeicon = new GameObject();
            // The icon rectangle comes from the player's fish data, looked up by yesterday's fish
            // id.
            fakeicon.DrawRect = player.fishdata.fish[COD_Status.CODid_old].IconRect;

            ContestResults = new COD_Para(Localization.GetText(1900));
            // The rank number is appended directly after the localized label.
            RankText = new DesertIslandFishing.GeneralUI.DeviceInformation.SimpleParagraphManager(Localization.GetText(1903) + COD_Status.rankYesterday);


            claimrewards = LongButton.LongClaimRewards(Localization.GetText(1904));
            // Grey when there is nothing to claim; the same flag makes Update ignore taps.
            if (COD_Status.noRewardToClaim) claimrewards.SetGray();


            goBackButton = new AmaBackButton();

            

            var tablecolors = new TableColourData(new Vector3(0, 00, 00),
    new Vector3(0, 0, 0), Vector3.One, Vector3.One, 1, 0, false, true);
            // The top-five table is 875 wide, with columns of 17, 63 and 20 for rank, name and
            // score.
            Table = new DisplayContainer(875, tablecolors);
            Table.AddColoumn(17f, false);
            Table.AddColoumn(63f, false);
            Table.AddColoumn(20f, false);

            // The team table has the same layout as the top-five table and differs only in its
            // first colour.
            tablecolors = new TableColourData(new Vector3(0.2f, 0.4f, 0.2f),
    new Vector3(0, 0, 0), Vector3.One, Vector3.One, 1, 0, false, true);
            anotherTable = new DisplayContainer(875, tablecolors);
            anotherTable.AddColoumn(17f, false);
            anotherTable.AddColoumn(63f, false);
            anotherTable.AddColoumn(20f, false);

            var row = new List<CellInfo>();
            // The one team row shows yesterday's rank, the team name (empty text if the name is
            // null) and the friends table's summed teamscore.
            row.Add(new CellInfo("" + COD_Status.rankYesterday, TextJustification.Centre));
            row.Add(new CellInfo("" + (COD_Status.teamName ?? ""), TextJustification.Left));
            row.Add(new CellInfo("" + friendTable.teamscore, TextJustification.Left));
            anotherTable.AddRow_callAFterSettingUpColumns(row, "anothertable", false, Game1.WHitePixelRect);


            // COD_Status.top5yesterday must hold at least five entries. Ranks shown are i + 1, so
            // 1 to 5, and a null name shows as empty text.
            for(int i = 0; i < 5; ++i) {
                row = new List<CellInfo>();
                row.Add(new CellInfo("" + (i + 1), TextJustification.Centre));
                row.Add(new CellInfo(COD_Status.top5yesterday[i].name ?? "", TextJustification.Left));
                row.Add(new CellInfo("" + COD_Status.top5yesterday[i].score, TextJustification.Left));
                Table.AddRow_callAFterSettingUpColumns(row, "codtable" + i, false, Game1.WHitePixelRect);
            }

        }


        /// <summary>
        /// gotodetail is set to false and never changed here, so callers always get false.
        /// </summary>
        public void Update(Player player, float DeltaTime, out bool gotodetail, out bool goBack, BaseDevicePageHandler devicehandler) {
            gotodetail = false;
           
            goBack = goBackButton.UpdateAmaBackButton(player, devicehandler.Offset);

            if(claimrewards.Update(player, DeltaTime, devicehandler.Offset)) {
                // Only the first tap pays out: the flag is set, the button turns grey and three
                // tickets are added, and later taps find the flag already set.
                if(!COD_Status.noRewardToClaim) {
                    COD_Status.noRewardToClaim = true;
                    claimrewards.SetGray();

                    COD_Status.numtickets += 3;
                }
            }

            // The friends table may itself force the device page off when a placeholder row is
            // touched.
            friendTable.Update(player, devicehandler, DeltaTime);

        }

        public void Draw(BaseDevicePageHandler devicehandler) {
            var offset = new Vector2(devicehandler.Offset.X, devicehandler.Offset.Y);
            offset.X += lerper.Value * SideOffset;

            // The friends table is drawn last, so it lands on top of the other tables and texts.
            Table.DrawDisplayContainer(offset + TablePos, MobileDeviceFrame.BottomOfViewableSpace);
            ContestResults.DrawLeft(offset + ContestResults.pos);
            RankText.DrawSimpleParagraphManager(offset + RankTextPos);
            claimrewards.Draw(offset);

            anotherTable.DrawDisplayContainer(offset + anotherTablePos, MobileDeviceFrame.BottomOfViewableSpace);

            note.DrawCenter(note.pos + offset);

            goBackButton.DrawAmaBackButton(offset);

            friendTable.Draw(offset);

        }

        public void SetPositionsOnRotate(Player player) {
            //Get positions
            ContestResults.SetPositionsOnRotate();
            ContestResults.SetScale(OrientationMath.GetScaleToMatchRotation(5, false));
            ContestResults.pos = new Vector2(160, 122);

            claimrewards.SetPositionsOnRotate();
            claimrewards.position = new Vector2(755, 250);

            RankText.SetPositionsOnRotate();
            // The rank line takes its spot before the button's x is shifted, so it stays at (755,
            // 225) while the button moves left by 36 times the rotation scale for 2.
            RankTextPos = claimrewards.position + new Vector2(0, -25);
            claimrewards.position.X -= 36 * OrientationMath.GetScaleToMatchRotation(2f, false);

            button.vLocation = new Vector2(280, 160);
            button.SetPositionsOnRotate();
            fakeicon.vLocation = button.vLocation;
            fakeicon.SetDrawOriginToCentre();
            fakeicon.scale = OrientationMath.GetScaleToMatchRotation(3, false);


            // The top-five table sits at y 365 and the team table 195 below it, at y 560.
            TablePos = new Vector2(0, 365);
            Table.SetPositionsOnRotate();


            anotherTable.SetPositionsOnRotate();
            anotherTablePos = TablePos + new Vector2(0, 195);

            goBackButton.SetPositionsOnRotate(MobileDeviceFrame.TopSpace + 105 - 25 * Sengine.ScreenRationReductionMultiplier.Y);


            // position is set before the friends table lays itself out, because that layout works
            // out the total line from position.
            friendTable.position = new Vector2(-200, 200);
            friendTable.SetPositionsOnRotate();


            note.SetPositionsOnRotate();
            note.pos = new Vector2(500, 635);
            note.SetScale(OrientationMath.GetScaleToMatchRotation(2.5f, false));
        }
    }
}
