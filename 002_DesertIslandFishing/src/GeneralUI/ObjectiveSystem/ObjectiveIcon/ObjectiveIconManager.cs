/*
 * Runs a HUD icon that a float lerper slides between hidden (-1) and shown (0): Offset.Y is the
 * value times -400, so -1 moves it 400 units down, and drawing is skipped at -1. Each update
 * decides the lerp target from tutorial and cast flags, advances the lerper, then lets the icon
 * report a tap that switches the game state. During the HasCaughtRadar tutorial taps are blocked
 * and a small overlay flashes instead. Everything is skipped while FlagSettings.DisableRader is
 * set.
 */
using DesertIslandFishing.GeneralUI.GameHUD;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Lerp;
using SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.ObjectiveSystem.ObjectiveIcon {
	internal class ObjectiveIconManager {
		private obj_Icon icon;
		/// <summary>
		/// Static, so all instances share it, and every constructor resets it to (90, 650).
		/// </summary>
		internal static Vector2 Location;
		private Vector2 Offset;
		private LerpHandler_Float lerper;
		private objContents objectivecontents;
		private IconPressCannot iconcannot;
		private bool forceoff;
		private bool StartedPop;
		internal static Rectangle DrawRect = new Rectangle(1, 550, 61, 61);
		/// <summary>
		/// One-shot request: the next update enables the objective summary, sets the lerper to 0,
		/// pops the icon in and clears the flag.
		/// </summary>
		internal static bool ForceActivateFromUnlock = false;

		public ObjectiveIconManager() {
			icon = new obj_Icon();
			Location = new Vector2(90, 650);
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, -1, -1, 3);
			Offset = Vector2.Zero;
			objectivecontents = new objContents();
			iconcannot = new IconPressCannot();
			SetPositionsOnRotate();
		}

		public void UpdateObjectiveIconManager(float DeltaTime, Player player) {
			if(!FlagSettings.DisableRader) {
				if(ForceActivateFromUnlock) {
					GameFlags.ObjectiveSummaryIsEnabled = true;
					lerper.SetLerp(true, 0, 0, 3);
					icon.PopIn();
					StartedPop = true;
					ForceActivateFromUnlock = false;
				}
				if(Orientation.RotationFlippedThisFrame) {
					SetPositionsOnRotate();
				}

				// If both flags are set in the same frame, the later check wins and the icon is
				// not forced off.
				if(GameFlags.LerpOffShortcutsDuringCastNow) {
					forceoff = true;
				}
				if(GameFlags.LerpOnShortcutsCast_OrCatch_Over) {
					forceoff = false;
				}

				//////////////////////////////////// LERPER CONTROL //////////////////
				if(Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.HasCaughtRadar) {
					// TargetValue is checked first so SetLerp is only called when the target
					// changes.
					if(StartedPop && lerper.TargetValue != 0) {
						lerper.SetLerp(false, -1f, 0f, 3f, true);
					}
				} else {
					// Show when the summary is enabled, no tutorial or one of two listed tutorials
					// is active, and nothing forces it off.
					if(GameFlags.ObjectiveSummaryIsEnabled && (!Tutorials.TutorialManager.TutorialIsActive || Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.TinderCardIntro || Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.ReelIn_GetLineIntoFishBar) && !forceoff) {
						if(lerper.TargetValue != 0) {
							lerper.SetLerp(false, -1f, 0f, 3f, true);
						}
					} else {
						if(lerper.TargetValue != -1) {
							// Hide only when a tutorial is active or forced off, so a disabled
							// summary alone leaves the current target as it is.
							if(Tutorials.TutorialManager.TutorialIsActive || forceoff) {
								lerper.SetLerp(false, -1f, -1f, 3f, true);
							}
						}
					}
				}
				lerper.UpdateLerpHandler(DeltaTime);
				//////////////////////////////////// LERPER CONTROL END //////////////////
				objectivecontents.UpdateobjContents(DeltaTime, player);
				Offset.Y = lerper.Value * -400;
				// A tap released on the icon requests the next state and forces the switch check,
				// except during HasCaughtRadar.
				if(icon.Updateobj_Icon(DeltaTime, player, Location + Offset) && Tutorials.TutorialManager.activeTutorial != Tutorials.TutorialType.HasCaughtRadar) {
					Game1.SetNextGameState(GAMESTATE.RadarVidewSetUp);
					Game1.ForceCheckStateSwitch = true;
				}

				// During that tutorial, touching the icon flashes the overlay instead; it restarts
				// at full alpha each frame the touch stays on the icon.
				if(icon.MouseOver && Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.HasCaughtRadar) {
					iconcannot.ActivatePressCannot();
				}
				iconcannot.UpaateIconPressCannot();
			}
		}

		public void DrawObjectiveIconManager() {
			if(!FlagSettings.DisableRader) {
				if(lerper.Value > -1) {
					icon.Drawobj_Icon(Location + Offset);
					objectivecontents.DrawobjContents(Location + Offset, icon.ScaleMult);
					iconcannot.DrawIconPressCannot(Location + Offset);
				}
			}
		}

		public void SetPositionsOnRotate() {
			icon.SetPositionsOnRotate();
			iconcannot.SetPositionsOnRotate();
			objectivecontents.SetPositionsOnRotate(icon.scale);
		}
	}
}
