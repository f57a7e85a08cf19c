/*
 * Draws and hit-tests one mini-game launch icon, and adds a small adapter that drives controller
 * selection across a row-based set of these icons. Each icon takes its atlas rectangle from its
 * game type, waits out a spawn delay, then pops in through a PopLerper whose value scales the
 * drawing. An icon reports activation on a confirm press while controller-selected, on a tap
 * released over it, or when a touch lifts after hovering it. MicrogameIconMatrix hands the icon
 * count and row width to a ControllerGirdMatrix and turns its select and deselect indices into
 * calls on the icons.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Lerp;
using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.MicroGames
{
    class MicroGameIcon : GameObject
    {
        public MicroGameType microgametype;

        /// <summary>
        /// Orientation scale set by SetPositionsOnRotate. Drawing multiplies it by the lerper
        /// value, so the icon draws at scale 0 until that method has run.
        /// </summary>
        float BaseScale;

        PopLerper lerper;

        float SpawnDelay;

        /// <summary>
        /// One exclaim instance is shared by all icons. The first constructor creates it, and every
        /// icon's update and rotate handling act on that same instance.
        /// </summary>
        static GeneralUI.BasicFlashingExclaim exclaimIcon;
        /// <summary>
        /// Position of the exclaim relative to the icon centre, set for the current orientation.
        /// </summary>
        Vector2 ThisExclaimOffset;
        /// <summary>
        /// True when the player has not yet started this game.
        /// </summary>
        public bool UseExclaim;

        public void SelectWithController(bool Selected)
        {
            
            // The sound plays only on a change to selected; passing the current state again does
            // nothing.
            if (SelectedWithController != Selected)
            {
                SelectedWithController = Selected;
                if (Selected) Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.MessageOpen);
            }
        }

        /// <summary>
        /// mouseOver holds whether the touch was over the icon when last checked.
        /// </summary>
        bool SelectedWithController, mouseOver;

        public MicroGameIcon(MicroGameType _microgametype, Player player)
        {
            if (exclaimIcon==null) exclaimIcon = new GeneralUI.BasicFlashingExclaim();
            microgametype = _microgametype;
            switch(microgametype)
            {
                case MicroGameType.ET: DrawRect = new Rectangle(402, 98, 102, 102); break;
                case MicroGameType.AquaWorld: DrawRect = new Rectangle(438, 560, 102, 102); break;
                case MicroGameType.ClickGame: DrawRect = new Rectangle(505, 98, 102, 102); break;
                case MicroGameType.LastVikings: DrawRect = new Rectangle(411, 249, 102, 102); break;
                case MicroGameType.CampaignClicker: DrawRect = new Rectangle(411, 352, 102, 102); break;
                case MicroGameType.HiraganaPixelParty: DrawRect = new Rectangle(514, 249, 102, 102); break;
                case MicroGameType.TinyDiceDungeon: DrawRect = new Rectangle(514, 352, 102, 102); break;
                // Any game type without a rectangle case throws, so each new type needs an entry
                // here.
                default: throw new System.Exception("kuhsdf");
            }
            // The centre origin makes vLocation the icon's centre, which the hit tests and the
            // exclaim offset work from.
            SetDrawOriginToCentre();
            lerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f);
            // MiniGamesStarted is indexed by the numeric value of the game type.
            if (player.stats.MiniGamesStarted[(int)microgametype] == false) UseExclaim = true;
        }

        public void SetDelay(float _Delay)
        {
            SpawnDelay = _Delay;
        }

        public bool UpdateMicroGameIcon(Player player, Vector2 Offset, float DeltaTime)
        {
            exclaimIcon.UpdateBasicFlashingExclaim(DeltaTime);
            // While the delay runs, the lerper is not advanced and no input is read, so the icon
            // cannot be activated yet.
            if (SpawnDelay>0f)
            {
                SpawnDelay -= DeltaTime;
                return false;
            }
            lerper.OnUpdate(DeltaTime);

            if (SelectedWithController && player.inputmap.ConfirmPressed)
            {
                return true;
            }

            // A release tap with X above 0 means a tap ended this frame. The hit box uses the
            // current scale and the source rectangle's size.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                if (MathStuff.CheckPointCollision(true,this.vLocation+Offset,this.scale, this.DrawRect.Width, this.DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]) == true)
                {
                    return true;
                }
            }

            // A touch location with X below 0 means no finger is down, so a finger that was over
            // the icon and lifts activates it. This check runs before mouseOver is refreshed, so
            // it sees last frame's hover.
            if (mouseOver && player.player.touchinput.MultiTouchTouchLocations[0].X < 0)
            {
                {
                    mouseOver = false;
                    return true;
                }
            }

            // With a finger down, hover follows whether the finger is inside the icon; with no
            // finger, hover keeps its value.
            if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
            {
                if (MathStuff.CheckPointCollision(true,this.vLocation + Offset, this.scale, this.DrawRect.Width, this.DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]) == true)
                {
                    mouseOver = true;
                }
                else
                {
                    mouseOver = false;
                }
            }

            return false;
        }

        public void DrawMicroGameIcon(Vector2 Offset)
        {
            this.scale = this.BaseScale * this.lerper.CurrentValue;
            // Selected or hovered icons draw 10% larger, so a base scale of 1 with a lerper value
            // of 1 gives 1.1.
            if ((SelectedWithController == true) || (mouseOver == true)) this.scale = this.BaseScale * lerper.CurrentValue * 1.1f;
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device,Offset);
            if (UseExclaim == true)
            {
                // The exclaim appears only once the pop value passes 0.9.
                if (lerper.CurrentValue>0.9f) exclaimIcon.DrawExclaimIcon(this.vLocation + Offset + ThisExclaimOffset);
            }
        }

        public void SetPositionsOnRotate()
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(1.0f, false);
            this.BaseScale = this.scale;
            exclaimIcon.SetPositionsOnRotate();
            if (Orientation.IsLandscape == true)
            {
                // Landscape puts the exclaim at the rectangle's top-right corner, with the
                // vertical part scaled by the screen ratio multiplier.
                ThisExclaimOffset = new Vector2(this.DrawRect.Width * 0.5f, -1 * this.DrawRect.Height * 0.5f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            }
            else
            {
                ThisExclaimOffset = new Vector2(45f*Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, -29f);
            }
        }
    }

    class MicrogameIconMatrix
    {
        GeneralUI.ControllerGirdMatrix controlmatrix;

        public MicrogameIconMatrix()
        {
            controlmatrix = new GeneralUI.ControllerGirdMatrix();
        }

        public void UpdateControllerGirdMatrix(float DeltaTime, Player player, MicroGameIcons icons)
        {
            int ToSelect, ToDeselect;
            SEngine.Buttons.DirectionPressed directionpressedAtLimit;
            // The limit direction is not used here.
            controlmatrix.UpdateControllerGridMatrix(DeltaTime, player, out ToSelect, out ToDeselect, icons.gameicons.Count, out directionpressedAtLimit);
            // The matrix returns -1 when there is nothing to change.
            if (ToSelect > -1)
            {
                icons.gameicons[ToSelect].SelectWithController(true);
            }
            if (ToDeselect > -1)
            {
                icons.gameicons[ToDeselect].SelectWithController(false);
            }
        }

        public void SetPositionsOnRotate(MicroGameIcons icons)
        {
            // The matrix keeps its own copy of the count and row width, so this must run again
            // whenever either changes.
            controlmatrix.SetPositionsOnROtate(icons.gameicons.Count, icons.PerRow);
        }
    }
}
