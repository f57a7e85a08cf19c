/*
 * Maps a tank size to the layout it belongs to, sets the source rectangles for a tank's glass and
 * back objects, and decides which fish sizes a tank can hold. All three methods are static and
 * keep no state. Callers pass a TankSize and get back a layout, get two GameObjects changed in
 * place, or get a yes/no answer. The fit rule decides which fish the selection tray lists for a
 * tank, so changing it changes which fish the player may place.
 */
using DesertIslandFishing.Aquarium.Environment.FishTanks.Tank;
using Microsoft.Xna.Framework;
using System;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.Tank
{
   class TankData
    {
        /// <summary>
        /// Any size without its own case, such as EmptyTank, falls through to EmptySlot, so a
        /// TankSize value with no case here is treated as an empty slot.
        /// </summary>
        internal static TankLayout GetTankSizeToTankLayout(TankSize tanksize)
        {
            switch (tanksize)
            {
                case TankSize.Humongous:
                    return TankLayout.HumongousTank;
                case TankSize.LongHorizontal:
                    return TankLayout.TwoBiggerHorizontal;
                case TankSize.LongVertical:
                    return TankLayout.TwoVerticalTanks;
                case TankSize.MediumTank:
                    return TankLayout.SingleMediumTank;
                case TankSize.Small_Standard:
                    return TankLayout.FourSmallTanks;
                case TankSize.SmallHorizontal:
                    return TankLayout.ThreeHorizontalTanks;
                case TankSize.VerySmallSquare:
                    return TankLayout.SixVerySmallTanks;
                default:
                    return TankLayout.EmptySlot;
            }
        }

        /// <summary>
        /// Both objects are changed in place: each case gives the glass and the back a DrawRect,
        /// and both origins are centred at the end. A size with no case leaves both DrawRects as
        /// they were but still re-centres them.
        /// </summary>
        internal static void GetTankRectangles(TankSize tanksize, ref SEngine.GameObject tankglass, ref SEngine.GameObject Back)
        {
            Rectangle TankGlassRect = new Rectangle();
            Rectangle TankBackRect = new Rectangle();

            switch (tanksize)
            {
                case TankSize.MediumTank:
               TankGlassRect = new Rectangle(404, 000, 190, 146);
               TankBackRect = new Rectangle(242, 208, 134, 088);
                        tankglass.DrawRect = TankGlassRect;
                        tankglass.SetDrawOriginToCentre();
                        Back.DrawRect = TankBackRect;
                        Back.SetDrawOriginToCentre();

                        break;
                   case TankSize.VerySmallSquare:
                      TankGlassRect = new Rectangle(595, 115, 095, 088);
                      TankBackRect = new Rectangle(377, 208, 37, 28);
                        tankglass.DrawRect = TankGlassRect;
                        Back.DrawRect = TankBackRect;
                        break;
                case TankSize.LongHorizontal:
                        TankGlassRect = new Rectangle(595, 000, 194, 114);
                        TankBackRect = new Rectangle(242, 208, 134, 56);
                        tankglass.DrawRect = TankGlassRect;
                        Back.DrawRect = TankBackRect;
                        break;
                case TankSize.LongVertical:
                        TankGlassRect = new Rectangle(824, 115, 118, 150);
                         TankBackRect = new Rectangle(242, 208, 60, 88);
                        tankglass.DrawRect = TankGlassRect;
                        Back.DrawRect = TankBackRect;
                        break;
                case TankSize.SmallHorizontal:
                        TankGlassRect = new Rectangle(691, 115, 132, 88);
                        TankBackRect = new Rectangle(377, 208, 74, 28);
                        tankglass.DrawRect = TankGlassRect;
                        Back.DrawRect = TankBackRect;
                        break;
                   case TankSize.Small_Standard:
                        TankGlassRect = new Rectangle(793, 000, 132, 114);
                        TankBackRect = new Rectangle(242, 225, 74, 55);
                        tankglass.DrawRect = TankGlassRect;
                        Back.DrawRect = TankBackRect;

                        break;
                   // An empty tank has no glass, so the glass is switched off and keeps its
                   // earlier DrawRect; only the back gets a new rectangle.
                   case TankSize.EmptyTank:
                        tankglass.bActive = false;
                        TankBackRect = new Rectangle(242, 000, 152, 99);
                    Back.DrawRect = TankBackRect;
                        break;
                   case TankSize.Humongous:
                        TankGlassRect = new Rectangle(378, 238, 444, 216);
                        TankBackRect = new Rectangle(377, 454, 406, 178);
                        tankglass.DrawRect = TankGlassRect;
                        Back.DrawRect = TankBackRect;
                        break;
               }
            // Centring comes after the switch so that it acts on the DrawRect each case has just
            // set.
            tankglass.SetDrawOriginToCentre();
            Back.SetDrawOriginToCentre();

        }

        /// <summary>
        /// Answers whether a fish whose best tank is FishOptimalTankSize may live in a tank of
        /// TankSizeToCheckAgainst. Each tank size handled here lists the fish sizes it accepts, and
        /// every one of them accepts its own size. Example: a LongVertical fish fits a MediumTank,
        /// which takes any fish but a Humongous one. It does not fit a LongHorizontal tank, whose
        /// list is VerySmallSquare, SmallHorizontal, LongHorizontal and Small_Standard.
        /// </summary>
        public static bool CanThisFishFitInThisTank(TankSize FishOptimalTankSize, TankSize TankSizeToCheckAgainst)
        {
            // The largest tank takes any fish.
            if (TankSizeToCheckAgainst == TankSize.Humongous)
            {
                return true;
            }
            else if (TankSizeToCheckAgainst == TankSize.MediumTank)
            {
                // A medium tank takes every fish except a Humongous one.
                if (FishOptimalTankSize != TankSize.Humongous)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (TankSizeToCheckAgainst == TankSize.Small_Standard)
            {
                // Small_Standard takes the three small sizes but neither long shape.
                if ((FishOptimalTankSize == TankSize.SmallHorizontal ||
                    FishOptimalTankSize == TankSize.VerySmallSquare ||
                    FishOptimalTankSize == TankSize.Small_Standard))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (TankSizeToCheckAgainst == TankSize.VerySmallSquare)
            {
                // The smallest tank only takes fish of its own size.
                if (FishOptimalTankSize == TankSize.VerySmallSquare)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (TankSizeToCheckAgainst == TankSize.SmallHorizontal)
            {
                if (FishOptimalTankSize == TankSize.VerySmallSquare || FishOptimalTankSize == TankSize.SmallHorizontal)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else if (TankSizeToCheckAgainst == TankSize.LongHorizontal)
            {
                // LongHorizontal takes the small sizes and itself, but not LongVertical fish.
                if (FishOptimalTankSize == TankSize.VerySmallSquare || FishOptimalTankSize == TankSize.SmallHorizontal|| FishOptimalTankSize == TankSize.LongHorizontal|| FishOptimalTankSize == TankSize.Small_Standard)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else if (TankSizeToCheckAgainst == TankSize.LongVertical)
            {
                // LongVertical only takes the smallest size and itself.
                if (FishOptimalTankSize == TankSize.VerySmallSquare || FishOptimalTankSize == TankSize.LongVertical)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            // Reached by any tank size not checked above, such as EmptyTank, which therefore
            // accepts no fish.
            return false;
        }
    }
}
