/*
 * Wraps the perfect-catch hints for one product and switches them off for the listed non-fish
 * items, such as catalogues, the journal and junk mail. The hints are created only in
 * SetPositionsOnRotate, so that call must come before any update or draw of an item that will
 * draw.
 */
using System;
using Microsoft.Xna.Framework;

using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing;
using SEngine;

namespace DesertIslandFishing.TackleBox.ProductPage.FishSecrets
{
    class FishSecretsManager
    {
        PerfectCatch perfectcatchhints;
        int FishIndex;
        public Vector2 CentreBottomOfSecretZero;
        public Vector2 TopRightOfSecret;

        bool WillDraw;
        public FishSecretsManager(Player player, int Index)
        {
            this.FishIndex = Index;
            this.WillDraw = true;
            if (FishIndex == GameFlags.ClamIndex ||
                FishIndex == GameFlags.BaitCataloguIndex ||
                FishIndex == GameFlags.JournalIndex ||
                FishIndex == GameFlags.TVIndex ||
                FishIndex == GameFlags.PDAIndex ||
                GameFlags.ThisIsJunkMail(FishIndex) ||
                FishIndex == GameFlags.ExpertBaitCatalogue ||
                FishIndex == GameFlags.HookCatalogueIndex ||
                FishIndex == GameFlags.RadarIndex ||
                FishIndex == GameFlags.CustomizationIndex )
            {
                WillDraw = false;
            }
        }

        public void UpdateFishSecretsManager(Vector2 Offset, Player player) 
        {
            if(WillDraw)
                this.perfectcatchhints.UpdatePerfectCatch(Offset, player);
        }

        public void DrawFishSecretsManager(Vector2 Offset) 
        {
            if (WillDraw)
                this.perfectcatchhints.DrawPerfectCatch(Offset);
        }

        public void SetPositionsOnRotate(float YBase,float RightHandColumStart, Player player) 
        {
            // A new PerfectCatch is built on every layout pass. It writes CentreBottomOfSecretZero
            // and TopRightOfSecret back through the ref arguments for callers to use.
            perfectcatchhints = new PerfectCatch(FishIndex, player);
            float Extrascale = 1.0f;
            if (Orientation.IsLandscape)
            {
                 // Landscape multiplies the two scale settings together; for example, 1.5 and 1.2
                 // give 1.8. Portrait keeps 1.
                 Extrascale *= FlagSettings.ScaleFactorForSteam * FlagSettings.extraScaleForProductPage;
            }
            this.perfectcatchhints.SetPositionsOnRotate(YBase, RightHandColumStart,ref CentreBottomOfSecretZero,ref TopRightOfSecret,false,Extrascale);
        }
    }
}
