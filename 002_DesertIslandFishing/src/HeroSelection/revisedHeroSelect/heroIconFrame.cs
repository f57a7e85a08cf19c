/*
 * Draws a hero icon frame whose size is the rotation scale times a lerped factor, shrinking and
 * dimming when deselected or hidden, and reports released taps on it. SetPositionsOnRotate must
 * run before updates and draws, since it sets TranslatedScale, which otherwise stays 0 and
 * collapses the icon.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.HeroSelection.revisedHeroSelect
{
	class heroIconFrame : GameObject
	{
		static float MinScale = 0.9f;
		public heroIconFrame()
		{
			BaseScale = 3f;
			DrawRect = new Rectangle(183,41,50,50);
			lerper = new LerpHandler_Float ();
			// Starts at full size: the lerp runs from 1 to 1.
			lerper.SetLerp(true,1f,1f,3);
			SetDrawOriginToCentre();

		}

		float BaseScale;
		public bool UpdateheroheroIconFrame(Player player, Vector2 Offset, float DeltaTime)
		{
			lerper.UpdateLerpHandler (DeltaTime);
			bool Toggle = false;

			float vworallindent = Sengine.ScreenRatioUpwardsMultiplier.Y;
			if (!Orientation.IsLandscape)
			{
				vworallindent = Sengine.ScreenRationReductionMultiplier.Y;
			}

			scale = lerper.Value * TranslatedScale;

			if (player.player.touchinput.ReleaseTapArray [0].X > 0) {
				// The hit test uses the lerped scale, so a shrunk icon has a smaller target; its
				// height is scaled by the orientation's vertical multiplier.
				if (MathStuff.CheckPointCollision (true,vLocation + Offset, scale, DrawRect.Width, DrawRect.Height *vworallindent, player.player.touchinput.ReleaseTapArray [0])) {
					Toggle = true;
				}
			}
			return Toggle;
		}

		LerpHandler_Float lerper;

		float TranslatedScale;
		bool ControllerHidenSelect;
		public void HideSelection(bool IsHide)
		{
			ControllerHidenSelect = IsHide;
			if (IsHide) {
				// Hiding applies only to an icon whose lerp targets full size, shrinking it to 0.9
				// + 0.1 * 0.5 = 0.95 and dimming it to 0.7.
				if (lerper.TargetValue == 1f) {
					lerper.SetLerp (false, 1f, MinScale + (1f-MinScale) * 0.5f , 3, true);
					SetAllColours (0.7f, 0.7f, 0.7f);
				}
			} else {
				SetAllColours (1f, 1f, 1f);
				lerper.SetLerp (false, MinScale, 1f, 3, true);
			}
		}

		public void Select(bool Selected,bool ForceTransition)
		{
			if (Selected) {
				SetAllColours (1f, 1f, 1f);
				lerper.SetLerp (true, MinScale, 1f, 3, true);
			} else {
				SetAllColours (0.5f, 0.5f, 0.5f);
				lerper.SetLerp (true, MinScale, MinScale, 3, true);
			}

		}

		public void DrawheroheroIconFrame(Vector2 Offset,float AlphaMultiplaier)
		{
			scale = lerper.Value * TranslatedScale;
			Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset, scale, fAlpha * AlphaMultiplaier);

		}

		public void SetPositionsOnRotate()
		{
			scale =  OrientationMath.GetScaleToMatchRotation(BaseScale,false);
			TranslatedScale = scale;
		}
		public float GetWidth()
		{
			return scale * DrawRect.Width;
		}
		public float GetHeight()
		{
			// Uses BaseScale instead of the lerped scale, so unlike GetWidth the height does not
			// change with selection.
			float Value = BaseScale * DrawRect.Height;

			if (Orientation.IsLandscape) {
				Value *= Sengine.ScreenRatioUpwardsMultiplier.Y;
			} else {
				Value = OrientationMath.GetVerticalBetweenObjects (Value);
			}
			return (Value);
		}
	}
}
