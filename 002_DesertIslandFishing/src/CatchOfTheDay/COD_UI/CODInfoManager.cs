/*
 * Drives the catch-of-the-day device page, which switches between a main view, two sliding
 * sub-panels (previous day and enter) and a fish product-detail page. Each frame,
 * UpdateCODInfoManager sends input to only one of these, chosen from the detail flag and the
 * static showprevday and showEnter flags. DrawCODInfoManager draws the active view and also any
 * panel whose slide lerp has not finished, shifting the main view sideways by each lerp's value.
 * SetPositionsOnRotate lays out every element; it runs at construction, after an orientation flip,
 * and whenever a product page is rebuilt. The static WasCod, BackToCod and Current members let
 * outside code return to this page with its panel state kept, or swap the fish icon it shows.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using SEngine;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.TackleBox;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.CatchOfTheDay.COD_UI;
using DesertIslandFishing.Post_Data;
using BrasaVel;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.Tutorials;
using TaldeVan;
using Localization = SEngine.Localization;
using RowContainer = DesertIslandFishing.TackleBox.RowContainer;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI
{
	internal class CODInfoManager
	{
        BGroundPix Bg;
        BaseDevicePageHandler devicehandler;

        ProductPageManager FISHSummaryProductPageManager;
        /// <summary>
        /// When true, only the product page is updated and drawn; it is cleared when
        /// UpdateProductPageManager returns true.
        /// </summary>
        bool detail;
        /// <summary>
        /// Fish id given to the product page; it is set from COD_Status.CODid or CODid_old before
        /// each rebuild, and is still 0 for the page built in the constructor.
        /// </summary>
        int currentdetailid;

        DesertIslandFishing.GeneralUI.GameHUD.IconButton button;
        GameObject fakeicon;
        GameObject icoFrame;

        COD_PreviousDayStuff previousdaystuff;
        /// <summary>
        /// Static so the open sub-panel survives the page being rebuilt; the constructor keeps it
        /// only when BackToCod is set and clears it otherwise.
        /// </summary>
        internal static bool showprevday = false;
        AmazBuyButton previousDayButton;
        Vector2 previousDayButtonPos;
        SimpleParagraphManager previousDayText;
        Vector2 previousDayTextPos;

        GameObject postcard;
        IconButton postcardticket;
        COD_Text postcardtext;
        GameObject numticketsObj;
        BasicFlashingExclaim exclaim;
        Vector2 exclaimPos;

        COD_FriendsTable friendsTable;
        SimpleParagraphManager timeLeftText;
        Vector2 timeLeftTextPos;
        string timeRemainingString;
        GameObject timeRemaining;

        AmazBuyButton enterButton;
        Vector2 enterButtonPos;
        SimpleParagraphManager enterText;
        Vector2 enterTextPos;
        /// <summary>
        /// If showprevday and showEnter are both set, the update loop checks showprevday first, so
        /// the previous-day panel wins.
        /// </summary>
        internal static bool showEnter = false;
        COD_EnterStuff enterstuff;

        SimpleParagraphManager codheader;
        Vector2 codheaderPos;
        COD_Text postDesc, postDesc2;

        COD_Para catchAsMany;

        /// <summary>
        /// CodIntercept turns a set WasCod into BackToCod, and the next constructor consumes
        /// BackToCod so the panel flags are kept instead of reset.
        /// </summary>
        internal static bool WasCod;
        internal static bool BackToCod;

        public static void CodInterceptClear()
        {
            WasCod = false;
        }

        /// <summary>
        /// Returns true only when WasCod was set; in that case it also records the COD icon as the
        /// last shortcut and sets BackToCod. WasCod ends false on both paths.
        /// </summary>
        public static bool CodIntercept()
        {
            if (WasCod)
            {
                WasCod = false;
                BackToCod = true;
                ShortCutManager.LastShortCutPressed = IconButtonType.CODIcon;
                return true;
            }
            else
            {
                WasCod = false;
                return false;
            }
        }

        internal static void DrawTextNormal(string text, Vector2 pos, float scale, Color col)
        {
            // The text is uppercased and drawn with a drop shadow in springFont.
            TextFunctions.DrawTextWithDropShadow(text.ToUpper(), scale, pos, col, 1, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }

        internal static void DrawText(string text, Vector2 pos, float scale = 1,
            bool isBlack = false)
        {
            // isBlack picks pure black; otherwise a dark grey at 0.3 per channel is used.
            Color col = isBlack ? new Color(0, 0, 0) : new Color(0.3f, 0.3f, 0.3f);
            DrawText(text, pos, col, scale);
        }

        internal static void DrawText(string text, Vector2 pos, Color col, float scale = 1)
        {
            TextFunctions.DrawJustifiedText(text, scale, pos, col, 1, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);
        }

        /// <summary>
        /// This int overload only builds a Vector2 and always uses the grey colour.
        /// </summary>
        internal static void DrawText(string text, int x, int y, float scale = 1)
        {
            DrawText(text, new Vector2(x, y), scale, false);
        }

        internal static void DrawText(COD_Text text, Vector2 pos)
        {
            text.Draw(pos, false);
        }

        /// <summary>
        /// Uses exact float equality, so a lerp counts as running until Value lands exactly on
        /// TargetValue. The draw code uses this to keep a panel visible through its slide.
        /// </summary>
        private static bool IsDone(LerpHandler_Float lerper)
        {
            return lerper.Value == lerper.TargetValue;
        }

        /// <summary>
        /// The most recently constructed instance, read by the static ResetIcon; it is null until
        /// the first constructor runs.
        /// </summary>
        static CODInfoManager Current;

        /// <summary>
        /// Shows the fish of the new event on the page in use.
        /// </summary>
        internal static void ResetIcon(Player player)
        {
            if (Current != null)
            {
                // Only the drawn icon rect changes; currentdetailid and any open product page keep
                // the fish they already had.
                Current.fakeicon.DrawRect = player.fishdata.fish[COD_Status.CODid].IconRect;
            }
        }

        public CODInfoManager(Player player)
	    {
            // Set first so that ResetIcon can reach this instance. When returning via BackToCod,
            // both return flags are cleared and the panel flags are left alone; otherwise both
            // panels start closed.
            Current = this;
            if (BackToCod)
            {
                WasCod = false;
                BackToCod = false;
            }
            else
            {
                showprevday = false;
                showEnter = false;
            }
            friendsTable = new COD_FriendsTable();
            devicehandler = new BaseDevicePageHandler(false);

            timeLeftText = new SimpleParagraphManager(Localization.Localization.GetText(1916));
            timeRemaining = new GameObject();
            codheader = new SimpleParagraphManager(Localization.Localization.GetText(1917));
            postDesc = Localization.Localization.GetText(1918);
            postDesc2 = Localization.Localization.GetText(1919);

            catchAsMany = new COD_Para(  Localization.Localization.GetText(1920));

            button = new IconButton(IconButtonType.CODIcon, OriginDirection.None, player);
            fakeicon = new GameObject();
            // The icon rect is looked up by today's fish id and drawn over the icon button.
            fakeicon.DrawRect = player.fishdata.fish[COD_Status.CODid].IconRect;

            FISHSummaryProductPageManager = new ProductPageManager(RowContainer.ProductType.Fish,
                player, currentdetailid);

            icoFrame = new GameObject();
            icoFrame.DrawRect = new Rectangle(631, 0, 52, 51);

            postcard = new GameObject();
            postcard.DrawRect = new Rectangle(0, 489, 380, 182);
            postcard.SetDrawOriginToCentre();

            postcardticket = new IconButton(IconButtonType.IslandTicket, OriginDirection.None, player, false);

            postcardtext = Localization.Localization.GetText(1921);

            numticketsObj = new GameObject();

            exclaim = new BasicFlashingExclaim();

            Bg = new BGroundPix();

            enterButton = new AmazBuyButton(false);
            enterButton.SetUpAsMoreInfo();
            enterText = new SimpleParagraphManager(Localization.Localization.GetText(1922));

            enterstuff = new COD_EnterStuff(player);

            previousdaystuff = new COD_PreviousDayStuff(player);
            previousDayButton = new AmazBuyButton(false);
            previousDayButton.SetWatchInterstitial();
			previousDayText = new SimpleParagraphManager(Localization.Localization.GetText(1923));

            // Must stay last, because it positions every object created above, including the
            // product page and both sub-panels.
            SetPositionsOnRotate( player );
        }

        public void UpdateCODInfoManager(float DeltaTime, Player player, TaldeVanManager taldevanmanager)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate(player);
            }
            bool devlerpt;
            // The handler is updated before any branch, so the Offset handed to the product page,
            // panels and buttons reflects this frame.
            devicehandler.UpdateBaseDevicePageHandler(DeltaTime, player, out devlerpt);
            if (detail)
            {
                bool killandRefresh = false;
				bool npcpurch = false;
				int npcitemid = 0;
                if (FISHSummaryProductPageManager.UpdateProductPageManager(devicehandler.Offset, player, DeltaTime, out killandRefresh, ref npcpurch, taldevanmanager, ref npcitemid))
                {
                    detail = false;
                }
                // killandRefresh rebuilds the page for the same fish id and redoes its layout.
                if (killandRefresh)
                {
                    FISHSummaryProductPageManager = new ProductPageManager(RowContainer.ProductType.Fish,
                        player, currentdetailid);
                    SetPositionsOnRotate(player);
                }
            }
            else
            {
                // Both slide lerps advance on every non-detail frame, whichever view is active, so
                // a closing panel keeps animating after control returns to the main view.
                enterstuff.lerper.UpdateLerpHandler(DeltaTime);
                previousdaystuff.lerper.UpdateLerpHandler(DeltaTime);
                if (showprevday)
                {
                    bool goToDetail = false;
                    bool turnOff = false;

                    previousdaystuff.Update(player, DeltaTime, out goToDetail, out turnOff, devicehandler);
                    // Opens the product page for the previous day's fish (CODid_old) rather than
                    // today's.
                    if (goToDetail)
                    {
                        currentdetailid = COD_Status.CODid_old;
                        FISHSummaryProductPageManager = new ProductPageManager(RowContainer.ProductType.Fish,
                            player, currentdetailid);
                        detail = true;
                        SetPositionsOnRotate(player);
                    }

                    if( turnOff)
                    {
                        showprevday = false;
                        // In drawing, a Value of 1 leaves the main view in place and 0 shifts it
                        // by a full SideOffset; opening and closing pass the two end values in
                        // opposite order.
                        previousdaystuff.lerper.SetLerp(true, 0f, 1f, 3f);
                    }
                }
                else if(showEnter)
                {
                    bool turnOff = false;

                    enterstuff.Update(player, devicehandler, out turnOff, DeltaTime);

                    if( turnOff)
                    {
                        showEnter = false;
                        enterstuff.lerper.SetLerp(true, 0f, 1f, 3f);
                    }
                }
                else
                {
                    // Main view: the friends table, the enter button, ticket redemption, the
                    // previous-day button, the fish icon and the countdown are all updated here.
                    friendsTable.Update(player, devicehandler, DeltaTime);

                    // A press stores the button's result straight into showEnter, so the panel
                    // takes over input from the next frame. showprevday is assigned later in this
                    // same frame.
                    showEnter = enterButton.UpdateAmazBuyButton(player, enterButtonPos, DeltaTime);

                    if (showEnter)
                    {
                        enterstuff.lerper.SetLerp(true, 1f, 0f, 3f);
                    }

                    // Redemption is offered only once enough tickets are held; for example, 5
                    // tickets with 3 needed leaves 2 after a press.
                    if (COD_Status.numtickets >= COD_Status.numticketsneeded)
                    {
                        exclaim.UpdateBasicFlashingExclaim(DeltaTime);

                        if (postcardticket.UpdateIconButton(player, DeltaTime, devicehandler.Offset))
                        {
                            COD_Status.numtickets -= COD_Status.numticketsneeded;

                            // The trip to the winners' island is not made this frame. The page is
                            // forced off, and the static OnExit delegate holds the hero selection,
                            // the island name, the fade and the CharacterSwap state change.
                            devicehandler.ForceLerpOff();
                            BaseDevicePageHandler.OnExit = () =>
                            {
                                player.herocontainer.SetSelectedFriendHero(Hero_Or_FriendName.WinnerGuy);
                                GameFlags.SetIslandName(IslandName.WinnersIsland);
                                Game1.screenfade.BeginFade(true);
                                Game1.SetNextGameState(GAMESTATE.CharacterSwap);
                            };
                        }
                    }

                    showprevday = previousDayButton.UpdateAmazBuyButton(player, previousDayButtonPos, DeltaTime);
                    if (showprevday)
                    {
                        previousdaystuff.lerper.SetLerp(true, 1f, 0f, 3f);
                    }

                    // This button is tested with a zero offset, unlike the ticket, which uses the
                    // handler's Offset.
                    if (button.UpdateIconButton(player, DeltaTime, Vector2.Zero))
                    {
                            currentdetailid = COD_Status.CODid;
                            FISHSummaryProductPageManager = new ProductPageManager(RowContainer.ProductType.Fish,
                                player, currentdetailid);
                            detail = true;
                            SetPositionsOnRotate(player);
                    }

                    bool newDay;
                    // The countdown from endTime to now, formatted as hh:mm:ss. It is recomputed
                    // only while the main view updates, so it holds its last value while a panel
                    // or the detail page is open.
                    timeRemainingString = TimeUtils.GetDifferenceInTimeAsString(COD_Status.endTime, Game1.timemanager.GetDateTimeNow(out newDay), "hh\\:mm\\:ss", true);
                }
            }
        }

        public void DrawCODInfoManager()
        {
            // The background is drawn in every mode, beneath everything else.
            Bg.DrawBGroundPix(devicehandler.Offset);
            if (detail)
            {
                FISHSummaryProductPageManager.DrawProductPageManager(devicehandler.Offset);
            }
            else
            {
                bool dpre = false;
                bool den = false;
                bool dmain = false;
                // First the single active view is flagged. Then any unfinished lerp adds its panel
                // and the main view, so both are drawn during a slide.
                if (showprevday)
                {
                    dpre = true;
                }
                else if (showEnter)
                {
                    den = true;
                }
                else
                {
                    dmain = true;
                }
                if (!IsDone(previousdaystuff.lerper))
                {
                    dpre = true;
                    dmain = true;
                }
                if (!IsDone(enterstuff.lerper))
                {
                    den = true;
                    dmain = true;
                }
                if (dpre)
                {
                    previousdaystuff.Draw(devicehandler);
                }
                if (den)
                {
                    enterstuff.Draw(devicehandler);
                }
                if (dmain)
                {
                    // The shifts from both panels add together. For example, if SideOffset were
                    // 600 and the enter lerp were at 0.5, the main view would move by -300 in X;
                    // at 1 it does not move.
                    Vector2 Offset = new Vector2(devicehandler.Offset.X, devicehandler.Offset.Y);
                    Offset.X += (enterstuff.lerper.Value - 1) * enterstuff.SideOffset;
                    Offset.X += (previousdaystuff.lerper.Value - 1) * previousdaystuff.SideOffset;
                    friendsTable.Draw(Offset);

                    timeLeftText.DrawSimpleParagraphManager(timeLeftTextPos + Offset);
                    TextFunctions.DrawJustifiedText(timeRemainingString,
                        timeRemaining.scale, timeRemaining.vLocation + Offset, timeRemaining.GetColour(), 1, AssetContainer.ArcadeFont, AssetContainer.pointspritebatch);

                    postcard.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
                    postcardticket.DrawIconButton(Offset);
                    // With enough tickets, the flashing exclaim and a localized label are drawn in
                    // orange. Otherwise the count is drawn in brown, such as "2/5".
                    if (COD_Status.numtickets >= COD_Status.numticketsneeded)
                    {
                        exclaim.DrawExclaimIcon(exclaimPos + Offset);
                        DrawTextNormal(Localization.Localization.GetText(1924), numticketsObj.vLocation + Offset,
                            numticketsObj.scale, Color.Orange);
                    }
                    else
                    {
                        DrawTextNormal(COD_Status.numtickets + "/" + COD_Status.numticketsneeded, numticketsObj.vLocation + Offset,
                            numticketsObj.scale, Color.Brown);
                    }
                    postcardtext.Draw(postcardtext.pos + Offset, true);

                    
                    previousDayButton.DrawAmazBuyButton(previousDayButtonPos + Offset);
                    previousDayText.DrawSimpleParagraphManager(previousDayTextPos + Offset);
                        enterButton.DrawAmazBuyButton(enterButtonPos + Offset);
                    enterText.DrawSimpleParagraphManager(enterTextPos + Offset);
                    icoFrame.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
                    fakeicon.Draw(AssetContainer.pointspritebatch, AssetContainer.FishTexture, Offset);


                    codheader.DrawSimpleParagraphManager(codheaderPos + Offset);
                    postDesc.Draw(postDesc.pos + Offset, false);
                    postDesc2.Draw(postDesc2.pos + Offset, false);
                    catchAsMany.DrawCenter(catchAsMany.pos + Offset);
                }
            }
            // Drawn last so the device handler sits on top of every view.
            devicehandler.DrawBaseDevicePageHandler();
        }

        /// <summary>
        /// Most positions are chained off an anchor (the enter button, the postcard or the fish
        /// button), so moving an anchor also moves everything placed from it.
        /// </summary>
        public void SetPositionsOnRotate(Player player)
        {
            previousdaystuff.SetPositionsOnRotate(player);
            enterstuff.SetPositionsOnRotate();

            Bg.SetPositiinsOnRotate();
            FISHSummaryProductPageManager.SetPositionsOnRotate(0f, player);

            enterButton.SetPositionsOnRotate( Vector2.Zero);
            enterButtonPos = new Vector2(750, 650);
            enterText.SetPositionsOnRotate();
            enterTextPos = enterButtonPos + new Vector2(0, -25f);

            
            previousDayButton.SetPositionsOnRotate( Vector2.Zero);
            // The previous-day button shares the enter button's Y, giving (240,650). Both labels
            // sit 25 units above their buttons.
            previousDayButtonPos = new Vector2(240, enterButtonPos.Y);
            previousDayText.SetPositionsOnRotate();
            previousDayTextPos = previousDayButtonPos + new Vector2(0, -25f);



            postcard.vLocation = new Vector2(510f, 260f);
            postcard.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(0.8f);
            postcardticket.SetPositionsOnRotate();
            // From the postcard at (510,260), the ticket lands at (710,300), the count text at
            // (790,290) and the exclaim at (770,290).
            postcardticket.vLocation = postcard.vLocation + new Vector2(200f, 40f);
            postcardticket.scale = 2f;

            numticketsObj.vLocation = postcardticket.vLocation + new Vector2(80f, -10f);
            numticketsObj.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(4f);

            exclaim.SetPositionsOnRotate();
            exclaimPos = postcardticket.vLocation + new Vector2(60, -10f);

            // The title goes at (510,155), and the two description lines follow at (510,180) and
            // (510,195).
            postcardtext.pos = postcard.vLocation + new Vector2(0f, -105f);
            postcardtext.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(7f);

            postDesc.pos = postcardtext.pos + new Vector2(0, 25f);
            postDesc.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2.25f);
            postDesc2.pos = postDesc.pos + new Vector2(0, 15f);
            postDesc2.scale = postDesc.scale;

            // The fish button at (265,420) anchors the icon (same spot, centred), the frame at
            // (274,424), the header at (270,365), the time label at (265,490) and the countdown at
            // (265,510).
            button.vLocation = new Vector2(265f, 420f);
            button.SetPositionsOnRotate();
            fakeicon.vLocation = button.vLocation;
            fakeicon.SetDrawOriginToCentre();
            fakeicon.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2f);

            icoFrame.vLocation = fakeicon.vLocation + new Vector2(9, 4);
            icoFrame.SetDrawOriginToCentre();
            icoFrame.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2.5f);
            codheader.SetPositionsOnRotate();
            codheaderPos = button.vLocation + new Vector2(5, -55);

            timeLeftText.SetPositionsOnRotate();
            timeLeftTextPos = button.vLocation + new Vector2(0, 70);
            timeRemaining.vLocation = timeLeftTextPos + new Vector2(0, 20);
            timeRemaining.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(1f);
            // The friends table gets its position before its own layout call, which comes next.
            friendsTable.position = new Vector2(220f, 390f);
            friendsTable.SetPositionsOnRotate();

            catchAsMany.SetPositionsOnRotate();
            catchAsMany.pos = new Vector2(505, 560f);
            catchAsMany.SetScale(SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2.5f));
        }
    }
}
