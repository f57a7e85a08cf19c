/*
 * Shows a two-column name and score table: the first person in the list takes the first row and
 * three placeholder rows follow. Refresh sums every person's score into teamscore and rebuilds the
 * whole table, so it runs after the list is filled. Update checks which row was touched, and a
 * touch on a placeholder row sends the device to the friends section of the palm pilot. Draw shows
 * the table and a total line built from a localized label and teamscore, at a spot that
 * SetPositionsOnRotate works out from position.
 */
using DesertIslandFishing;
using DesertIslandFishing.CatchOfTheDay.COD_UI;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.PalmPilot.FreindDisplayManager;
using DesertIslandFishing.TackleBox.ProductPage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using SEngine.Text;
using System.Collections.Generic;
using TextJustification = Spring.UI.Cell.TextJustification;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI {
    class COD_FriendsTable {

        public DisplayContainer table;
        /// <summary>
        /// Holds the row indices 1 to 3 of the placeholder rows that respond to a touch.
        /// </summary>
        List<int> rowsAdd;
        public Vector2 position;

        Vector2 totalPos;

        List<COD_Person> persons;//first must be mescore

        public int teamscore;


        public COD_FriendsTable(){
            persons = new List<COD_Person>();
            persons.Add(new COD_Person("DesertIslander", COD_Status.myscore));

            Refresh();
        }
        /// <summary>
        /// this() first builds the default one-person list and refreshes; the list is then replaced
        /// with copies of the given entries and refreshed again. The array needs at least one
        /// entry, because Refresh reads persons[0].
        /// </summary>
        public COD_FriendsTable(COD_Person[] stuff) : this() {
            persons = new List<COD_Person>();
            foreach (var p in stuff) persons.Add(new COD_Person(p.name, p.score));

            Refresh();
        }


        public void Update(Player player, BaseDevicePageHandler devicehandler, float DeltaTime) {
            var leftover = false;
            //we need to process the results of filling out each column
            int row, column;

            // Reports the touched row through row; the column value is not used here.
            table.UpdateDisplayContainer(player, position + devicehandler.Offset, out row, out column);


            //now we need to work out what to do with the row we touched
            foreach (var i in rowsAdd) {
                if (row == i) leftover = true;
            }

            if (leftover) {
                // Records the palm pilot as the last shortcut with the friends substate, slides
                // the device page away and sets CODInfoManager.WasCod.
                ShortCutManager.LastShortCutPressed = IconButtonType.PalmPilot;
                ShortCutManager.ForceToSubState = SubState.Friends;
                devicehandler.ForceLerpOff();
                CODInfoManager.WasCod = true;


                
            }
        }

        public void Draw(Vector2 Offset) {
            table.DrawDisplayContainer(position + Offset, MobileDeviceFrame.BottomOfViewableSpace);

            CODInfoManager.DrawText(SEngine.Localization.Localization.GetText(1901) + teamscore, totalPos+ Offset, 5, false);
        }

        public void Refresh() {
            

            // For example, scores of 120 and 80 give a teamscore of 200.
            teamscore = 0;
            foreach(var t in persons) {
                teamscore += t.score;
            }

            var colour = new TableColourData(new Vector3(0, 000, 000),
      new Vector3(0, 0, 0), Vector3.One, Vector3.One, 1, 0, false, true);
            // A new 475-wide container replaces the old one on each refresh, split into columns of
            // 70 and 30.
            table = new DisplayContainer(475, colour);

            table.AddColoumn(70f, false);
            table.AddColoumn(30f, false);

            var row = new List<CellInfo>();

            row.Add(new CellInfo(persons[0].name, TextJustification.Left));
            row.Add(new CellInfo("" + persons[0].score, TextJustification.Left));
            table.AddRow_callAFterSettingUpColumns(row, "codfriendstable" + 0, false, Game1.WHitePixelRect);


            rowsAdd = new List<int>();

            // Each placeholder row is named "codfriendstable" plus its index and shows a localized
            // text with a dash instead of a score.
            for (int i = 1; i <= 3; ++i) {


                row = new List<CellInfo>();
                row.Add(new CellInfo(SEngine.Localization.Localization.GetText(1902), TextJustification.Left));
                row.Add(new CellInfo(" -", TextJustification.Left));
                rowsAdd.Add(i);
                table.AddRow_callAFterSettingUpColumns(row, "codfriendstable" + i, false, Game1.WHitePixelRect);

            }
        }

        public void SetPositionsOnRotate() {

            table.SetPositionsOnRotate();

            // The total line is drawn 500 units right of and 20 above the table's position, so
            // position must be set before this runs.
            totalPos = position + new Vector2(500, -20);
        }

    }
}
