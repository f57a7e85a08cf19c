/*
 * Runs the Aqua World title screen: a logo that pops in and, when IsSteamVersion is set, two
 * selectable buttons. A tap or a Confirm press asks the logo to start, which works only once its
 * pop has settled. UpdateAquaTitleScreen returns true after the logo has fully faded out.
 * SetPositionsOnRotate sets the logo's base scale, so it must run before the logo draws at its
 * proper size.
 */
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Lerp;
using SEngine.Input;
namespace DesertIslandFishing.MiniGame_AquaWorld
{
    class AquaTitleScreen
    {
        Logo logo;
        TitleScreenButtons buttons;

        public AquaTitleScreen()
        {
            logo = new Logo();

            // Without the flag, buttons stays null, so every button call below is null-checked.
            if (FlagSettings.IsSteamVersion)
                buttons = new TitleScreenButtons();
        }

        public bool UpdateAquaTitleScreen(float DeltaTime, Player[] players)
        {
            // Once the logo has finished, this update returns straight away, before buttons or
            // input are handled.
            if (logo.UpdateLogo(DeltaTime))
            {
                return true;
            }

            if (buttons != null)
            {
                buttons.UpdateTitleScreenButtons(DeltaTime, players);
            }

            // A tap counts when the first release tap of player 0 has an X greater than 0; Confirm
            // is accepted from any active player.
            if (players[0].player.touchinput.ReleaseTapArray[0].X > 0
                || PlayerHelper.GetThisButtonPressedByAnyActivePlayer(players, ButtonStateToCheck.ButtonPressedThisFrame, GamePadButtonType.Confirm)
                )
            {
                logo.TryToStart();
            }
            return false;
        }

        public void DrawAquaTitleScreen(Vector2 Offset)
        {
            if (buttons != null)
            {
                buttons.DrawTitleScreenButtons(Offset);
            }

            logo.DrawLogo(Offset);
        }

        public void SetPositionsOnRotate()
        {
            if (buttons != null)
            {
                buttons.SetPositionsOnRotate();
            }
            logo.SetPositionsOnRotate();
        }
    }

    /// <summary>
    /// A logo whose drawn scale is the lerper's CurrentValue times BaseScale. A CurrentValue of 1
    /// is treated as the settled state that allows starting.
    /// </summary>
    class Logo : GameObject
    {
        PopLerper lerper;

        bool Exiting;

        float BaseScale;

        public Logo()
        {
            DrawRect = new Rectangle(378, 620, 46, 23);
            SetDrawOriginToCentre();

            lerper = new PopLerper(0, 1.5f, 1, 0.4f, 0.2f, 0, null);

            vLocation = new Vector2(512, 300);
        }

        public bool UpdateLogo(float DeltaTime)
        {
            lerper.OnUpdate(DeltaTime);
            UpdateColours(DeltaTime);
            // True only after TryToStart has begun the exit and the alpha has reached exactly 0.
            if (Exiting && fAlpha == 0)
            {
                return true;
            }
            return false;
        }

        public void TryToStart()
        {
            // Requires the lerper to be exactly 1 and takes effect only once; later presses are
            // ignored.
            if (lerper.CurrentValue == 1 && !Exiting)
            {
                Exiting = true;
                // This starts the fade that UpdateLogo watches for alpha 0.
                SetAlpha(true, 0.3f, 1, 0);
            }
        }

        public void DrawLogo(Vector2 Offset)
        {
            // Scale is recomputed on every draw from the current lerp value. BaseScale comes from
            // SetPositionsOnRotate, so that call must come first.
            scale = lerper.CurrentValue * BaseScale;
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(8, false);

            BaseScale = scale;            
        }
    }
    /// <summary>
    /// Two stacked buttons, with SelectedPlayer marking the highlighted one (0 or 1).
    /// </summary>
    class TitleScreenButtons
    {
        TButton[] tbuttons;
        int SelectedPlayer;

        public TitleScreenButtons()
        {
            this.tbuttons = new TButton[2];

            this.tbuttons[0] = new TButton(0);
            this.tbuttons[1] = new TButton(1);

            SelectedPlayer = 0;
        }

        public void UpdateTitleScreenButtons(float DeltaTime, Player[] players)
        {
            // Down moves the highlight from 0 to 1 and Up moves it from 1 to 0; there is no
            // wrap-around, so presses at either end do nothing.
            if (SelectedPlayer == 0)
            {
                if (PlayerHelper.GetThisButtonPressedByAnyActivePlayer(players, ButtonStateToCheck.ButtonPressedThisFrame, GamePadButtonType.AnyDown))
                {
                    SelectedPlayer = 1;

                    tbuttons[0].SetRect(false);
                    tbuttons[1].SetRect(true);
                }
            }
            else
            {
                if (PlayerHelper.GetThisButtonPressedByAnyActivePlayer(players, ButtonStateToCheck.ButtonPressedThisFrame, GamePadButtonType.AnyUp))
                {
                    SelectedPlayer = 0;

                    tbuttons[1].SetRect(false);
                    tbuttons[0].SetRect(true);
                }
            }

            this.tbuttons[0].UpdateTButton(DeltaTime);
            this.tbuttons[1].UpdateTButton(DeltaTime);
        }

        public void DrawTitleScreenButtons(Vector2 Offset)
        {
            this.tbuttons[0].DrawTButton(Offset);
            this.tbuttons[1].DrawTButton(Offset);
        }

        public void SetPositionsOnRotate()
        {
            this.tbuttons[0].SetPositionsOnRotate();
            this.tbuttons[1].SetPositionsOnRotate();

            // Locations are assigned after each button's own rotate call, so these fixed points
            // are the final ones.
            tbuttons[0].vLocation = new Vector2(512, 440);
            tbuttons[1].vLocation = new Vector2(512, 520);
        }
    }
}
