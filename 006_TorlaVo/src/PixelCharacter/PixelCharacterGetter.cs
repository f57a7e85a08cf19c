/*
 * Static factories that build a character piece and its Component_PixelCharacter. Each returns the
 * component and hands the piece back through an out parameter. Each path first obtains a populated
 * piece, either from a single sprite rectangle, from a random draw out of a loaded data set, or
 * from a saved profile. It then runs the same two setup steps on the component: navigation with
 * the given walk speed, followed by the animation controller. The first two paths also set the
 * draw origin to bottom centre and attach the component to the piece.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TorlaVo.Components.Animation.PieceBased;
using TorlaVo.Components.PixelCharacter;
using TorlaVo.PixelCharacter.Pieces;
using TorlaVo.PixelCharacter.Sockets;
using SEngine;
using System;
using System.Collections.Generic;

namespace TorlaVo.PixelCharacter
{
    public class PixelCharacterGetter
    {
        /// <summary>
        /// Builds a one-piece character drawn from the DrawRect area of DrawTexture. A WalkFrames
        /// value of 0 or less leaves the walk animation out.
        /// </summary>
        public static Component_PixelCharacter CreateSimpleCharacter(out PixonaPiece pixonapiece, 
                                                                     Rectangle DrawRect, 
                                                                     float BaseScale, 
                                                                     Texture2D DrawTexture, 
                                                                     int WalkFrames = 0, 
                                                                     float WalkSpeed = 150, 
                                                                     bool WillWorldOffsetDraw = true,  
                                                                     int FlagCount = 0)
        {
            Component_PixelCharacter ReturnPixelCharacter = new Component_PixelCharacter();

            pixonapiece = new PixonaPiece(BaseScale, DrawTexture, FlagCount, WillWorldOffsetDraw); 
            pixonapiece.DrawRect = DrawRect;
            // Links the component to its piece before any of the setup steps below.
            ReturnPixelCharacter.SetPieceReference(pixonapiece);
            
            PieceAnimationData d = new PieceAnimationData(DrawRect);
            d.basetexture = DrawTexture;

            if (WalkFrames > 0)
            {
                d.AddWalkAnimation(DrawRect, WalkFrames);
            }

            // The animator uses the whole DrawRect as its single piece entry, with index 0,
            // together with a newly created socket holder.
            TorlaVo.Components.PixelCharacter.Component_PixelCharacterAnimator Anim = new Component_PixelCharacterAnimator(d, DrawRect, new PC_PieceEntry(DrawRect, 0), new SocketDataSetMultiHolder());
            pixonapiece.AddComponent(Anim);



            // These calls take the piece by ref and so may replace the caller's variable;
            // pixonapiece is read again afterwards.
            ReturnPixelCharacter.SetUpForSImplaeNavigation_WillAddComponenetToPiece(ref pixonapiece, WalkSpeed);
            ReturnPixelCharacter.AddAnimationController(ref pixonapiece);

            
            pixonapiece.SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
            // The character component is attached only after navigation and animation setup.
            pixonapiece.AddComponent(ReturnPixelCharacter);

            return ReturnPixelCharacter;
        }

        /// <summary>
        /// Same finishing steps as CreateSimpleCharacter. Here the piece and component come from
        /// the data set's GetRandomCharacter using Rnd, with the optional bone, piece, socket and
        /// mount arguments passed straight through.
        /// </summary>
        public static Component_PixelCharacter CreateCharacterFromPieceData(PxelCharacterDataSet pixelharacterdataset, Random Rnd, out PixonaPiece pixelcharacterasSelvanexPiece, float MainScale, List<Texture2D> texturesByIndex,  int GameSpecificFlagCount = 0, bool WillWorldOffsetDraw = true, string ForceThisRootBone = "", string ForceToThisPiece = "", SocketDataSetMultiHolder Sockets = null, SocketDataSetMultiHolder MountPoints = null, float WalkSpeed = 150, List<List_SocketDataSet> extrasocketdata = null)
        {
            float AnimationSpeedMultipler = 1.0f;
            Component_PixelCharacter ReturnPixelCharacter = pixelharacterdataset.GetRandomCharacter(out pixelcharacterasSelvanexPiece, out AnimationSpeedMultipler, Rnd, MainScale, texturesByIndex, GameSpecificFlagCount , WillWorldOffsetDraw , ForceThisRootBone , ForceToThisPiece , Sockets , MountPoints , extrasocketdata );

            ReturnPixelCharacter.SetUpForSImplaeNavigation_WillAddComponenetToPiece(ref pixelcharacterasSelvanexPiece, WalkSpeed);
            ReturnPixelCharacter.AddAnimationController(ref pixelcharacterasSelvanexPiece);

            pixelcharacterasSelvanexPiece.SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
            pixelcharacterasSelvanexPiece.AddComponent(ReturnPixelCharacter);
            return ReturnPixelCharacter;
        }

        /// <summary>
        /// Rebuilds a character from a saved profile through the data set, then runs only the
        /// navigation and animation-controller setup on it.
        /// </summary>
        public static Component_PixelCharacter CreateCharacterFromSelvanexProfile(PixelCharacterProfile pixelcharacterprofile,  Random Rnd,  PxelCharacterDataSet pixelharacterdataset, out PixonaPiece pixelcharacterasSelvanexPiece, float MainScale, List<Texture2D> texturesByIndex, int GameSpecificFlagCount = 0, bool WillWorldOffsetDraw = true, SocketDataSetMultiHolder Sockets = null, SocketDataSetMultiHolder MountPoints = null, float WalkSpeed = 150, List<List_SocketDataSet> extrasocketdata = null, float DefaultFramRate = 0.083333f)
        {
            Component_PixelCharacter ReturnPixelCharacter = pixelharacterdataset.CreatePixelCharacterFromSaveProfile(pixelcharacterprofile, Rnd, out pixelcharacterasSelvanexPiece, MainScale, texturesByIndex, GameSpecificFlagCount, WillWorldOffsetDraw, Sockets, MountPoints, extrasocketdata, DefaultFramRate );

            ReturnPixelCharacter.SetUpForSImplaeNavigation_WillAddComponenetToPiece(ref pixelcharacterasSelvanexPiece, WalkSpeed);
            ReturnPixelCharacter.AddAnimationController(ref pixelcharacterasSelvanexPiece);

            return ReturnPixelCharacter;
        }





    }
}
