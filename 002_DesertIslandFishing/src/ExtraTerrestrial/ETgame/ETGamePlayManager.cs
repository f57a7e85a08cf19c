/*
 * Runs one round of play: it owns the character, the world, the projectiles and the score display,
 * and calls them in a fixed order each frame. The character updates first and moves the camera.
 * The world then turns that movement into scroll and hole flags, the projectiles use the same
 * scroll, and the score reads the character's run total. The character's return value is passed up
 * as the death signal.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using DesertIslandFishing.ExtraTerrestrial.ETWorld;
using SEngine;
using SEngine.Rendering;
namespace DesertIslandFishing.ExtraTerrestrial.ETgame
{
    class ETGamePlayManager
    {
        ETCharacter etcharacter;
        ETWorldManager etworldmanager;
        ProjectileManager projectiles;
        ScoreHUD score;

        public ETGamePlayManager(Player player)
        {
            etcharacter = new ETCharacter(player);
            // The camera is reset before the world is built, so the world's first scroll delta
            // starts from 0.
            ETData.ETCameraPosition.X = 0;
            etworldmanager = new ETWorldManager();
            projectiles = new ProjectileManager();
            score = new ScoreHUD();
        }

        public bool UpdateETGamePlayManager(Player player, Vector2 Offset, float DeltaTime)
        {
            bool IsDead = etcharacter.UpdateETCharacter(DeltaTime, player);
            etworldmanager.UpdateETWorldManager(etcharacter);
            projectiles.UpdateProjectileManager(etworldmanager.DistanceMoved, DeltaTime, etcharacter);
            score.UPdateScoreHUD(player);
            return IsDead;
        }

        public void DrawETGamePlayManager(Vector2 Offset)
        {
            // Draw order puts the world behind the character and projectiles, with the score on
            // top.
            etworldmanager.DrawETWorldManager(Offset);
            etcharacter.DrawETCharacter(Offset);
            projectiles.DrawProjectileManager(Offset);
            score.DrawScoreHUD(Offset);
        }

        /// <summary>
        /// Must run after construction, since it sets the sizes that drawing and the hole overlap
        /// test depend on.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            score.SetPositionsOnRotate();
            etworldmanager.SetPositionsOnRotate();
            etcharacter.SetPositionOnRotate();
        }
    }

    class ScoreHUD : GameObject
    {
        int CurrentScore;

       public ScoreHUD()
    {
        SetAllColours(1, 1, 1);


    }
       public void UPdateScoreHUD(Player player)
       {
           // ScrET grows by 20 per walking second, so multiplying by 0.05 gives one point per
           // second. The cast truncates: 59 gives 2.95, shown as 2.
           CurrentScore = (int)( player.livestats.ScrET * 0.05f);
       }

    public void DrawScoreHUD(Vector2 Offset)
    {

        TextFunctions.DrawTextWithDropShadow("SCORE: "+CurrentScore, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);

    }


    public void SetPositionsOnRotate()
    {

        scale = OrientationMath.GetScaleToMatchRotation(6);
        vLocation = new Vector2(120, 100);

        // Placed 20 pixels inside the left and top insets reported by the device frame, with the
        // top inset including the task bar height; in landscape the text is also scaled by the
        // screen ratio multiplier.
        float YTop = GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight;
        float xleft = GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace;
        if(Orientation.IsLandscape)
        {
        vLocation = new Vector2(xleft + 20, YTop+20);
        scale *= Sengine.ScreenRationReductionMultiplier.Y;
        }
        else
        {
            vLocation = new Vector2(xleft + 20, YTop + 20);
        }  
     }
    }
}
