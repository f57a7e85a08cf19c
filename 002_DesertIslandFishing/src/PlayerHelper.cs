/*
 * Answers input questions about players by reading each player's inputmap flag arrays, which are
 * indexed by GamePadButtonType. The button queries come in pairs: a short overload discards the
 * index of the player found, and a full overload scans the array in order and stops at the first
 * match. The class also clears input for every player and picks one held direction using a fixed
 * priority.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Buttons;

namespace DesertIslandFishing
{
    class PlayerHelper
    {
        /// <summary>
        /// This is used to find out if a player or players has pressed a button, it will find the first player who has pressed the button, and return true/false
        /// if player/players has/have pressed the button
        /// </summary>
        /// <param name="players"></param>
        /// <param name="buttonstate"></param>
        /// <param name="buttontype"></param>
        /// <returns></returns>
        internal static bool GetThisButtonPressedByAnyPlayer(Player[] players, ButtonStateToCheck buttonstate, GamePadButtonType buttontype)
        {
            // The out value is required by the full overload but ignored here.
            int PlayerWhoPressedButton;
            return GetThisButtonPressedByAnyPlayer(players, buttonstate, buttontype, out PlayerWhoPressedButton);
        }

        internal static bool GetThisButtonPressedByAnyActivePlayer(Player[] players, ButtonStateToCheck buttonstate, GamePadButtonType buttontype)
        {
            int PlayerWhoPressedButton;
            return GetThisButtonPressedByAnyActivePlayer(players, buttonstate, buttontype, out PlayerWhoPressedButton);
        }


        /// <summary>
        /// Checks each entry of players in array order, so if two players pressed the button, the
        /// lower index is reported. PlayerWhoPressedButton stays -1 unless a ButtonPressedThisFrame
        /// match is found. A Held match returns true with -1, and any other ButtonStateToCheck
        /// value returns false.
        /// </summary>
        internal static bool GetThisButtonPressedByAnyActivePlayer(Player[] players, ButtonStateToCheck buttonstate, GamePadButtonType buttontype, out int PlayerWhoPressedButton)
        {
            PlayerWhoPressedButton = -1;
            for (int i = 0; i < players.Length; i++)
            {
                if (buttonstate == ButtonStateToCheck.ButtonPressedThisFrame)
                {
                    if (players[i].inputmap.GamePadButtonTypePressedThisFrame[(int)buttontype] == true)
                    {
                        PlayerWhoPressedButton = i;
                        return true;
                    }
                }
                else if (buttonstate == ButtonStateToCheck.Held)
                    if (players[i].inputmap.GamePadButtonTypeHeld[(int)buttontype] == true)
                    {
                        return true;
                    }
            }

            return false;

        }

        /// <summary>
        /// Uses the same scan as the active-player overload. The first match in array order returns
        /// true, and only ButtonPressedThisFrame matches set the player index; otherwise it stays
        /// -1.
        /// </summary>
        internal static bool GetThisButtonPressedByAnyPlayer(Player[] players, ButtonStateToCheck buttonstate, GamePadButtonType buttontype,out int PlayerWhoPressedButton)
        {
            PlayerWhoPressedButton = -1;
            for (int i = 0; i < players.Length; i++)
            {               
                if (buttonstate == ButtonStateToCheck.ButtonPressedThisFrame)
                {
                    if (players[i].inputmap.GamePadButtonTypePressedThisFrame[(int)buttontype] == true)
                    {
                        PlayerWhoPressedButton = i;
                        return true;
                    }
                }
                else if (buttonstate == ButtonStateToCheck.Held)               
                    if (players[i].inputmap.GamePadButtonTypeHeld[(int)buttontype] == true)
                    {
                        return true;
                    }              
            }

            return false;

        }
        internal static void ClearInput(Player[] players, bool FullClear = false)
        {
            // Calls ClearAllInput on each player in index order.
            for (int j = 0; j < players.Length; j++)
            {
                players[j].ClearAllInput();
            }

        }

        internal static void ResetOnStartingGame(Player[] players)
        {

            for (int j = 0; j < players.Length; j++)
            { 
            }
        }

     /// <summary>
     /// This function cycles through the direction buttons,
     /// and returns the direction that first comes up as being Held/Pressed on this frame
     /// </summary>
     /// <param name="player"></param>
     /// <returns></returns>
        internal static DirectionPressed GetDirectionHeld(Player player)
        {
            // Left wins over Right, Right over Up, and Up over Down. For example, with AnyLeft and
            // AnyUp both held the result is Left; None is returned when none of the four is held.
            DirectionPressed ReturnDirection = DirectionPressed.None;

            if (player.inputmap.GamePadButtonTypeHeld[(int)GamePadButtonType.AnyLeft])
            {
                ReturnDirection = DirectionPressed.Left;
            }
            else if (player.inputmap.GamePadButtonTypeHeld[(int)GamePadButtonType.AnyRight])
            {
                ReturnDirection = DirectionPressed.Right;
            }
            else if (player.inputmap.GamePadButtonTypeHeld[(int)GamePadButtonType.AnyUp])
            {
                ReturnDirection = DirectionPressed.Up;
            }
            else if (player.inputmap.GamePadButtonTypeHeld[(int)GamePadButtonType.AnyDown])
            {
                ReturnDirection = DirectionPressed.Down;
            }

            return ReturnDirection;
        }
    }
}
