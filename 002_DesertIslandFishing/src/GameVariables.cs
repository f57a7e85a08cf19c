/*
 * Creates the game's starting globals: text line heights, the player array, the screen fade, the
 * shared random generator and the colour object.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Buttons;
using DesertIslandFishing.Utils;
using TaldeVan;


namespace DesertIslandFishing
{
   class GameVariables
    {
     static internal void InitializeGameVariables(ref Player[] players, TaldeVanManager taldevanmanager)
       {
           TextSettings.InitLineHeights();

           // Replaces the caller's array through ref with a new one-slot array holding player 0.
           players = new Player[1];

           players[0] = new Player(0,taldevanmanager);           

           if (players.Length > 1)
           {
               players[1] = new Player(1, taldevanmanager);
           }

           Game1.screenfade =  new ScreenFade(Game1.WHitePixelRect, false);

           Game1.Rnd = new Random();

            Game1.ClsCLR = new CLSColour();

       }

   }
}
