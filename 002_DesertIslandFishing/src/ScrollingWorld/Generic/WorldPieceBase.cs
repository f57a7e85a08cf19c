using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace DesertIslandFishing.ScrollingWorld.Generic
{
    /// <summary>
    /// One recycled scenery piece; it is in use only while Active is true.
    /// </summary>
    class WorldPieceBase : GameObject
    {
        public Texture2D SpriteSheetToDrawWith;
        bool Active; // once active, islands get set to false as soon as they are not on screen.
        int MaxGap;
        Texture2D TexturetoDraw;


        public WorldPieceBase(float _Scale)
        {
           
            Active = false;
            scale = _Scale;
        }

        public bool SetUpNewPiece(LayerGetterBase datagetter, ref float NextSpawnPoint, float NewDepth, int PieceClass, int MinGap, int MaxGap, float HorizonHeight, 
            int MinVerticalOffset, int MaxVerticalOffset, Texture2D _TexturetoDraw)
        {
            bool JustSpawned = false;
            // Only an idle piece is reused; an active one returns false so the spawner can try the
            // next slot.
            if (Active == false)
            {
                Active = true;
                JustSpawned = true;
                //This gets the drawrect
                Rectangle DrawRect = datagetter.GetLayerItem(PieceClass, ref SpriteSheetToDrawWith, ref DrawOrigin, ref MinGap, ref MaxGap, MinVerticalOffset, MaxVerticalOffset);

                // GetLayerItem may change MinGap and MaxGap, and those changed values are the ones
                // used for the gap here.
                DistantLayerdObjectManager.SetNewObjectAtDistance(this, ref NextSpawnPoint, DrawRect, NewDepth, MinGap, MaxGap, HorizonHeight, true);
            }

            return JustSpawned;
        }



        /// <summary>
        /// Returns whether or not this island has just become non-active (travelled off screen). This is for the WorldLayerManager class which handles removing this island from the 
        /// list of islands in the draw orderlist so that it will re-appear at the distance
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <returns></returns>
        public virtual bool UpdateWorldPieceBase(float DeltaTime)
        {

            bool JustGotOffscreen = false;
            // Inactive pieces never report leaving the screen, so each piece is removed from the
            // draw order only once.
            if (Active)
            {
                JustGotOffscreen = DistantLayerdObjectManager.UpdateDistantLayerdObjectManagerGameObject(this);

                if (JustGotOffscreen == true)
                {

                    Active = false;
                }
            }

            return JustGotOffscreen;

        }

        public virtual void DrawWorldPieceBase(SpriteBatch pointspritebatch)
        {

            WorldOffsetDistanceDraw(pointspritebatch, SpriteSheetToDrawWith, true, false, true, false);
        }
    }
}
