/*
 * Tracks one named extra socket of a piece. Each SetSocket call reads the socket's position for an
 * animation index and frame. A negative X marks the socket invalid for that frame. Otherwise the
 * position is turned into a world position using the piece's draw origin, scale, X flip and
 * location.
 */
using Microsoft.Xna.Framework;
using SEngine;
using TorlaVo.PixelCharacter.Sockets;
using TorlaVo.PixelCharacter;

namespace TorlaVo.Components.PixelCharacter
{
    public class SocketCollection
    {

        public SocketDataSet socketdata;
        public string SocketSetName;
        
        //Socket position on the current frame, relative to the piece origin
        public Vector2 SocketPosRelativeToOrigin;
        public Vector2 SocketPositionInWorldSpace;
        public bool IsValidSocket;

        public SocketCollection(SocketDataSet _socketdata, string _SocketSetName)                      
        {
            // Starts at (-1,-1), the same negative-X value that SetSocket treats as no socket.
            SocketPosRelativeToOrigin = new Vector2(-1, -1);

            socketdata = _socketdata;
            SocketSetName = _SocketSetName;
            
        }

        public int GetFirstFrameWithSocket(string AnimationName)
        {
            return socketdata.GetFirstFrameToHavePositiveSocketValue(AnimationName);
        }

        /// <summary>
        /// Example: socket (20,10), origin (16,16), scale 2, flipped, location (100,50) gives
        /// (4,-6), then (8,-12), then (-8,-12), then (92,38).
        /// </summary>
        public void SetSocket(int MountPointAnimationIndex, int LastFrame, PixonaPiece piece, bool PieceIsRoot)
        {

            
            SocketPosRelativeToOrigin = socketdata.socketlocations_ByAnimation[(MountPointAnimationIndex)].GetFrame(LastFrame);
            // On an invalid frame SocketPositionInWorldSpace keeps its previous value, so callers
            // should check IsValidSocket.
            if (SocketPosRelativeToOrigin.X < 0)
            {
                IsValidSocket = false;
                return;
            }

            IsValidSocket = true;

            SocketPositionInWorldSpace = SocketPosRelativeToOrigin - piece.DrawOrigin; //TO SCALE IT TO THE is PIECE the same way the draw is doing

            SocketPositionInWorldSpace *= piece.scale;




            if (piece.GetXFlip())
            {
                SocketPositionInWorldSpace.X *= -1;
            }


            SocketPositionInWorldSpace += piece.vLocation;

        }
    }
}
