using System;
using System.Reflection;
using DesertIslandFishing;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar;
using DesertIslandFishing.FishingGameMode.PreResults;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;
using Xunit.Abstractions;

namespace Tests.DesertIslandFishing
{
    [Collection("Running game")]
    public class JunkMailTests
    {
        readonly RunningGame game;
        readonly ITestOutputHelper log;
        public JunkMailTests(RunningGame game, ITestOutputHelper log) { this.game = game; this.log = log; }

        Player P() { return game.Player; }

        static object F(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            throw new Exception("no field " + name + " on " + o.GetType().Name);
        }

        void Log(string s) { log.WriteLine(s + " :: gs=" + game.OnGameThread(() => Game1.gamestate) + " fs=" + game.OnGameThread(() => P().livestats.getfishinggamestate()) + " tut=" + game.OnGameThread(() => TutorialManager.activeTutorial) + " island=" + game.OnGameThread(() => GameFlags.GetIslandName())); }

        void ReachMenuAsSeasonedPlayer(params TutorialType[] notDone)
        {
            if (game.OnGameThread(() => !Game1.gamestate.ToString().StartsWith("Splash") && !Game1.gamestate.ToString().StartsWith("Logo"))) game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            game.ReachMenu();
            game.OnGameThread(() =>
            {
                foreach (TutorialType t in Enum.GetValues(typeof(TutorialType))) if (t < TutorialType.None && Array.IndexOf(notDone, t) < 0) P().stats.SetTutorialComplete(t);
                TutorialManager.activeTutorial = TutorialType.None;
                TutorialManager.TutorialIsActive = false;
                GameFlags.SetFlagsOnLoadingPlayer(P());
            });
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            game.Frames(60);
        }

        object Controller() { return ((object[])F(F(F(game.Game, "gamestatemanager"), "fishinggamemanager"), "gamecontrollermanager"))[0]; }
        object Tutorials() { return F(F(game.Game, "gamestatemanager"), "tutorialmanager"); }

        void HookTheFish()
        {
            for (int i = 0; i < 1200 && game.OnGameThread(() => P().livestats.getfishinggamestate()) == FishGameState.WaitingForBite; i++)
            {
                bool due = game.OnGameThread(() =>
                {
                    object hooks = F(F(Controller(), "hookgame"), "hooksV2");
                    foreach (object hook in (System.Collections.IEnumerable)F(hooks, "hooksForGame"))
                    {
                        var pos = ((global::DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2.HookAndLine)hook).hookmover.posCalculator;
                        if (!pos.HasTapped && pos.PercentInWardPulse > 0.9f) return true;
                    }
                    return false;
                });
                if (due) game.Tap(new Vector2(512, 300), 1);
            }
        }

        void ReelIn()
        {
            Vector2 finger = new Vector2(384, 600);
            bool holding = false;
            for (int i = 0; i < 3000 && game.OnGameThread(() => P().livestats.getfishinggamestate()) == FishGameState.Catching; i++)
            {
                bool below = !game.OnGameThread(() => (bool)F(F(F(F(Controller(), "catchmanager"), "catchbarmanager"), "catchbarmarker"), "IsHigherThanZone"));
                if (below || holding) game.Touch(below ? (holding ? TouchLocationState.Moved : TouchLocationState.Pressed) : TouchLocationState.Released, finger);
                else game.Frames(1);
                holding = below;
            }
            if (holding) game.Touch(TouchLocationState.Released, finger);
        }

        void CastAndHook(bool fromMenu)
        {
            if (fromMenu) game.Tap(new Vector2(384, 512));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.FishingGame && P().livestats.getfishinggamestate() == FishGameState.WaitingToCasst, 1200);
            game.Frames(30);
            game.TapWhile(() => GameFlags.BlockCastingFromUpdatingOrRendering, 12, 20);
            Vector2 start = game.OnGameThread(() => CastingBarPiecesManager.StartPoint);
            game.Drag(start, start - new Vector2(0, 500), 30);
            game.WaitFor(() => P().livestats.getfishinggamestate() == FishGameState.Tindrag || P().livestats.getfishinggamestate() == FishGameState.WaitingForBite);
            for (int i = 0; i < 20 && game.OnGameThread(() => P().livestats.getfishinggamestate()) == FishGameState.Tindrag; i++)
            {
                game.Frames(60);
                game.Drag(new Vector2(384, 400), new Vector2(i % 2 == 0 ? 750 : 20, 400));
            }
            game.WaitFor(() => P().livestats.getfishinggamestate() == FishGameState.WaitingForBite);
            HookTheFish();
            ReelIn();
            game.WaitFor(() => P().livestats.getfishinggamestate() == FishGameState.CatchResult);
            game.Frames(60);
            game.WaitFor(() => !PreRsultsManager.IsACtive);
            Log("result: drop " + game.OnGameThread(() => P().livestats.FishDropFroLastCast.fish.THisFishIndex) + " gameover " + game.OnGameThread(() => F(F(Controller(), "catchresults"), "IsGameOver")));
        }

