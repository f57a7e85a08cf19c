/*
 * A GameObject subclass whose constructor, update, draw and layout methods are all empty, so it
 * adds no behaviour.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.TackleBox.ProductPage.FishSecrets
{
    class SecretTypeHeading:GameObject
    {
        public SecretTypeHeading()
        {
        }

        public void UpdateSecretTypeHeading()
        {

        }

        public void DrawSecretTypeHeading()
        {

        }

        public void SetPositionsOnRotate()
        {

        }
    }
}
