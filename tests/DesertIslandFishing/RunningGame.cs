using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Android.App;
using DesertIslandFishing;
using DesertIslandFishing_Android;
using GameServer;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Spring.Comms;
using Xunit;

namespace Tests.DesertIslandFishing
{
    [CollectionDefinition("Running game", DisableParallelization = true)]
    public class RunningGameCollection : ICollectionFixture<RunningGame> { }

    /// <summary>
    /// The game as the launcher starts it (MainActivity, then Android's lifecycle) against an in-process
    /// stand-in server, with saves in a folder of its own. It runs on a thread of its own; a test hands it
    /// steps that run inside the game's own frames, and taps that reach the game through MonoGame's touch panel.
    /// </summary>
    public sealed class RunningGame : IDisposable
    {
        public readonly StandInServer Server = new StandInServer();
        public readonly string SaveFolder = Path.Combine(Path.GetTempPath(), "dif-game-" + Guid.NewGuid());
        public Game Game;
        readonly BlockingCollection<Action> frames = new BlockingCollection<Action>();
        readonly Thread thread;
        Exception crash;
        /// <summary>The screens the game went through from its first frame until the menu or a test's first GoTo (read on the game thread).</summary>
        internal readonly List<GAMESTATE> StatesFromStart = new List<GAMESTATE>();
        bool startOver;

        public RunningGame()
        {
            Server.Start(0);
            SpringCommManager.ServerAddress = "127.0.0.1:" + Server.Port;
            SEngine.Reader.StorageFolder = SaveFolder;
            SEngine.Localization.Localization.ContentRoot = "Content";
            SEngine.FileInOut.CSVFileReader.ContentFolder = "Content";
            MainActivity activity = new MainActivity();
            Activity.ContentViewSet += (sender, view) =>
            {
                if (sender == activity)
                {
                    Game = (Game)typeof(MainActivity).GetField("game", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(activity);
                    Game.Components.Add(new FrameHook(Game, this));
                }
            };
            thread = new Thread(() =>
            {
                try { Launcher.Program.Run(activity); }
                catch (Exception e) { crash = e; }
            });
            thread.Start();
        }

        /// <summary>
        /// Lets the splash run, taps the logo screen as a player does, and waits for the island menu.
        /// </summary>
        public void ReachMenu()
        {
            WaitFor(() => Game1.gamestate != GAMESTATE.SplashScreenSetUp && Game1.gamestate != GAMESTATE.SplashScreen && Game1.gamestate != GAMESTATE.LogoScreenSetUp, 3000);
            if (OnGameThread(() => Game1.gamestate != GAMESTATE.LogoScreen && Game1.gamestate != GAMESTATE.Menu))
            {
                GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            }
            TapWhile(() => Game1.gamestate == GAMESTATE.LogoScreen, 100, 10);
            WaitFor(() => Game1.gamestate == GAMESTATE.Menu);
        }

        class FrameHook : GameComponent
        {
            readonly RunningGame owner;
            public FrameHook(Game game, RunningGame owner) : base(game) { this.owner = owner; UpdateOrder = -1; }
            public override void Update(GameTime gameTime)
            {
                if (!owner.startOver && (owner.StatesFromStart.Count == 0 || owner.StatesFromStart[owner.StatesFromStart.Count - 1] != Game1.gamestate))
                {
                    owner.StatesFromStart.Add(Game1.gamestate);
                    owner.startOver = Game1.gamestate == GAMESTATE.Menu;
                }
                Action step;
                if (owner.frames.TryTake(out step)) step();
            }
        }

        /// <summary>The game's first player (Game1's private players[0]); read and change it on the game thread.</summary>
        internal Player Player
        {
            get { return ((Player[])typeof(Game1).GetField("players", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Game))[0]; }
        }

        /// <summary>Runs the action inside a frame of its own, after the game's own update, and waits for it.</summary>
        public T OnGameThread<T>(Func<T> action)
        {
            T result = default(T);
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                frames.Add(() => { try { result = action(); } catch (Exception e) { error = e; } done.Set(); });
                while (!done.Wait(50))
                {
                    if (crash != null || !thread.IsAlive) throw new Exception("The game stopped", crash);
                }
            }
            if (error != null) throw new Exception("Step failed", error);
            return result;
        }