        void TapResultButton(string side, int tries = 12)
        {
            object results = game.OnGameThread(() => F(Controller(), "catchresults"));
            for (int i = 0; i < tries && game.OnGameThread(() => !(bool)F(results, "Exiting") && P().livestats.getfishinggamestate() == FishGameState.CatchResult && Game1.gamestate == GAMESTATE.FishingGame); i++)
            {
                game.Tap(game.OnGameThread(() => (Vector2)F(results, "CentrePoint") + ((AmazBuyButton)F(F(results, "catchbuttons"), side)).vLocation));
                game.Frames(30);
            }
        }

        [Fact]
        public void JunkMail_FirstJunkMail_InterstitialTicketTreasureIslandAndBack()
        {
            ReachMenuAsSeasonedPlayer(TutorialType.GotFirstJunkMail);
            try
            {
                game.OnGameThread(() => FlagSettings.ForceInterstitials = true);
                CastAndHook(true);
                game.OnGameThread(() => FlagSettings.ForceInterstitials = false);
                Assert.Equal(TutorialType.GotFirstJunkMail, game.OnGameThread(() => TutorialManager.activeTutorial));
                object jm = game.OnGameThread(() => F(Tutorials(), "junkmail"));
                Func<int> idx = () => game.OnGameThread(() => (int)F(jm, "Index"));
                // The two messages over the result.
                for (int i = 0; i < 10 && idx() < 2; i++) { game.Tap(new Vector2(384, 900)); game.Frames(40); }
                Log("junk tutorial index " + idx());
                game.Frames(200);
                TapResultButton("RightButton");
                game.WaitFor(() => Game1.gamestate == GAMESTATE.Interstitial, 300);
                Log("in interstitial; index " + idx());
                game.Frames(300);
                for (int i = 0; i < 20 && game.OnGameThread(() => Game1.gamestate) == GAMESTATE.Interstitial; i++) { game.Tap(new Vector2(384, 512)); game.Frames(60); }
                game.WaitFor(() => Game1.gamestate == GAMESTATE.FishingGame, 600);
                game.Frames(30);
                Log("back; index " + idx() + " jmail " + game.OnGameThread(() => P().stats.GetJunkMail(true, out bool _)) + " uiblocked " + game.OnGameThread(() => GameFlags.UI_JunkMailUIBlocked));
                Assert.Equal(4, idx());
                Assert.Equal(50, game.OnGameThread(() => P().stats.GetJunkMail(true, out bool _)));
                // The EquipMe message is typed; tap to finish it (taps on it do nothing else).
                game.Frames(200);
                game.Tap(new Vector2(600, 900));
                game.Frames(60);
                object ui = game.OnGameThread(() => F(GameStateManager.gamehudmanager, "junkmailUI"));
                game.WaitFor(() => ((SEngine.LerpHandler_Float)F(ui, "lerper")).Value == 0f && P().livestats.getfishinggamestate() == FishGameState.WaitingToCasst, 600);
                Log("ticket: canvisit " + game.OnGameThread(() => F(ui, "CanVisitIsland")) + " icon " + game.OnGameThread(() => ((global::DesertIslandFishing.GeneralUI.GameHUD.IconButton)F(ui, "icon")).iconbttontype) + " at " + game.OnGameThread(() => ((global::DesertIslandFishing.GeneralUI.GameHUD.IconButton)F(ui, "icon")).vLocation));
                game.Tap(game.OnGameThread(() => ((global::DesertIslandFishing.GeneralUI.GameHUD.IconButton)F(ui, "icon")).vLocation));
                game.WaitFor(() => GameFlags.GetIslandName() == IslandName.TreasureIsland, 600);
                Log("on treasure island; index " + idx());
                game.WaitFor(() => Game1.gamestate == GAMESTATE.LogoScreen || Game1.gamestate == GAMESTATE.Menu, 600);
                game.Frames(400);
                game.TapWhile(() => Game1.gamestate == GAMESTATE.LogoScreen, 100, 30);
                game.WaitFor(() => Game1.gamestate == GAMESTATE.Menu, 900);
                Log("TI menu; TI_Tns " + game.OnGameThread(() => P().stats.TI_Tns.GetUnvallidatedValue()));
                for (int round = 0; round < 3; round++)
                {
                    CastAndHook(round == 0 || game.OnGameThread(() => Game1.gamestate) == GAMESTATE.Menu);
                    TapResultButton("RightButton", 20);
                    game.WaitFor(() => P().livestats.getfishinggamestate() != FishGameState.CatchResult, 600);
                    Log("TI round " + round + " done; TI_Tns " + game.OnGameThread(() => P().stats.TI_Tns.GetUnvallidatedValue()) + " coins " + game.OnGameThread(() => P().inventory.GetCoins(false)));
                }
                game.Frames(120);
                for (int i = 0; i < 10 && game.OnGameThread(() => GameFlags.GetIslandName()) == IslandName.TreasureIsland; i++) { game.Tap(new Vector2(384, 512)); game.Frames(60); }
                game.WaitFor(() => GameFlags.GetIslandName() != IslandName.TreasureIsland, 600);
                game.WaitFor(() => Game1.gamestate == GAMESTATE.Menu, 600);
                Log("back home; index " + idx());
                game.Frames(200);
                for (int i = 0; i < 10 && game.OnGameThread(() => TutorialManager.activeTutorial) == TutorialType.GotFirstJunkMail; i++) { game.Tap(new Vector2(600, 900)); game.Frames(60); }
                Log("end");
                Assert.True(game.OnGameThread(() => P().stats.HasThisTutorialBeenCompleted(TutorialType.GotFirstJunkMail)));
            }
            finally
            {
                game.OnGameThread(() => { FlagSettings.ForceInterstitials = false; TutorialManager.activeTutorial = TutorialType.None; TutorialManager.TutorialIsActive = false; });
                game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            }
        }

