/*
 * Builds and runs the contest entry page: a title, four reward rows each drawn over a shared deal
 * frame, an upper-case note, a back button and a join button priced at COD_Status.cost coins. The
 * constructor creates the texts and colours the join button from the player's coins and
 * COD_Status.joined. SetPositionsOnRotate fills in every position, scale and offset that Draw
 * reads. Update reports back taps and handles join taps: a successful purchase marks the contest
 * joined, while a failed one routes to the shop and forces the device page off. Draw slides the
 * whole page sideways by lerper.Value times SideOffset.
 */
using DesertIslandFishing;
using DesertIslandFishing.CatchOfTheDay.COD_UI;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.PalmPilot.Shop.DealIcons;
using DesertIslandFishing.TackleBox.ProductPage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using System;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI {
    /// <summary>
    /// One instance holds the entry page's widgets; Update and Draw both take the device page
    /// handler so their touch areas and drawing follow its Offset.
    /// </summary>
    class COD_EnterStuff {
        /// <summary>
        /// Its Value scales SideOffset in Draw: at 1 the page sits 1500 units to the right, at 0 it
        /// sits in place.
        /// </summary>
        public LerpHandler_Float lerper;
        public float SideOffset = 1500;
        COD_Para ContestRewards;
        AmaBackButton goBackButton;

       

        Reward reward1;
        Reward reward2;
        Reward reward3;

        Reward participation;
        DealFrame dealframe;
        /// <summary>
        /// Added to each row position when drawing the deal frames, so each frame is drawn 365
        /// right and 35 below its row origin.
        /// </summary>
        Vector2 dealframeOffset;
        /// <summary>
        /// Pushes only the participation row's icon and text 15 units further down than its frame.
        /// </summary>
        Vector2 participationExtraOffset;

        COD_Para note;

        LongButton join;

        /// <summary>
        /// One reward row: an icon, a one-line header and a paragraph that can span several lines,
        /// all drawn relative to the position handed to Draw.
        /// </summary>
        class Reward {
            COD_Text header;
            COD_Para reward;
            public Vector2 pos;
            public GameObject icon;
            public Texture2D tex = AssetContainer.SpriteSheet;

            /// <summary>
            /// header_ becomes a COD_Text through its implicit string conversion; str goes to
            /// COD_Para, which splits it into lines at each '~'.
            /// </summary>
            public Reward(string header_, string str) {
                icon = new GameObject();
                header = header_;
                reward = new COD_Para(str);
            }

            public void Draw(Vector2 position) {

                icon.Draw(AssetContainer.pointspritebatch, tex, position);
                header.DrawLeft(header.pos + position);
                reward.DrawLeft(reward.pos + position);

            }


            /// <summary>
            /// The header sits at the row origin and the reward paragraph 25 units below it, each
            /// scaled by GetScaleToMatchRotation for the current orientation.
            /// </summary>
            public void SetPositionsOnRotate() {

                header.pos = new Vector2(0, 0);
                header.scale = OrientationMath.GetScaleToMatchRotation(4, false);
                reward.SetPositionsOnRotate();
                reward.SetScale(OrientationMath.GetScaleToMatchRotation(3, false));
                reward.pos = header.pos + new Vector2(0, 25);
            }
        }
        public COD_EnterStuff(Player player) {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 1, 3, false);          //Starts and ends on side
            // When CODInfoManager.showEnter is set, the 1-to-1 lerp is replaced by a 0-to-0 lerp,
            // so the page opens in place instead of off to the side.
            if (CODInfoManager.showEnter) lerper.SetLerp(true, 0, 0, 3, false);


            dealframe = new DealFrame(false, false, false);
            dealframe.SetAllColoursfromBytes(236, 213, 145);
            dealframe.Outer.SetAllColoursfromBytes(247, 231, 184);


            ContestRewards = new COD_Para(Localization.GetText(1905));
            goBackButton = new AmaBackButton();

    
            // Three ranked rewards plus a participation reward, each built from a header text and
            // a reward text.
            reward1 = new Reward(Localization.GetText(1906), Localization.GetText(1910));
            reward2 = new Reward(Localization.GetText(1907), Localization.GetText(1911));
            reward3 = new Reward(Localization.GetText(1908), Localization.GetText(1912));

            participation = new Reward(Localization.GetText(1909), Localization.GetText(1913));

            // All four icons use the same sprite-sheet rectangle, with the origin centred so that
            // vLocation marks the icon's centre.
            reward1.icon.DrawRect = new Rectangle(819, 339, 78, 39);
            reward1.icon.SetDrawOriginToCentre();

            reward2.icon.DrawRect = new Rectangle(819, 339, 78, 39);
            reward2.icon.SetDrawOriginToCentre();

            reward3.icon.DrawRect = new Rectangle(819, 339, 78, 39);
            reward3.icon.SetDrawOriginToCentre();

            participation.icon.DrawRect = new Rectangle(819, 339, 78, 39);
            participation.icon.SetDrawOriginToCentre();


            note = new COD_Para(Localization.GetText(1899).ToUpper());


            // The label is the cost with a dollar sign in front: a cost of 50 gives "$50 "
            // followed by the localized join word.
            join = LongButton.LongJoin("$" + COD_Status.cost + " " + Localization.GetText(1914));
            // Grey when the player's coins are below the cost, orange otherwise; the joined check
            // below then overrides either colour.
            if (player.inventory.GetCoins(true) < COD_Status.cost)
                join.SetGray();else
                join.SetOrange();

            // An already joined contest shows the green joined label, and the button is laid out
            // again for the new text.
            if (COD_Status.joined) {
                join.SetGreen();
                join.SetText(SEngine.Localization.Localization.GetText(1915));
                join.SetGreen();
                join.SetPositionsOnRotate();
            }
        }


        /// <summary>
        /// goback is set on every call; a join tap only does something while the contest is not yet
        /// joined, so taps after joining are ignored.
        /// </summary>
        public void Update(Player player, BaseDevicePageHandler devicehandler, out bool goback, float DeltaTime) {

            goback = goBackButton.UpdateAmaBackButton(player, devicehandler.Offset);

            if (join.Update(player, DeltaTime, devicehandler.Offset)) {
                if (!COD_Status.joined) {
                    // On a successful spend the joined flag is set and the whole page is laid out
                    // again, so the button's new text gets fresh positions.
                    if (player.inventory.TryToSpendCoins(COD_Status.cost)) {
                        COD_Status.joined = true;
                        join.SetGreen();
                        join.SetText(SEngine.Localization.Localization.GetText(1915));
                        join.SetGreen();
                        SetPositionsOnRotate();
                    } else {
                        // Not enough coins: the shop icon is recorded as the last shortcut, the
                        // device page is forced to slide off and CODInfoManager.WasCod is set.
                        ShortCutManager.LastShortCutPressed = IconButtonType.ShopIcon;
                        devicehandler.ForceLerpOff();
                        CODInfoManager.WasCod = true;
                    }
                }


                
            }

        }

        /// <summary>
        /// Works on a copy of the handler's offset, so the sideways shift does not change the
        /// handler; for example, a lerper.Value of 0.5 moves every element 750 units right.
        /// </summary>
        public void Draw(BaseDevicePageHandler devicehandler) {
            var offset = new Vector2(devicehandler.Offset.X, devicehandler.Offset.Y);
            offset.X += lerper.Value * SideOffset;

            ContestRewards.DrawLeft(offset +ContestRewards.pos);
            goBackButton.DrawAmaBackButton(offset);

            // The frames are drawn before the rows, so the icons and texts land on top of them.
            dealframe.DrawDealFrame(reward1.pos + dealframeOffset + offset, false);
            dealframe.DrawDealFrame(reward2.pos + dealframeOffset + offset, false);
            dealframe.DrawDealFrame(reward3.pos + dealframeOffset + offset, false);
            dealframe.DrawDealFrame(participation.pos + dealframeOffset + offset, false);

            reward1.Draw(reward1.pos + offset);
            reward2.Draw(reward2.pos + offset);
            reward3.Draw(reward3.pos + offset);

            participation.Draw(participation.pos + participationExtraOffset+ offset);

            note.DrawCenter(note.pos + offset);

            // Only the offset is passed because the button keeps its own position, which
            // SetPositionsOnRotate sets.
            join.Draw(offset);

        }


        /// <summary>
        /// The rows start at (150, 180) and are spaced 90 apart, giving y values of 180, 270, 360
        /// and 450; each row then lays out its own header and paragraph.
        /// </summary>
        public void SetPositionsOnRotate() {
            // The back button's height is TopSpace plus 105, minus 25 times the screen-ratio Y
            // multiplier.
            goBackButton.SetPositionsOnRotate(MobileDeviceFrame.TopSpace + 105 - 25 * Sengine.ScreenRationReductionMultiplier.Y);

            reward1.pos = new Vector2(150, 180);
            reward1.SetPositionsOnRotate();
            reward2.pos = reward1.pos + new Vector2(0, 90);
            reward2.SetPositionsOnRotate();
            reward3.pos = reward1.pos + new Vector2(0, 180);
            reward3.SetPositionsOnRotate();
            participation.pos = reward1.pos + new Vector2(0, 270);
            participation.SetPositionsOnRotate();

            participationExtraOffset = new Vector2(0, 15);


            // Every icon takes (661, 30) from reward1, except the participation icon, which sits
            // 13 units higher; all are scaled for rotation by 1.1.
            reward1.icon.vLocation = new Vector2(661, 30);
            reward1.icon.scale = OrientationMath.GetScaleToMatchRotation(1.1f, false);

            reward2.icon.vLocation = reward1.icon.vLocation;
            reward2.icon.scale = OrientationMath.GetScaleToMatchRotation(1.1f, false);


            reward3.icon.vLocation = reward1.icon.vLocation;
            reward3.icon.scale = OrientationMath.GetScaleToMatchRotation(1.1f, false);


            participation.icon.vLocation = reward1.icon.vLocation + new Vector2(0, -13);
            participation.icon.scale = OrientationMath.GetScaleToMatchRotation(1.1f, false);

            dealframeOffset = new Vector2(365, 35);
            dealframe.SetPositionsOnRotate();

            note.SetPositionsOnRotate();
            // Centred at x 500 and 60 units above the 635 line used by the previous-day page's
            // note.
            note.pos = new Vector2(500, 635 - 60);
            note.SetScale(OrientationMath.GetScaleToMatchRotation(2.5f, false));


            join.SetPositionsOnRotate();
            // The button's x is pulled left of 500 by 36 times the rotation scale for 2, at a
            // height of 650.
            join.position = new Vector2(500 - 36 * OrientationMath.GetScaleToMatchRotation(2f, false), 650);

            ContestRewards.SetPositionsOnRotate();
            ContestRewards.SetScale(OrientationMath.GetScaleToMatchRotation(5, false));
            ContestRewards.pos = new Vector2(160, 122);
        }
    }
}
