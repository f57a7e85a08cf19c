/*
 * Drives one pooled character through a walk-on, pause and walk-off cycle.
 * ActivaeWalkingGuyController resets the state and picks a start and a target. Each update moves
 * the character; once it reaches its target while walking on, it shows any queued speech, counts
 * down the wait and speech timers, then sends the character to a world edge. Reaching the target
 * while walking off deactivates the slot for reuse. SetToSpeak queues text,
 * StopTalkingNow_AndcancelAllFutureSpeech withdraws it, and RunOffScreen sends the character away
 * early.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.Speech;
using SEngine;
using SEngine.Objects;
using SEngine.Text;
using DesertIslandFishing.Aquarium.Environment;

namespace DesertIslandFishing.Aquarium.People
{
    class WalkingGuyController
    {
        public Character character;
        /// <summary>
        /// Random pause at the target before walking off, between 0.5 and 8 units of DeltaTime.
        /// </summary>
        float WaitInTheMiddletimer = 0;

        /// <summary>
        /// True while heading to the first target; false once walking off, which makes the next
        /// arrival end the cycle.
        /// </summary>
        bool WalkingOn = false;
        public bool Active = false;

        bool IsFlying = false;
        DualSinOscillator FlightController;

        /// <summary>
        /// Added to the draw position; both stay zero unless flight is active.
        /// </summary>
        Vector2 FlightOffset;
        Vector2 FlightHeight;

        bool StartedOnLeft = false;


        public bool IsWalkingOff = false;
        /// <summary>
        /// WillSpeak marks queued text and IsSepaking marks text being shown, so SayThis is called
        /// once per queued line.
        /// </summary>
        public bool WillSpeak = false;
        public bool IsSepaking = false;
        /// <summary>
        /// Speech duration; while it is above zero it also holds the character at its target.
        /// </summary>
        float SpeakTimer = 0;

        string SayThisString;


        /// <summary>
        /// _character must not be null, because its fields are set directly below.
        /// </summary>
        public void ActivaeWalkingGuyController(Character _character = null, bool IsDuringGame = false)
        {
            IsWalkingOff = false;

            FlightOffset = Vector2.Zero;
            FlightHeight = Vector2.Zero;
            Active = true;

            Texture2D tex = AssetContainer.PeopleSheet;

            character = _character;

            // During play a character enters from X -512 and walks to a random X from 100 to 1023.
            // At startup the start and the target are each picked at random from the two world
            // edges, so they may be the same edge or opposite ones.
            if (IsDuringGame)
            {
                character.vLocation = new Vector2(-512, 0);
                character.TargetLocation = new Vector2(Game1.Rnd.Next(100, 1024), 0);
            }
            else
            {
                character.vLocation = new Vector2(GetStartX(), 0);
                character.TargetLocation = new Vector2(GetStartX(), 0);
            }

            character.WalkSpeed = MathStuff.getRandomFloat(100, 300, Game1.Rnd);
            WaitInTheMiddletimer = MathStuff.getRandomFloat(0.5f, 8f, Game1.Rnd);
            character.SetTextureToUse(tex);
            WalkingOn = true;
            SayThisString = "";
            WillSpeak = false;
            character.forceAnimation = IsFlying;
        }

        public bool SetToSpeak(string SayThis, float SayItForThisLong)
        {
            // Refused once walking off, and the false result tells the caller the text was not
            // queued.
            if (!IsWalkingOff)
            {
                SpeakTimer = SayItForThisLong;
                SayThisString = SayThis;
                WillSpeak = true;
                return true;
            }
            return false;
        }



        private float GetStartX(bool ForceLeft = false, bool ForceRight = false)
        {
            if (ForceLeft)
            {
                return AquariumWorld.LeftPointOfWorld;
            }
            else if (ForceRight)
            {
                return AquariumWorld.RightPointOfWorld;
            }
            else
            {
                // Without a forced side, the edge is a coin flip between the two static world
                // edges.
                if (Game1.Rnd.Next(0, 2) == 0)
                {
                    return AquariumWorld.LeftPointOfWorld;
                }
                else
                {
                    return AquariumWorld.RightPointOfWorld;
                }
            }
        }

        public void RunOffScreen()
        {
            if (Active == true)
            {
                IsWalkingOff = true;
                WalkingOn = false;

                // Exits through the left edge when the screen X is below 512, otherwise through
                // the right edge.
                if (RenderMath.TranslateWorldSpaceToScreenSpace(character.vLocation).X < 512f)
                {
                    character.TargetLocation.X = character.TargetLocation.X = GetStartX(true, false);
                }
                else
                {
                    character.TargetLocation.X = character.TargetLocation.X = GetStartX(false, true);
                }

            }
        }

        public void UpdateWalkingGuyController(float DeltaTime, float LineHeightModifier = 1)
        {
            if (Active == true)
            {
                if (IsFlying == true)
                {
                    FlightController.UpdateDualSinOscillator(DeltaTime);
                    FlightOffset = FlightController.CurrentOffset;
                }

                character.UpdateCharacter(DeltaTime);

                // Exact vector equality: the arrival branch runs only once the character's update
                // has placed it on its target.
                if (character.TargetLocation == character.vLocation && WalkingOn == true)
                {
                    if (WillSpeak == true)
                    { 
                        if (IsSepaking == false)
                        {
                            float PortraitCalulator = 1;
                            // The text scale factor is 1 when FlagSettings.IsSteamVersion is set,
                            // and the engine's portrait reduction multiplier otherwise.
                            if (!FlagSettings.IsSteamVersion)
                            {
                                PortraitCalulator = Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                            }


                            IsSepaking = true;
                            SpeechDirection direction = SpeechDirection.LeftOfCharacter;


                            // Speech goes to the right in landscape or when the character is left
                            // of X 0; in portrait at X 0 or more it goes to the left.
                            if (character.vLocation.X < 0 || Orientation.IsLandscape)
                            {
                                direction = SpeechDirection.RightOfCharacter;
                            }

                            string sth = Measure_String.SetStringLength_ForOrientationSnappedPixelScale(450 * 1, 3, AssetContainer.springFont);

                            character.SayThis(AssetContainer.springFont, direction, 3 * GameFlags.SayThisMultiplierForSteam * PortraitCalulator,SayThisString, sth, LineHeightMod.GetLineHeightModifier());
                        }
                    }

                    if(SpeakTimer > 0)
                    {
                        SpeakTimer -= DeltaTime;

                        if(SpeakTimer <= 0 && IsSepaking == true)
                        {
                            IsSepaking = false;
                            WillSpeak = false;
                            character.StopTalkingAndCloseTextBox();
                        }
                    }

                    WaitInTheMiddletimer -= DeltaTime;

                    // Walking off waits until both the pause and any speech have run out.
                    if (WaitInTheMiddletimer < 0 && SpeakTimer <= 0)
                    {
                        IsWalkingOff = true;

                        WalkingOn = false;

                        bool WalkToRight = false;
                        bool WalkToLeft = false;

                        // Characters wider than 30 get a side chosen from StartedOnLeft; narrower
                        // ones get a random edge from GetStartX.
                        if (character.GetMaxWidth(true, true) > 30)
                        {
                            if (StartedOnLeft)
                            {
                                WalkToLeft = true;
                            }
                            else
                            {
                                WalkToRight = true;
                            }
                        }

                        character.TargetLocation.X = GetStartX(WalkToRight, WalkToLeft);
                    }
                }
                else if (character.TargetLocation == character.vLocation && WalkingOn == false)
                {
                    // Clearing Active frees the slot for CharacterManager to reuse on a later
                    // spawn.
                    Active = false;
                    character.bActive = false;
                }
            }
        }


        public void StopTalkingNow_AndcancelAllFutureSpeech()
        {
            // Queued speech is cancelled either way, but the text box is closed only if it is
            // showing; SpeakTimer is left unchanged.
            if (IsSepaking)
            {
                IsSepaking = false;
                WillSpeak = false;
                character.StopTalkingAndCloseTextBox();
            }
            else
            {
                WillSpeak = false;
            }
        }

        public void DrawWalkingGuyController()
        {
            if (Active == true)
            {
                character.DrawCharacterWithInternalTexturePointer(AssetContainer.pointspritebatch, AssetContainer.springFont,FlightOffset + FlightHeight,true,true);
            }
        }
    }
}
