/*
 * Thin wrapper that owns one InGameHero and passes casting, catching, updating, drawing and
 * rotation layout straight through to it.
 */
using PixelCharacter;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.Heroes
{
    class HeroManager
    {
        InGameHero heroguy;

        /// <summary>
        /// IsSecondPlayer puts the hero on the opposite side, facing the other way.
        /// </summary>
        public HeroManager(Hero_Or_FriendName heroToUse, Player player, bool IsSecondPlayer)
        {
            heroguy = new InGameHero(heroToUse, player, IsSecondPlayer);
        }
       
        public void CastLine(Player player)
        {
            heroguy.Cast(player);
        }
        public void CancelCast()
        {
            heroguy.CancelCast();
        }
        /// <summary>
        /// LineBreak or FishEscape makes the hero play the line snap instead of the catch.
        /// </summary>
        public void Catch(CatchCalculator.FishDrop fishdrop, bool LineBreak, bool FishEscape)
        {
            heroguy.Catch(fishdrop, LineBreak, FishEscape);
        }
        public void UpdateHeroManager(float DeltaTime, ContentManager contentmanager, Player player)
        {
            heroguy.UpdateIngameHero(DeltaTime, contentmanager, player);
        }
        /// <summary>
        /// The rod end is the hero position plus the fish offset held by FishCatchManager, so it
        /// follows the current catch frame.
        /// </summary>
        public Vector2 GetEndOfRodPositionInWorldSpace()
        {
            return heroguy.GetEndOfRodPositionInWorldSpace();
        }
        public void DrawHeroManager()
        {
            heroguy.DrawInGameHero();
        }
        public void SetPositionsOnRotate()
        {
            heroguy.SetPositionsOnRotate();
        }
        
    }
}
