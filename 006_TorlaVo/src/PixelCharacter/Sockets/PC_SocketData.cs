/*
 * Stores socket positions per frame for pieces, grouped by animation. A SocketDataSet holds one
 * SocketAnimationSet per animation, and each animation set holds one SocketEntry per added frame;
 * entries whose X position is negative are treated as frames with no usable socket. The remaining
 * classes wrap lists of these sets under a name or inside nested holders, keeping the lists they
 * are given.
 */
using System.Collections.Generic;
using TorlaVo.PixelCharacter.Skeleton;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace TorlaVo.PixelCharacter.Sockets
{
    public class List_SocketDataSet
    {
        public List<SocketDataSet> ThisSetOfSockets;
        public string SetName;

        public List_SocketDataSet(List<SocketDataSet> _sockets, string Name)
        {
            ThisSetOfSockets = _sockets;
            SetName = Name;
        }
    }

    /// <summary>
    /// This set has all the socket points for a given animation
    /// </summary>
    public class SocketAnimationSet
    {
        public List<SocketEntry> socketEntries;

        public string AnimationName;

        /// <summary>
        /// Starts true and turns false once an entry with X above -1 is added; nothing sets it back
        /// to true.
        /// </summary>
        public bool HasNoValidSockets;

        public SocketAnimationSet(string _AnimationName)
        {
            //start off true, but we'll check in when we add entrys
            HasNoValidSockets = true;

            AnimationName = _AnimationName;
            socketEntries = new List<SocketEntry>();
        }

        public void AddSocketEntry(SocketEntry socketentry)
        {
            if (HasNoValidSockets)
            {
                if (socketentry.SocketPosition.X > -1)
                {
                    HasNoValidSockets = false;
                }
            }

            socketEntries.Add(socketentry);
        }

        //list of VALLID sockets with each frame number.
        private List<SocketAndFrame> VallidSockets;
        /// <summary>
        /// Built on the first call and cached, so entries added later are left out. The frame
        /// number stored is the entry's index in the list, not its ThisFrame value.
        /// </summary>
        public List<SocketAndFrame> GetAllVallidSockets()
        {
            if (VallidSockets == null)
            {
                VallidSockets = new List<SocketAndFrame>();
                for (int i = 0; i < socketEntries.Count; i++)
                {
                    if (socketEntries[i].SocketPosition.X >= 0)
                    {
                        VallidSockets.Add(new SocketAndFrame(socketEntries[i].SocketPosition, i));
                    }
                }
            }
            return VallidSockets;
        }

        /// <summary>
        /// Returns the position of the first entry whose ThisFrame is at least Frame, so entries
        /// must be in ascending frame order. With entries at frames 0, 4 and 8, frame 5 gets the
        /// frame-8 position; a frame past the last wraps to the first entry, and an empty list
        /// gives Vector2.Zero.
        /// </summary>
        public Vector2 GetFrame(int Frame)
        {
            for (int i = 0; i < socketEntries.Count; i++)
            {
                if (socketEntries[i].ThisFrame >= Frame)
                {
                    return socketEntries[i].SocketPosition;
                }
            }

            if (socketEntries.Count > 0)
            {
                return (socketEntries[0].SocketPosition);
            }
            else
            {
                return (Vector2.Zero);
            }
        }


    }

    public class SocketDataSet
    {
        public List<SocketAnimationSet> socketlocations_ByAnimation;
        public string PieceName;

        public SocketDataSet(string _PieceName)
        {
            PieceName = _PieceName;
            socketlocations_ByAnimation = new List<SocketAnimationSet>();
        }

        public void AddExtraSocketAnimationSet(SocketAnimationSet socketset)
        {
            socketlocations_ByAnimation.Add(socketset);
        }

        /// <summary>
        /// Returns the set for the named animation, or the first set when none matches; with no
        /// sets at all, indexing the first set throws ArgumentOutOfRangeException.
        /// </summary>
        public SocketAnimationSet GetSocketAnimationSetByAnimationName(string AnimationName)
        {
            //just in case we don't get something right
            if (socketlocations_ByAnimation.Count > 0)
            {
                for (int i = 0; i < socketlocations_ByAnimation.Count; i++)
                {
                    if (socketlocations_ByAnimation[i].AnimationName == AnimationName)
                    {
                        return socketlocations_ByAnimation[i];
                    }
                }
            }

            return socketlocations_ByAnimation[0];

            }

        /// <summary>
        /// Returns the index of the named animation's first entry with X above -1, or -1 when the
        /// animation is missing or has no such entry; if several sets share the name, a later one
        /// is checked only when an earlier one has no such entry.
        /// </summary>
        public int GetFirstFrameToHavePositiveSocketValue(string AnimationName)
        {
            if (socketlocations_ByAnimation.Count > 0)
            {
                for (int i = 0; i < socketlocations_ByAnimation.Count; i++)
                {
                    if (socketlocations_ByAnimation[i].AnimationName == AnimationName)
                    {
                        for (int j = 0; j < socketlocations_ByAnimation[i].socketEntries.Count; j++ )
                        {
                            if ( socketlocations_ByAnimation[i].socketEntries [j].SocketPosition.X > -1)
                            {
                                return j;
                            }
                        }
                    }
                }
            }

            return -1;
        }
    }

    public class SocketEntry
    {
        public int ThisFrame;
        public Vector2 SocketPosition;
        public SocketColour socketColour;

        public SocketEntry(Vector2 _SocketPosition, int _Frame, SocketColour socketcolour)
        {
            ThisFrame = _Frame;
            SocketPosition = _SocketPosition;
            socketColour = socketcolour;
        }

    }

    public class SocketGenerator
    {



    }

    /// <summary>
    /// Collects several socket-set lists, wrapping each in its own SocketDataSetSubHolder.
    /// </summary>
    public class SocketDataSetMultiHolder
    {
        public List<SocketDataSetSubHolder> socketdatasets;

        public SocketDataSetMultiHolder()
        {
            socketdatasets = new List<SocketDataSetSubHolder>();
        }

        public void AddSetToList(List<SocketDataSet> sockets)
        {
            socketdatasets.Add(new SocketDataSetSubHolder(sockets));
        }
    }

    public class SocketDataSetSubHolder
    {
        public List<SocketDataSet> sockets;

        public SocketDataSetSubHolder(List<SocketDataSet> _sockets)
        {
            sockets = _sockets;
        }
    }

    /// <summary>
    /// Works like a temp holder for giving back a frame and a socket location
    /// </summary>
    public class SocketAndFrame
    {
        public Vector2 SocketLocation;
        public int FrameNumber;

        public SocketAndFrame(Vector2 _SocketLocation, int _FrameNumber)
        {
            SocketLocation = _SocketLocation;
            FrameNumber = _FrameNumber;
        }

    }
}