        public void OnGameThread(Action action)
        {
            OnGameThread(() => { action(); return true; });
        }

        /// <summary>Lets frames run until the condition holds, checked inside a frame; fails after maxFrames.</summary>
        public void WaitFor(Func<bool> condition, int maxFrames = 600)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (OnGameThread(condition)) return;
            }
            Assert.Fail("The game did not reach the expected state in " + maxFrames + " frames; it is at " + OnGameThread(() => Game1.gamestate));
        }

        public void Frames(int count)
        {
            for (int i = 0; i < count; i++) OnGameThread(() => true);
        }

        static readonly MethodInfo addTouch = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.Static | BindingFlags.NonPublic,
            null, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) }, null);

        /// <summary>
        /// A finger pressed then lifted a few frames later at a point in the game's reference units (the
        /// units its buttons are laid out in), as a player's tap reaches the game.
        /// </summary>
        public void Tap(Vector2 referencePoint, int framesHeld = 2)
        {
            Vector2 pixels = referencePoint * SEngine.Sengine.ScreenRatio;
            OnGameThread(() => addTouch.Invoke(null, new object[] { 1, TouchLocationState.Pressed, pixels }));
            Frames(framesHeld);
            OnGameThread(() => addTouch.Invoke(null, new object[] { 1, TouchLocationState.Released, pixels }));
            Frames(2);
        }

        /// <summary>Taps the screen's centre (or the given point), as a player taps a message away, while the condition holds (at most tries times).</summary>
        public void TapWhile(Func<bool> condition, int tries, int framesBetween, Vector2? at = null)
        {
            for (int i = 0; i < tries && OnGameThread(condition); i++)
            {
                Tap(at ?? new Vector2(384, 512));
                Frames(framesBetween);
            }
        }

        /// <summary>A finger put down, kept down or lifted at a point in reference units, for one frame.</summary>
        public void Touch(TouchLocationState state, Vector2 referencePoint)
        {
            OnGameThread(() => addTouch.Invoke(null, new object[] { 1, state, referencePoint * SEngine.Sengine.ScreenRatio }));
        }

        /// <summary>A finger pressed at one point, moved there to the other over some frames, then lifted (reference units).</summary>
        public void Drag(Vector2 from, Vector2 to, int steps = 20)
        {
            OnGameThread(() => addTouch.Invoke(null, new object[] { 1, TouchLocationState.Pressed, from * SEngine.Sengine.ScreenRatio }));
            for (int i = 1; i <= steps; i++)
            {
                Vector2 pixels = Vector2.Lerp(from, to, i / (float)steps) * SEngine.Sengine.ScreenRatio;
                OnGameThread(() => addTouch.Invoke(null, new object[] { 1, TouchLocationState.Moved, pixels }));
            }
            OnGameThread(() => addTouch.Invoke(null, new object[] { 1, TouchLocationState.Released, to * SEngine.Sengine.ScreenRatio }));
            Frames(2);
        }

        /// <summary>Switches the game to a screen as the game's own buttons do, and waits until it is there.</summary>
        internal void GoTo(GAMESTATE setUp, GAMESTATE reached)
        {
            OnGameThread(() => { startOver = true; Game1.SetNextGameState(setUp); Game1.ForceCheckStateSwitch = true; });
            WaitFor(() => Game1.gamestate == reached);
        }

        public void Dispose()
        {
            if (Game != null && thread.IsAlive)
            {
                frames.Add(() => Game.Exit());
                thread.Join(20000);
            }
            Server.Stop();
        }
    }
}
