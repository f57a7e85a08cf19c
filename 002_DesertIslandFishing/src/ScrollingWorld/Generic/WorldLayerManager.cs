using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.ScrollingWorld.Generic
{
    /// <summary>
    /// Owns one scenery layer. Spawning layers recycle a pool of pieces, and sky and tiled-ground
    /// layers keep exactly one piece in index 0.
    /// </summary>
    class WorldLayerManager
    {
        //This class manages one whole layer of the environment, i.e. the Island layer, or the Sea-Background layer. It has 1-3 children depending on what sort of layer it is,
        //Island and Startound layers need a Sky object as well as just a generic WorldPieceBase. Ground and single-class world-layers can have just a WorldPiece_Tiled object.

        //Each different one is associated with LayerTypeGetter - a class that holds info about different classes for this layer, i.e. three different island types in the IslandLayer.
        //It pulld data from there and passes it to the individual objects as it needs to

        ZDepthDrawSorter zdepthdrawsorter;

        List<WorldPieceBase> ElementsInThisLayer;

        Texture2D TextureToUse;

        float NextSpawnPoint;
        LayerGetterBase data_Getter;


        // Each one of these needs to pass each WorldPieceBase its minimum and maximum values for screen-position gap
        int MinGap;
        int MaxGap;
        int GapSet;

        bool Active;
        float DepthMin;
        float DepthMax;
        int PieceType;
        WorldLayerBehaviourType worldayertype;

        /// <summary>
        /// Static, so every layer shares it and the last manager built sets the horizon for all of
        /// them.
        /// </summary>
        internal static float HorizonHeight;
        float Scale;
        bool HasForcedSpawnPointToPopulate;

        int VerticalOriginShiftMin;
        int VerticalOriginShiftMax;


        //Initializes the stack of objects belonging to this layer included number of each one
        public WorldLayerManager(int NumberToCreate, float _Scale, float _HorizonHeight, bool _ForceCoverScreen= true)
        {
            HasForcedSpawnPointToPopulate = _ForceCoverScreen;
            
            Scale = _Scale;
            HorizonHeight = _HorizonHeight;
            //Z-Depth Drawsorter sorts the list of World Pieces in this layer and returns an index array tha can be used to draw them in the correct order 

            zdepthdrawsorter = new ZDepthDrawSorter();

            //This value sets the last point screen-space that a layer of the environment has spawned a new object. This gets incremented
            //when a new object is spawned
            NextSpawnPoint = 0;

            ElementsInThisLayer = new List<WorldPieceBase>();
            for(int i=0;i<NumberToCreate;i++)
            {
                // The pool is fixed at NumberToCreate pieces; when all of them are active, no new
                // piece spawns until one leaves the screen.
                WorldPieceBase go = new WorldPieceBase(_Scale);
                ElementsInThisLayer.Add(go);
            }
        }

        public void SetNewType(LayerGetterBase datagetter,int _PieceType,  bool ThisLayerActive, float __DepthMin, float _DepthMax, Microsoft.Xna.Framework.Vector3 Tint, int GapSet, WorldLayerBehaviourType behaviour, int _MinGap, int _MaxGap, int _VerticalOriginShiftMin, int _VerticalOriginShiftMax, Texture2D _TextureToUse)
        {
            TextureToUse = _TextureToUse;
            PieceType = _PieceType;
            data_Getter = datagetter;
            Active = ThisLayerActive;
            DepthMin = __DepthMin;
            DepthMax = _DepthMax;
            worldayertype = behaviour;
            MinGap = _MinGap;
            MaxGap = _MaxGap;
            VerticalOriginShiftMin = _VerticalOriginShiftMin;
            VerticalOriginShiftMax = _VerticalOriginShiftMax;

           

            // Pulls the first spawn point back by one screen width scaled to the deepest depth, so
            // the spawner fills the whole screen on the first update. Example: DepthMax 0.5 gives
            // a factor of 2, about two screen widths.
            if (HasForcedSpawnPointToPopulate)
            {
                NextSpawnPoint = (Sengine.WorldOriginandScale.X - (1f / (1.0f - DepthMax)) * Sengine.WorldOriginandScale.Z * Sengine.ReferenceScreenRes.X);
                HasForcedSpawnPointToPopulate = true;
            }

            // Spawning layers not forced in the constructor still start one screen width back,
            // divided by world scale, so they also pre-populate.
            if(worldayertype== WorldLayerBehaviourType.NoDistanceDraw|| worldayertype == WorldLayerBehaviourType.DistanceDraw)
            {
                if(HasForcedSpawnPointToPopulate==false)
                {
                    HasForcedSpawnPointToPopulate = true;
                    NextSpawnPoint = (- Sengine.ReferenceScreenRes.X / Sengine.WorldOriginandScale.Z);
                }
               
            }
           



            if (worldayertype == WorldLayerBehaviourType.SkyLayer)
            {
                WorldPieceBase_Sky go = new WorldPieceBase_Sky(HorizonHeight, Scale, datagetter, PieceType, _VerticalOriginShiftMin, _VerticalOriginShiftMax);


                // Sky and ground replace the constructor's pool with a single element, and the
                // update and draw code then reads only index 0.
                ElementsInThisLayer = new List<WorldPieceBase>();
                ElementsInThisLayer.Add(go);

            }//sets up a tiled object and set it to worldoriginandscale - one width off screen, and with drawoirigin = (0,0)
            else if (worldayertype == WorldLayerBehaviourType.Ground_NoDistanceTiled)
            {
                // The tiled ground always uses AssetContainer.EnvironmentOne as its texture, not
                // TextureToUse.
                WorldPiece_Tiled go = new WorldPiece_Tiled(HorizonHeight, Scale, data_Getter, PieceType);

                float tempNextSpawnPoint = Sengine.WorldOriginandScale.X;
                go.SetUpNewPiece(data_Getter, ref tempNextSpawnPoint, GetDepth(), PieceType, MinGap, MaxGap, HorizonHeight, VerticalOriginShiftMin, VerticalOriginShiftMax, AssetContainer.EnvironmentOne);

                // The origin and X are reset after SetUpNewPiece so the tile is anchored to the
                // world origin's left edge and not to the spawn offset.
                go.DrawOrigin.X = 0;
                go.vLocation.X = Sengine.WorldOriginandScale.X;

                ElementsInThisLayer = new List<WorldPieceBase>();
                ElementsInThisLayer.Add(go);
            }
            
        }





        public void UpdateLayerManager(float DeltaTime)
        {

            // An inactive layer neither updates nor spawns, yet DrawLayerManager still draws it.
            if (Active)
            {
                //Updates each island and removes any from the list of islands that are no longer part of the draw set because they're offscreen
                if (worldayertype == WorldLayerBehaviourType.NoDistanceDraw || worldayertype == WorldLayerBehaviourType.DistanceDraw)
                {
                    UpdatePieceSpawner(DeltaTime);
                }
                else if (worldayertype == WorldLayerBehaviourType.Ground_NoDistanceTiled || worldayertype == WorldLayerBehaviourType.SkyLayer)
                {
                    ElementsInThisLayer[0].UpdateWorldPieceBase(DeltaTime);
                }
            }
        }



        /// <summary>
        /// Random depth with two-decimal steps, e.g. 0.30..0.60 gives Next(30,60)*0.01, which is
        /// 0.30 to 0.59. The max is exclusive, and a min above the max throws.
        /// </summary>
        float GetDepth()
        {
            return Game1.Rnd.Next((int)(DepthMin * 100), (int)(DepthMax * 100)) * 0.01f;
        }

        /// <summary>
        ///  Here we are enumerating through a stack of islands to find one that isn't active and use that. Pieces are only reused
        ///  once they are off-screen, and only one new piece is set up per pass unless the spawn point is still behind the world origin.
        ///  
        /// Instead of updating one island for every island found offscreen by the for loop, it checks them then removes them from the list.
        /// Remove entry is hardcoded to be in range because it's checked by update, so always be sure the check is active when you use remove entry
        /// </summary>
        void UpdatePieceSpawner(float DeltaTime)
        {
                // Spawning happens only once the world origin has scrolled past the stored spawn
                // point.
                if (Sengine.WorldOriginandScale.X > NextSpawnPoint)
                {
                    //We only need to re-define this value when we are about to recreate islands as extra on-screen vars are wasteful
                    float NewDepth = GetDepth();
                    bool JustSpawned = false;

                    for (int i = 0; i < ElementsInThisLayer.Count; i++)
                    {
                        if (JustSpawned == false)
                        {
                            if (ElementsInThisLayer[i].SetUpNewPiece(data_Getter, ref NextSpawnPoint, NewDepth, PieceType, MinGap, MaxGap, HorizonHeight, VerticalOriginShiftMin, VerticalOriginShiftMax, TextureToUse) == true)
                            {
                                JustSpawned = true;
                                // Each new piece is added to the depth-sorted draw order as soon
                                // as it spawns.
                                zdepthdrawsorter.AddNewEntryToList(i, ElementsInThisLayer.Cast<GameObject>().ToList());

                                // If the spawn point is still behind the origin after one piece,
                                // the flag is cleared so the same loop fills more free slots in
                                // one frame.
                                if (Sengine.WorldOriginandScale.X > NextSpawnPoint)
                                {
                                    JustSpawned = false;
                                }
                            }
                        }
                    }
                }

            // Walks backwards because removing an entry shifts the entries after it.
            for (int i = zdepthdrawsorter.DrawOrder.Count - 1; i > -1; i--)
            {
                if (ElementsInThisLayer[zdepthdrawsorter.DrawOrder[i]].UpdateWorldPieceBase(DeltaTime))
                {
                    zdepthdrawsorter.RemoveEntryFromListByZDepthListIndex(i);
                }
            }
        }

        public void DrawLayerManager(SpriteBatch pointspritebatch)
        {
            if (worldayertype == WorldLayerBehaviourType.SkyLayer || worldayertype == WorldLayerBehaviourType.Ground_NoDistanceTiled)
            {
                ElementsInThisLayer[0].DrawWorldPieceBase(pointspritebatch);

            }
            else if(worldayertype== WorldLayerBehaviourType.DistanceDraw || worldayertype == WorldLayerBehaviourType.NoDistanceDraw)
            {
                for (int i = 0; i < zdepthdrawsorter.DrawOrder.Count; i++)
                {
                    ElementsInThisLayer[zdepthdrawsorter.DrawOrder[i]].DrawWorldPieceBase(pointspritebatch);
                }
            }
        }
    }
}