        [Fact]
        public void JunkMail_WatchedVideoAdvert_TVDropToGiveItemAndBack()
        {
            ReachMenuAsSeasonedPlayer(TutorialType.WatchedVideoAdvert);
            try
            {
                game.OnGameThread(() => FlagSettings.ForceWatchAdvert = true);
                CastAndHook(true);
                game.OnGameThread(() => FlagSettings.ForceWatchAdvert = false);
                Assert.Equal(TutorialType.WatchedVideoAdvert, game.OnGameThread(() => TutorialManager.activeTutorial));
                object vt = game.OnGameThread(() => F(Tutorials(), "videotutorial"));
                Func<int> idx = () => game.OnGameThread(() => (int)F(vt, "Index"));
                for (int i = 0; i < 10 && idx() < 2; i++) { game.Tap(new Vector2(600, 900)); game.Frames(40); }
                Log("video tutorial index " + idx());
                TapResultButton("RightButton");
                game.WaitFor(() => Game1.gamestate == GAMESTATE.GiveItem, 600);
                Log("give item; index " + idx());
                game.Frames(120);
                object gi = game.OnGameThread(() => F(F(game.Game, "gamestatemanager"), "giveitemmanager"));
                for (int i = 0; i < 10 && game.OnGameThread(() => Game1.gamestate) == GAMESTATE.GiveItem; i++)
                {
                    game.Tap(game.OnGameThread(() => (Vector2)F(F(F(gi, "bookreveal"), "usenowbutton"), "ButtonLocation")));
                    game.Frames(60);
                }
                game.WaitFor(() => Game1.gamestate == GAMESTATE.FishingGame, 600);
                game.Frames(30);
                Log("back; index " + idx());
                for (int i = 0; i < 10 && game.OnGameThread(() => TutorialManager.activeTutorial) == TutorialType.WatchedVideoAdvert; i++) { game.Tap(new Vector2(600, 900)); game.Frames(60); }
                Assert.True(game.OnGameThread(() => P().stats.HasThisTutorialBeenCompleted(TutorialType.WatchedVideoAdvert)));
            }
            finally
            {
                game.OnGameThread(() => { FlagSettings.ForceWatchAdvert = false; TutorialManager.activeTutorial = TutorialType.None; TutorialManager.TutorialIsActive = false; });
                game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            }
        }
    }
}
