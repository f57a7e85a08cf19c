/*
 * Runs the smash-and-reward sequence of a catch icon. SmashController gives the icon three lives,
 * and each accepted smash starts a short shake with a red tint that fades back to white. When the
 * last life is spent, the next update explodes the icon and creates a GetMan. GetMan picks a
 * reward, grants it to the player's inventory, records it in live stats and saves the player. It
 * then pops up a close-up icon of the reward while the explosion plays.
 */
using SEngine;
using SEngine.Objects;
using Microsoft.Xna.Framework;
using DesertIslandFishing.TackleBox.RowContainer;
using DesertIslandFishing.TackleBox.ProductPage.ProductCloseUp;
using DesertIslandFishing.FishingGameMode.GameController.CatchResults.TIsle;
using SEngine.Particles;
namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults
{
    class SmashController
    {
        DualSinOscillator dualsin;
        public Vector2 Offset;
        /// <summary>
        /// Runs from 1 down to 0 at three units per second, so each shake lasts about a third of a
        /// second.
        /// </summary>
        float SmashTime;
        ExplodingGameObject explodinggameobject;
        public bool IsExploding;
        /// <summary>
        /// Smashes still accepted; DoSmash ignores calls once this reaches 0.
        /// </summary>
        int Lives;
        GetMan getman;
        public SmashController()
        {
            Lives = 3;
            IsExploding = false;
        }
        public void DoSmash()
        {
            if (Lives > 0)
            {
                dualsin = new DualSinOscillator(20, 30, 2, 3);
                SmashTime = 1;
                Lives--;
            }
        }
        public void UpdateSmashController(float DeltaTime,FishCatchIcon parent,Player player)
        {
            if (SmashTime > 0)
            {
                SmashTime -= DeltaTime * 3;
                dualsin.UpdateDualSinOscillator(DeltaTime);
                Offset = dualsin.CurrentOffset * 10;
                Offset.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
                if (SmashTime > 0)
                {
                    // Green and blue follow 1 - SmashTime, so the icon starts pure red (1,0,0) and
                    // returns toward white; at SmashTime 0.5 it is (1,0.5,0.5). The frame that
                    // ends the shake sets full white and clears the offset.
                    parent.SetAllColours(1, 1 - SmashTime, 1 - SmashTime);
                }
                else
                {
                    parent.SetAllColours(1, 1, 1);
                    Offset = Vector2.Zero;
                }
            }
            // Runs once. The third smash brings Lives to 0, and the following update grants the
            // reward and starts the explosion, after which IsExploding blocks a repeat.
            if (Lives <= 0 && IsExploding == false)
            {
                getman = new GetMan(player);
                IsExploding = true;
                explodinggameobject = new ExplodingGameObject(parent, 5);
                explodinggameobject.Explode(parent.vLocation, 800, -300, 300, 0.3f, 0.5f, 150, -700, 1300, 5);
            }
            if (IsExploding)
            {
                explodinggameobject.UpdateExplodeingGameObject(DeltaTime);
                getman.UpdateGetMan(DeltaTime);
            }

        }
        public void DrawSmashController(Vector2 Offset, Vector2 VerticalLerpOff)
        {
            // The reward icon is drawn at the shaken offset, while the debris also subtracts
            // VerticalLerpOff.
            if (IsExploding)
            {
                getman.DrawGetMan(Offset);
                explodinggameobject.DrawExplodeingGameObject(AssetContainer.pointspritebatch, AssetContainer.FishTexture,Offset-VerticalLerpOff);
            }
        }

    }
}
namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults.TIsle
{
    /// <summary>
    /// Grants a smash reward as soon as it is constructed, then shows its close-up icon with a
    /// pop-in.
    /// </summary>
    class GetMan
    {
        int NumberOfThings;
        DesertIslandFishing.TackleBox.RowContainer.ProductType ptype;
        int ThingIndex;
        SEngine.Lerp.PopLerper poplerp;
        CloseUpIcon closeupIcon;
        public GetMan(Player player)
        {
            // GetStuff runs first because it fills ptype and ThingIndex, which the close-up icon
            // is built from; ThingIndex stays 0 unless a bait band sets it.
            GetStuff(player);

            closeupIcon = new CloseUpIcon(ptype,player,ThingIndex, true);
            poplerp = new SEngine.Lerp.PopLerper(0, 1.5f, 1, 0.4f, 0.2f, 0f, null);
            closeupIcon.SetPositionsOnRotate();
        }
        public void UpdateGetMan(float DeltaTime)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                closeupIcon.SetPositionsOnRotate();
            }
            poplerp.OnUpdate(DeltaTime);

        }
        public void DrawGetMan(Vector2 Position)
        {
            if (poplerp.CurrentValue > 0)
            {

                // The pop value scales the icon only for this draw and is then undone, so the
                // layout scale set on rotation is not multiplied again each frame.
                float PreScale = closeupIcon.scale;
                closeupIcon.scale = PreScale * poplerp.CurrentValue;
                closeupIcon.DrawCloseUpIcon(Position);
                closeupIcon.scale = PreScale;

            }


        }
        void GetStuff(Player player)
        {
            // Stats ID 0 gives gold with 500 coins granted, and ID 1 gives pearls with 20 granted;
            // any other ID rolls for a reward below.
            if (player.stats.GetID() == 0)
            {
                NumberOfThings = 250;
                player.inventory.GiveCoins(NumberOfThings * 2);
                ptype = ProductType.Gold;
            }
            else if (player.stats.GetID() == 1)
            {
                ptype = ProductType.Pearls;
                NumberOfThings = 10;
                player.inventory.GvePl(NumberOfThings * 2, player.stats.analyticsProgress, false);
            }
            else
            {
                // Roll in [0, 100 + P), where P is the pity value. Every band below is offset by
                // P, so a larger P enlarges the first, 10-pearl band (roll <= P).
                int ChanceOfPearls = Game1.Rnd.Next(0, 100 + player.stats.PityCounter.SmartGetValue(false));
                if (!player.stats.HasThisTutorialBeenCompleted(Tutorials.TutorialType.HasUnlockedExpertBait))
                {
                    // Before that tutorial is complete the roll is fixed at 15. With P = 0 it
                    // lands in the 500-coin band (15 < 20), and with P = 10 in the 5-pearl band
                    // (15 > 10 and 15 < 20).
                    ChanceOfPearls = 15;  
                }
                if (ChanceOfPearls <= player.stats.PityCounter.SmartGetValue(false))
                {
                    NumberOfThings = 10;
                    player.inventory.GvePl(NumberOfThings * 2, player.stats.analyticsProgress, false);
                    ptype = ProductType.Pearls;

                }
                else if (ChanceOfPearls < 10 + player.stats.PityCounter.SmartGetValue(false))
                {
                    NumberOfThings = 5;
                    player.inventory.GvePl(NumberOfThings * 2, player.stats.analyticsProgress, false);
                    ptype = ProductType.Pearls;

                }
                else if (ChanceOfPearls < 20 + player.stats.PityCounter.SmartGetValue(false))
                {
                    NumberOfThings = 250;
                    player.inventory.GiveCoins(500);
                    ptype = ProductType.Gold;
                }
                else if (ChanceOfPearls < 40 + player.stats.PityCounter.SmartGetValue(false))
                {
                    NumberOfThings = 200;
                    player.inventory.GiveCoins(NumberOfThings * 2);
                    ptype = ProductType.Gold;
                }
                else if (ChanceOfPearls < 50 + player.stats.PityCounter.SmartGetValue(false))
                {
                    NumberOfThings = 25;
                    ThingIndex = 10;
                    ptype = ProductType.Bait;
                }
                else if (ChanceOfPearls < 60 + player.stats.PityCounter.SmartGetValue(false))
                {
                    NumberOfThings = 25;
                    ThingIndex = 21;
                    ptype = ProductType.Bait;
                }
                else if (ChanceOfPearls < 65 + player.stats.PityCounter.SmartGetValue(false))
                {
                    NumberOfThings = 25;
                    ThingIndex = 10;
                    ptype = ProductType.Bait;
                }
                else if (ChanceOfPearls < 70 + player.stats.PityCounter.SmartGetValue(false))
                {
                    NumberOfThings = 25;
                    ThingIndex = 21;
                    ptype = ProductType.Bait;
                }
                else if (ChanceOfPearls < 90 + player.stats.PityCounter.SmartGetValue(false))
                {
                    NumberOfThings = 10;
                    // Bait index is 0 to 8, or with even odds 11 to 20, because Random.Next
                    // excludes its upper bound.
                    ThingIndex = Game1.Rnd.Next(0, 9);
                    if (Game1.Rnd.Next(0, 2) == 0)
                    {
                        ThingIndex = Game1.Rnd.Next(11, 21);

                    }
                    ptype = ProductType.Bait;
                }
                else if (ChanceOfPearls < 95 + player.stats.PityCounter.SmartGetValue(false))
                {
                    NumberOfThings = 8;
                    player.inventory.GvePl(NumberOfThings * 2, player.stats.analyticsProgress, false);
                    ptype = ProductType.Pearls;

                }
                else
                {
                    // Roll of at least 95 + P: 1000 coins are granted.
                    NumberOfThings = 500;
                    player.inventory.GiveCoins(NumberOfThings * 2);
                    ptype = ProductType.Gold;

                }
                // Bait rewards are granted here, after the roll, using the chosen index and
                // NumberOfThings as the count.
                if (ptype == ProductType.Bait)
                {
                    player.inventory.hookinventory.GiveBait(ThingIndex, NumberOfThings);
                }
                

            }
            // Every reward except pearls, including the fixed ID 0 case, passes 2 to the pity
            // counter's minimum-threshold add. A pearl reward resets the counter through
            // ForceSetNewValue, which feeds P into the next roll.
            if (ptype != ProductType.Pearls)
            {
                player.stats.PityCounter.SmartAddValue_MinimumThreshold(false, 2, 0,0);

            }
            else
            {
                
                player.stats.PityCounter.ForceSetNewValue(Game1.Rnd,0);
            }
            // Records the reward type, the doubled count and the index in live stats, then saves
            // the player.
            player.livestats.TI_ptype = ptype;
            player.livestats.TI_Cnt = NumberOfThings*2;
            player.livestats.TI_Index = ThingIndex;
            player.SaveThisPlayer(false, false, false);
        }
    }
}
