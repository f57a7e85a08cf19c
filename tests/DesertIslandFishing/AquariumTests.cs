/*
 * Drives the running game through the shared RunningGame fixture of the "Running game" collection.
 * Game objects are read and changed through game.OnGameThread, input goes through Tap and Touch,
 * and time passes through Frames and WaitFor. Private members are reached by reflection: Field
 * reads a field of any visibility, instance or static, on an object's runtime type, and Screen
 * follows Game's gamestatemanager to one named screen manager. Each test starts from ReachMenu,
 * sets up flags and the collection as a player at that point would have them, moves between states
 * with GoTo, restores what it changed, and ends back at the menu so the next test starts there.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using DesertIslandFishing;
using DesertIslandFishing.Aquarium.Environment.FishTanks;
using DesertIslandFishing.Aquarium.Environment.FishTanks.Tank;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.FishTray;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using Xunit;
using Game1 = DesertIslandFishing.Game1;

namespace Tests.DesertIslandFishing
{
    /// <summary>
    /// Placement customization, the aquarium and a tutorial message, in the running game.
    /// </summary>
    [Collection("Running game")]
    public class AquariumTests
    {
        readonly RunningGame game;
        public AquariumTests(RunningGame game) { this.game = game; }

        Player ThePlayer()
        {
            // Reads the players array on Game1 by reflection and takes the first player.
            return ((Player[])typeof(Game1).GetField("players", BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(game.Game))[0];
        }

        static object Field(object owner, string name)
        {
            // GetField searches only the runtime type's own declared private fields, and a name it
            // doesn't find gives null, so the GetValue call then throws a NullReferenceException.
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        object Screen(string manager)
        {
            return Field(Field(game.Game, "gamestatemanager"), manager);
        }

        /// <summary>
        /// Gives the player a placeable item and enters placement customization where the palm pilot's
        /// customize icon leads (it also sets the flag), until its buttons are in; returns its UI.
        /// </summary>
        object EnterPlacementWithAnItem()
        {
            game.ReachMenu();
            game.OnGameThread(() =>
            {
                Player player = ThePlayer();
                // Takes the first fish index that can be placed and lands one, so the placement
                // screen has an item to drop; First throws if no fish can be placed.
                int owned = Enumerable.Range(0, player.fishdata.fish.Length).First(f => player.fishdata.fish[f].CanBePlaced);
                player.collection.collectionentries[owned].LandedFish(owned);
                GameFlags.IslandCustomizationFromPalmPilot = true;
            });
            game.GoTo(GAMESTATE.PlacementCustomizationSetUp, GAMESTATE.PlacementCustomization);
            object ui = game.OnGameThread(() => Field(Screen("customizationManager"), "customiationUIManager"));
            // Waits until the customization buttons finish showing, since taps before then are not
            // acted on.
            game.WaitFor(() => ((dynamic)Field(ui, "customizationButtons")).ShowLerpComplete());
            return ui;
        }

        [Fact]
        public void PlacedItemStaysOnTheIslandAfterLeaving()
        {
            object ui = EnterPlacementWithAnItem();
            Player player = game.OnGameThread(() => ThePlayer());

            // Tapping a point 30 units off the island's location on y drops the item onto the
            // island.
            game.Tap(game.OnGameThread(() => RenderMath.TranslateWorldSpaceToScreenSpace(IslandManager.island.vLocation + new Vector2(0f, -30f))));
            // Save takes no tap before Done.
            object buttons = game.OnGameThread(() => Field(Field(Field(ui, "confirmWindow"), "confirmWindowContent"), "buttonHolders"));
            // The save button's location is read once and reused for both taps below.
            Vector2 save = game.OnGameThread(() => ((GameObject)Field(buttons, "saveChangesButton")).vLocation);
            game.Tap(save);
            // The first save tap came before Done, so nothing has been stored for the island yet.
            Assert.Empty(game.OnGameThread(() => player.islandCustomization.GetThisIsland((int)GameFlags.GetIslandName()).GetThisIslandItems()));
            // Done is tapped only once the buttons have shown and doneLerper has reached 0.
            game.WaitFor(() => ((dynamic)Field(ui, "customizationButtons")).ShowLerpComplete() && ((LerpHandler_Float)Field(ui, "doneLerper")).Value == 0);
            game.Tap(game.OnGameThread(() => ((GameObject)Field(ui, "doneButton")).vLocation));
            game.WaitFor(() => ((LerpHandler_Float)Field(Field(ui, "confirmWindow"), "lerper")).Value == 0);
            game.Tap(save);
            // Saving from the confirm window leaves placement and returns to FishingGame.
            game.WaitFor(() => Game1.gamestate == GAMESTATE.FishingGame);

            Assert.Single(game.OnGameThread(() => player.islandCustomization.GetThisIsland((int)GameFlags.GetIslandName()).GetThisIslandItems()));
            object worldItems = game.OnGameThread(() => Field(Screen("worldrendermanager"), "custItems"));
            // The item must be drawn by the world renderer either behind or in front, so the two
            // lists together hold exactly one.
            Assert.Equal(1, ((IList)Field(worldItems, "itemsBack")).Count + ((IList)Field(worldItems, "itemsFront")).Count);
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void IslandPlacement_ItemDroppedOnTheIslandStays_IntoTheSeaGoesBackToTheCollection()
        {
            EnterPlacementWithAnItem();
            Player player = game.OnGameThread(() => ThePlayer());
            IList items = game.OnGameThread(() => (IList)Field(Field(Screen("customizationManager"), "itemdropmanager"), "items"));
            // ProductArrayIndexToPlace is the collection entry the drops take from; held reads its
            // count on the game thread each time it is called.
            int item = game.OnGameThread(() => player.livestats.ProductArrayIndexToPlace);
            Func<int> held = () => game.OnGameThread(() => player.collection.collectionentries[item].GetCurrentTotalHeld(true));
            int before = held();

            // Left of the island's ground, the finger takes one out of the collection; let go, it falls into the sea and comes back.
            Vector2 sea = game.OnGameThread(() => RenderMath.TranslateWorldSpaceToScreenSpace(IslandManager.island.vLocation + new Vector2(-400f, -30f)));
            game.Touch(TouchLocationState.Pressed, sea);
            game.Frames(2);
            // Two frames after the press, one item has left the collection.
            Assert.Equal(before - 1, held());
            game.Touch(TouchLocationState.Released, sea);
            // 300 frames give the released item time to fall into the sea and return, leaving no
            // dropped item and the count back where it began.
            game.Frames(300);
            Assert.Equal(0, game.OnGameThread(() => items.Count));
            Assert.Equal(before, held());

            game.Tap(game.OnGameThread(() => RenderMath.TranslateWorldSpaceToScreenSpace(IslandManager.island.vLocation + new Vector2(0f, -30f))));
            game.Frames(300);
            // The same tap on the island keeps the item: one dropped item remains and the
            // collection is one down.
            Assert.Equal(1, game.OnGameThread(() => items.Count));
            Assert.Equal(before - 1, held());

            game.OnGameThread(() => GameFlags.IslandCustomizationFromPalmPilot = false);
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void PalmPilotsCustomizeIconOpensPlacementCustomization()
        {
            game.ReachMenu();
            // The two flags are kept so they can be restored at the end of the test.
            bool[] before = game.OnGameThread(() => new[] { GameFlags.UI_PalmPilotEnabled, GameFlags.CanPlaceIslandCustomization });
            // A player who has caught the palm pilot and been through the island customization lesson.
            game.OnGameThread(() => { GameFlags.UI_PalmPilotEnabled = true; GameFlags.CanPlaceIslandCustomization = true; });
            // The menu is entered again after the flags are set.
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
            // gamehudmanager is a static field of GameStateManager, so it is read with a null
            // target.
            object hud = typeof(GameStateManager).GetField("gamehudmanager", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            IconButton palm = game.OnGameThread(() => ((IList)Field(Field(hud, "shortcutbuttons"), "iconbuttons")).Cast<IconButton>().First(b => b.iconbttontype == IconButtonType.PalmPilot));
            game.WaitFor(() => palm.CanBeSelected());
            game.Tap(game.OnGameThread(() => palm.vLocation));
            game.WaitFor(() => Game1.gamestate == GAMESTATE.PalmPilot);
            object device = game.OnGameThread(() => Field(Screen("palmPilotManager"), "devicehandler"));
            IconButton customize = null;
            game.WaitFor(() =>
            {
                // The icon is looked up again on every poll. The tap waits until its lerper is 0
                // and the device's Offset is zero, so it lands where the icon sits at rest.
                customize = ((IList)Field(Field(Field(Field(Screen("palmPilotManager"), "palmstatemanager"), "palmisons"), "iconArray"), "iconbuttons")).Cast<IconButton>().First(b => b.iconbttontype == IconButtonType.CustomizeIsland);
                return ((LerpHandler_Float)Field(customize, "lerper")).Value == 0f && (Vector2)Field(device, "Offset") == Vector2.Zero;
            });
            game.Tap(game.OnGameThread(() => customize.vLocation));

            game.WaitFor(() => Game1.gamestate == GAMESTATE.PlacementCustomization);
            // Restores both saved flags and clears IslandCustomizationFromPalmPilot, which the
            // customize icon set.
            game.OnGameThread(() => { GameFlags.UI_PalmPilotEnabled = before[0]; GameFlags.CanPlaceIslandCustomization = before[1]; GameFlags.IslandCustomizationFromPalmPilot = false; });
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        static Vector2 At(object gameObject) { return ((GameObject)gameObject).vLocation; }

        static object Item(object list, int index) { return ((IList)list)[index]; }

        [Fact]
        public void FishAddedToATankAndVisitorsWalkIn()
        {
            game.ReachMenu();
            Player player = game.OnGameThread(() => ThePlayer());
            int fish = game.OnGameThread(() =>
            {
                TankSize size = TankSetHolder.GetTankLayoutToTankSize(player.aquariumstatus.GetAquaium(0).tanklayout);
                // Picks the first fish that fits the first aquarium's tank size and isn't held
                // yet, then lands one so the tray has something to offer.
                int f = Enumerable.Range(0, player.fishdata.fish.Length).First(i => TankData.CanThisFishFitInThisTank(player.fishdata.fish[i].GetTankSize(), size) && !player.collection.collectionentries[i].GetIsCurrentlyHeld());
                player.collection.collectionentries[f].LandedFish(f);
                return f;
            });
            // Where the HUD's aquarium icon leads.
            game.GoTo(GAMESTATE.AquariaumSetUp, GAMESTATE.Aquarium);
            object aquarium = game.OnGameThread(() => Screen("aquariumManager"));
            object tank = game.OnGameThread(() => Item(Field(Field(Item(Field(Field(Field(aquarium, "aquariumWorldManager"), "tankmanager"), "tanks"), 0), "tankrenderer"), "tanks"), 0));
            IList visitors = game.OnGameThread(() => (IList)Field(Field(Field(aquarium, "aquariumWorldManager"), "characters"), "walkingguys"));
            float[] before = game.OnGameThread(() => visitors.Cast<object>().Select(v => ((GameObject)Field(v, "character")).vLocation.X).ToArray());
            game.Frames(30);
            // After 30 frames at least one active visitor must stand at an x position no visitor
            // had before, which shows someone has walked.
            Assert.Contains(game.OnGameThread(() => visitors.Cast<object>().Where(v => (bool)Field(v, "Active")).Select(v => ((GameObject)Field(v, "character")).vLocation.X).ToArray()), x => !before.Contains(x));

            game.Tap(game.OnGameThread(() => RenderMath.TranslateWorldSpaceToScreenSpace(At(Field(tank, "BackSide")))));
            object ui = game.OnGameThread(() => Field(aquarium, "tankuimanager"));
            // Waits for the tank summary to exist and its device to stop moving before tapping
            // inside it.
            game.WaitFor(() => Field(ui, "tanksummary") != null && ((dynamic)Field(Field(ui, "tanksummary"), "devicehandler")).Offset == Vector2.Zero);
            object state = game.OnGameThread(() => Field(Field(ui, "tanksummary"), "currentfishsummary"));
            object panel = game.OnGameThread(() => Field(state, "buttonpanel"));
            // The button's location is relative, so the tap adds the fish icon's location and the
            // panel offset to it.
            game.Tap(game.OnGameThread(() => At(Item(Field(panel, "buttons"), 0)) + At(Field(state, "fishicon")) + (Vector2)Field(panel, "panelOffset")));
            object select = game.OnGameThread(() => Field(state, "selectnewfishmanager"));
            game.Frames(300);
            object tray = game.OnGameThread(() => Field(select, "FishSelector"));
            object icon = game.OnGameThread(() => Field(Item(Field(tray, "fishintabnkicons"), 0), "fishicon"));
            // The tray is drawn shifted by DrawOffset along x, so the first icon's tap point is
            // shifted by the same amount.
            game.Tap(game.OnGameThread(() => At(icon) + new Vector2((float)Field(tray, "DrawOffset"), 0)));
            object summary = game.OnGameThread(() => Field(select, "usefishsummary"));
            game.WaitFor(() => ((LerpHandler_Float)Field(summary, "lerper")).Value == 0);
            // The use button's screen point is its location plus the summary's ExtraOffset and
            // BuyButtonOffset.
            game.Tap(game.OnGameThread(() => At(Field(summary, "Button")) + (Vector2)Field(summary, "ExtraOffset") + (Vector2)Field(summary, "BuyButtonOffset")));
            game.Frames(10);

            // The tray lists every fish held, the one given above among them; the first is the one picked.
            int placed = game.OnGameThread(() => player.aquariumstatus.GetAquaium(0).GetFishInHere(0));
            // Slot 0 of the first aquarium must hold a fish index of zero or more, and that fish
            // must no longer be held.
            Assert.True(placed >= 0);
            Assert.False(game.OnGameThread(() => player.collection.collectionentries[placed].GetIsCurrentlyHeld()));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }

        [Fact]
        public void AHeldFishIsOfferedForATankOfItsOwnSize()
        {
            game.ReachMenu();
            Player player = game.OnGameThread(() => ThePlayer());
            bool offered = game.OnGameThread(() =>
            {
                // A fish whose best tank is a small standard one, as the four-tank layout holds.
                int f = Enumerable.Range(0, player.fishdata.fish.Length).First(i => player.fishdata.fish[i].GetTankSize() == TankSize.Small_Standard);
                player.collection.collectionentries[f].LandedFish(f);
                // The fish just landed must be among those offered for a Small_Standard tank.
                return SelectNewFishManager.GetFishThatFitInThisTank(TankSize.Small_Standard, false, player).Any(p => p.FishIndex == f);
            });
            Assert.True(offered);
        }

        [Fact]
        public void TutorialClosesOnATapAndItsFlagIsSaved()
        {
            game.ReachMenu();
            game.GoTo(GAMESTATE.FishingGameSetUp, GAMESTATE.FishingGame);
            Player player = game.OnGameThread(() => ThePlayer());
            game.OnGameThread(() =>
            {
                // A player this far is past the first-cast tutorials, which hold saves back; not past this
                // lesson yet, and saved so.
                GameFlags.BlockSave = false;
                ((bool[])Field(player.stats, "TutorialsShownArray"))[(int)TutorialType.IslandCustomization] = false;
                GameFlags.CanPlaceIslandCustomization = false;
                // Saving now writes the lesson as not yet done, so the load at the end shows what
                // closing the tutorial saved.
                player.SaveThisPlayer(false, false, false);
                // As the catch results start it.
                TutorialManager.ActivateTutorial(TutorialType.IslandCustomization);
            });
            // Taps wait until the screen fade has fully cleared.
            game.WaitFor(() => Game1.screenfade.fAlpha == 0);
            // The message slides in, then a tap completes its text and the next one closes it.
            for (int i = 0; i < 20 && game.OnGameThread(() => TutorialManager.activeTutorial) != TutorialType.None; i++)
                game.Tap(new Vector2(512, 400), 20);

            Assert.Equal(TutorialType.None, game.OnGameThread(() => TutorialManager.activeTutorial));
            Assert.True(game.OnGameThread(() => GameFlags.CanPlaceIslandCustomization));
            Assert.True(game.OnGameThread(() =>
            {
                // A separate Player loaded from the save shows the completed tutorial was written
                // to the save, not just set in memory; it gets the same fishdata before
                // LoadThisPlayer.
                Player saved = new Player(0, global::TaldeVan.TaldeVanManager.Instance);
                saved.fishdata = player.fishdata;
                saved.LoadThisPlayer(player.fishdata, game.Game.Content);
                return saved.stats.HasThisTutorialBeenCompleted(TutorialType.IslandCustomization);
            }));
            game.GoTo(GAMESTATE.MenuSetUp, GAMESTATE.Menu);
        }
    }
}
