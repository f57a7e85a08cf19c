/*
 * Runs the PalmPilot menu as a state machine over the icons home screen and the shop, friends,
 * micro games, music player and options screens. Each screen has a SetUp state that builds a fresh
 * screen object and switches to its running state in the same update, so only running states are
 * ever drawn. Requests to change screen go into nextstate and take effect at the start of the next
 * update. The update returns true when the whole menu should be left: either a shortcut icon was
 * pressed on the home screen, or the shop or friends screen closed and CodIntercept returned true.
 */
using Microsoft.Xna.Framework;
namespace DesertIslandFishing.PalmPilot
{
    class PalmStateManager
    {
        /// <summary>
        /// This is the state acted on and drawn this frame. nextstate holds the one to switch to on
        /// the next update.
        /// </summary>
        PalmState state;
        PalmState nextstate;
        DesertIslandFishing.PalmPilot.IconsScreen.PalmIconsScreen palmisons;
        DesertIslandFishing.PalmPilot.Shop.ShopManager shopmanager;
        DesertIslandFishing.PalmPilot.Friends.ConnectToFriends connecttofriends;
        DesertIslandFishing.PalmPilot.Options.OptionsManager optionsmanager;
        PalmPilot.MicroGames.MicroGamesManager microgames;
        PalmPilot.MusicPlayer.MusicPlayerManager musicplayer;
        public PalmStateManager()
        {
           state = PalmState.IconSetUp;
            nextstate = state;
            // A pending forced sub-state of Shop or Friends opens that screen directly and is
            // reset to None so it applies once. Any other value is left as it is and the home
            // screen opens.
            if (ShortCutManager.ForceToSubState != SubState.None)
            {
                switch (ShortCutManager.ForceToSubState)
                {
                    case SubState.Shop:
                        nextstate = PalmState.ShopSetUp;
                        ShortCutManager.ForceToSubState = SubState.None;
                        break;
                    case SubState.Friends:
                        nextstate = PalmState.ConnectToFriendsSetUp;
                        ShortCutManager.ForceToSubState = SubState.None;
                        break;
                }
               
            }
            
        }
        /// <summary>
        /// Sequential if blocks each handle one screen, and each block leaves state inside its own
        /// pair, so at most one block does work per update. Only players[0] reaches the screens
        /// (micro games get the whole array), so the array must not be empty.
        /// </summary>
        public bool UpatePalmStateManager(float DeltaTime, Player[] players, Vector2 Offset, TaldeVan.TaldeVanManager iapmanager, DesertIslandFishing.HeroSelection.HeroInfo.BGroundPix Bg)
        {
            bool FinallyPressedBack = false; //kinda like bool 'can leave now'

            // This is applied first, so a change requested later in this update leaves state
            // unchanged. For example, when the icon screen sets ShopSetUp, the shop block below
            // does not run until the next frame.
            state = nextstate;

            if (state == PalmState.IconSetUp || state == PalmState.Icons)
            {
                if (state == PalmState.IconSetUp)
                {
                    CatchOfTheDay.COD_UI.CODInfoManager.CodInterceptClear(); //anytime user enters palmOs home screen, close codis
                    state = PalmState.Icons;
                    nextstate = state;
                    // The home screen is rebuilt every time it is entered, not only the first
                    // time.
                    palmisons = new PalmPilot.IconsScreen.PalmIconsScreen(players[0]);
                }

                GeneralUI.GameHUD.IconButtonType pressedShortcut = palmisons.UpdtePalmIconsScreen(Offset, DeltaTime, players[0]);
                if (pressedShortcut != GeneralUI.GameHUD.IconButtonType.None)
                {
                    // SwitchState either sets nextstate to another screen's SetUp and returns
                    // false, or records a shortcut and returns true, which asks the caller to
                    // leave.
                    FinallyPressedBack= SwitchState(pressedShortcut);
                }
              
            }
            if (state == PalmState.ShopSetUp || state == PalmState.Shop)
            {
                if (state == PalmState.ShopSetUp)
                {
                    state = PalmState.Shop;
                    nextstate = state;
                    shopmanager = new PalmPilot.Shop.ShopManager(players[0], iapmanager);
                }

                // When the shop reports done, the home screen is scheduled. The menu is left as
                // well only if CodIntercept returns true.
                if (shopmanager.UpdateShopManager(Offset, DeltaTime, players[0], iapmanager))
                {
                    nextstate = PalmState.IconSetUp;
                    if (CatchOfTheDay.COD_UI.CODInfoManager.CodIntercept())
                    {FinallyPressedBack = true;}
                }

            }
            if (state == PalmState.ConnectToFriends || state ==  PalmState.ConnectToFriendsSetUp)
            {
                if (state == PalmState.ConnectToFriendsSetUp)
                {
                    state = PalmState.ConnectToFriends;
                    nextstate = state;
                    connecttofriends = new PalmPilot.Friends.ConnectToFriends(players[0]);
                }

                // This follows the same rule as the shop: go back to home, and also leave the menu
                // when CodIntercept returns true.
                if (connecttofriends.updateConnectToFriends(DeltaTime, players[0], Offset))
                {
                    nextstate = PalmState.IconSetUp;
                    if (CatchOfTheDay.COD_UI.CODInfoManager.CodIntercept())
                    { FinallyPressedBack = true; }
                }
            }
            if (state == PalmState.Games || state == PalmState.GamesSetUp)
            {
                if (state == PalmState.GamesSetUp)
                {
                    state = PalmState.Games;
                    nextstate = state;
                    microgames = new PalmPilot.MicroGames.MicroGamesManager(players[0]);
                }
                // Micro games, music player and options only ever return to the home screen, never
                // out of the menu.
                if (microgames.UpdateMicroGamesManager(DeltaTime, players, Offset, Bg))
                {
                    nextstate = PalmState.IconSetUp;
                }
            }
            if (state == PalmState.MusicPlayer || state == PalmState.MusicPlayerSetUp)
            {
                if (state == PalmState.MusicPlayerSetUp)
                {
                    state = PalmState.MusicPlayer;
                    nextstate = state;
                    musicplayer = new PalmPilot.MusicPlayer.MusicPlayerManager(players[0]);
                }
                if (musicplayer.UpdateMusicPlayerManager(DeltaTime, players[0], Offset))
                {
                    nextstate = PalmState.IconSetUp;
                }
            }
            if (state == PalmState.OptionsSetUp || state == PalmState.Options)
            {
                if (state == PalmState.OptionsSetUp)
                {
                    optionsmanager = new PalmPilot.Options.OptionsManager(players[0], iapmanager);
                    state = PalmState.Options;
                    nextstate = state;
                }
               
                if (optionsmanager.UpdateOptionsManager(DeltaTime, players[0], Offset, iapmanager))
                {
                    nextstate = PalmState.IconSetUp;
                }
            }

            return FinallyPressedBack;
        }
        /// <summary>
        /// Maps a pressed home-screen icon to the next screen. Options, Shop, ConnectToFriends,
        /// MusicPlayer and MicroGames queue that screen's SetUp state and return false. Journal,
        /// HeroSelect, FishMap, TackleBox and CustomizeIsland are stored in
        /// ShortCutManager.LastShortCutPressed and return true. Close, ReserveReel, Gem, Gold,
        /// PalmPilot and any other value change nothing and return false.
        /// </summary>
        bool SwitchState( GeneralUI.GameHUD.IconButtonType iconbuttontypepressed)
        {
            bool IsShortCut = false; 
            switch (iconbuttontypepressed)
            {
                case GeneralUI.GameHUD.IconButtonType.Options:
                    nextstate = PalmState.OptionsSetUp;
                    break;
                case GeneralUI.GameHUD.IconButtonType.Shop:
                    nextstate = PalmState.ShopSetUp;
                    break;
                case GeneralUI.GameHUD.IconButtonType.ConnectToFriends:
                    nextstate = PalmState.ConnectToFriendsSetUp;
                    break;
                case GeneralUI.GameHUD.IconButtonType.MusicPlayer:
                    nextstate = PalmState.MusicPlayerSetUp;
                    break;
                case GeneralUI.GameHUD.IconButtonType.MicroGames:
                    nextstate = PalmState.GamesSetUp;
                    break;
                case GeneralUI.GameHUD.IconButtonType.Journal:
                    ShortCutManager.LastShortCutPressed = GeneralUI.GameHUD.IconButtonType.Journal;
                    IsShortCut = true;
                    break;
                case GeneralUI.GameHUD.IconButtonType.HeroSelect:
                    ShortCutManager.LastShortCutPressed = GeneralUI.GameHUD.IconButtonType.HeroSelect;
                    IsShortCut = true;
                    break;
                case GeneralUI.GameHUD.IconButtonType.FishMap:
                   ShortCutManager.LastShortCutPressed = GeneralUI.GameHUD.IconButtonType.FishMap;
                    IsShortCut = true;
                    break;
                case GeneralUI.GameHUD.IconButtonType.TackleBox:
                    ShortCutManager.LastShortCutPressed = GeneralUI.GameHUD.IconButtonType.TackleBox;
                    IsShortCut = true;
                    break;
                case GeneralUI.GameHUD.IconButtonType.CustomizeIsland:
                    ShortCutManager.LastShortCutPressed = GeneralUI.GameHUD.IconButtonType.CustomizeIsland;
                    IsShortCut = true;
                    break;
                case GeneralUI.GameHUD.IconButtonType.Close:
                    break;
                case GeneralUI.GameHUD.IconButtonType.ReserveReel:
                    break;
                case GeneralUI.GameHUD.IconButtonType.Gem:
                    break;
                case GeneralUI.GameHUD.IconButtonType.Gold:
                    break;
                case GeneralUI.GameHUD.IconButtonType.PalmPilot:
                    break;
            }
            return IsShortCut;

        }
        public void DrawPalmStateManager(Vector2 Offset)
        {
            // Only running states draw. Before the first update state is IconSetUp, so nothing is
            // drawn, and a sub-screen is never drawn before its SetUp has built it.
            switch (state)
            {
                case PalmState.Icons:
                    palmisons.DrawPalmIconsScreen(Offset);
                    break;
                case PalmState.Shop:
                    shopmanager.DrawShopManager(Offset);
                    break;
                case PalmState.ConnectToFriends:
                    connecttofriends.DrawConnectToFriends(Offset);
                    break;
                case PalmState.Games:
                    microgames.DrawMicroGamesManager(Offset);
                    break;
                case PalmState.Options:
                    optionsmanager.DrawOptionsManaer(Offset);
                    break;
                case PalmState.MusicPlayer:
                    musicplayer.DrawMusicPlayerManager(Offset);
                    break;
            }
        }

    }
}
