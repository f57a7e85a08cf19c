/*
 * Shows a currency counter with a coin, or with a pearl when _IsGold is false, and slides it in
 * vertically through a float lerp. Until the OpenShop tutorial is done the lerp is parked at -400,
 * and each update checks for the tutorial and starts the slide to 0 once. Each update also lays
 * the parts out again when the orientation flips. Drawing adds the lerp value to the Y of the
 * counter and of the coin or pearl.
 */
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.CatchOfTheDay.COD_UI;
using DesertIslandFishing.Pearls;

namespace DesertIslandFishing.GeneralUI.GameHUD.Gold
{
	class GoldCounter
	{
    public CurrentGoldCounter currentgoldcounter;
    Coin coin;
    LerpHandler_Float lerper;

    /// <summary>
    /// True only while the OpenShop tutorial was incomplete at construction and the slide has not
    /// yet started.
    /// </summary>
    bool WaitingToACtivate = false;
    bool IsSmallVersion = false;

    bool IsGold;

    PearlObject pearl;

		public GoldCounter(Player player, bool _IsGold = true)
		{
      IsGold = _IsGold;
      currentgoldcounter = new CurrentGoldCounter(player, !IsGold);
      coin = new Coin(true);

      // The pearl exists only for non-gold counters, and each use of it is guarded by IsGold.
      if(!IsGold)
        pearl = new PearlObject();

      lerper = new LerpHandler_Float();

      if (!player.stats.HasThisTutorialBeenCompleted(Tutorials.TutorialType.OpenShop))
      {
        // Lerping from -400 to -400 keeps the counter hidden above until the slide starts.
        lerper.SetLerp(true, -400f, -400f, 3f);
        WaitingToACtivate = true;
      }

      // At this point IsSmallVersion is still false, so the full layout is used.
      SetPositionOnRotate(player);
		}

    /// <summary>
    /// The compact layout takes effect only at the next SetPositionOnRotate, either a direct call
    /// or an orientation flip.
    /// </summary>
    public void SetAsAmazonian()
    {
      IsSmallVersion = true;
    }
    
		public void UpdateGoldCounter(float DeltaTime, Player player, bool SetVerticalTpZeroOnRTotate = false)
		{
      if (Orientation.RotationFlippedThisFrame)
      {
        SetPositionOnRotate(player, SetVerticalTpZeroOnRTotate);
      }

      if (WaitingToACtivate && player.stats.HasThisTutorialBeenCompleted(Tutorials.TutorialType.OpenShop))
      {
        lerper.SetLerp(true, -400f, 0f, 3f);
        WaitingToACtivate = false;
      }

      lerper.UpdateLerpHandler(DeltaTime);

      coin.UpdateCoin(DeltaTime);
      if (!IsGold)
        pearl.UpdatePearlObject(DeltaTime);

      currentgoldcounter.UpdateCurrentGoldCounter(DeltaTime, player);
		}

		public void DrawGoldCounter(Vector2 Offset)
		{
      currentgoldcounter.DrawCurrentGoldCounter(new Vector2(0, lerper.Value) + Offset);

      if(IsGold)
        coin.DrawCoin(new Vector2(0, lerper.Value) + Offset);

      else
			  pearl.DrawPearlObject(new Vector2(0, lerper.Value) + Offset);
		}

    public void SetPositionOnRotate(Player player, bool SetYToZero = false)
    {      
      if (IsSmallVersion)
      {
        // The compact layout pins the lerp at 0 but leaves WaitingToACtivate as it is, so a later
        // tutorial completion still restarts the slide from -400.
        this.lerper.SetLerp(true, 0f, 0f, 3f);
        this.coin.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(.5f);

        if (!IsGold)
        {
          pearl.SetPositionsOnRotate(true);
        }
        this.currentgoldcounter.SetPositionsOnRotate(IsSmallVersion);

        if (Orientation.IsLandscape)
        {
          this.coin.vLocation = new Vector2(40f, 37f - 7f + (7 * Sengine.ScreenRationReductionMultiplier.Y));
          this.currentgoldcounter.vLocation = new Vector2(70f, 25f * Sengine.ScreenRationReductionMultiplier.Y);
        }
        else
        {
          this.coin.vLocation = new Vector2(50f, 33f - 0f + ((0f) * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant)); ;
          this.currentgoldcounter.vLocation = new Vector2(90f, 25f);
        }

        // Both parts move up by the smaller Y, so the upper one sits at 0 and their gap stays; in
        // portrait the coin's 33 and the counter's 25 become 8 and 0.
        if (SetYToZero)
        {
          if (this.coin.vLocation.Y > this.currentgoldcounter.vLocation.Y)
          {
            this.coin.vLocation.Y -= this.currentgoldcounter.vLocation.Y;
            this.currentgoldcounter.vLocation.Y = 0f;
          }
          else
          {
            this.currentgoldcounter.vLocation.Y -= this.coin.vLocation.Y;
            this.coin.vLocation.Y = 0f;
          }
        }

        if (!IsGold)
          this.pearl.vLocation = this.coin.vLocation;
      }
      else
      {
        this.coin.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(1f);

        this.currentgoldcounter.SetPositionsOnRotate(IsSmallVersion);
        // The full layout is shifted down by the catch-of-the-day icon's offset and right by the
        // left-side lerper's offset.
        float YToIncrease = CatchOfTheDayIcon.CurrentVerticalOffset;
        float XToIncrease = GameHudManager.leftSideLerper.GetOffset();

        this.coin.vLocation = new Vector2(40f + XToIncrease, 50f + YToIncrease);
        this.currentgoldcounter.vLocation = new Vector2(90f + XToIncrease, (25f + YToIncrease) * Sengine.ScreenRationReductionMultiplier.Y);

        // Portrait replaces both positions, while landscape keeps those above and multiplies them,
        // offsets included, and the coin's scale by the FlagSettings factor.
        if (!Orientation.IsLandscape)
        {
          this.coin.vLocation = new Vector2(50f + XToIncrease, 35f + YToIncrease);
          this.currentgoldcounter.vLocation = new Vector2(100f + XToIncrease, 16f + YToIncrease);
        }
        else
        {
          this.coin.scale *= FlagSettings.ScaleFactorForSteam;
          this.coin.vLocation *= FlagSettings.ScaleFactorForSteam;
          this.currentgoldcounter.vLocation *= FlagSettings.ScaleFactorForSteam;
        }
      }
    }
	}
}
