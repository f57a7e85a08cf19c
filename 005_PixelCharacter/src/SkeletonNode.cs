using System;
using System.Collections.Generic;

namespace PixelCharacter
{
    /// <summary>
    /// One piece type of the skeleton and the child slots hanging from it. A slot is "none"
    /// (empty), a piece type, or several weighted types written "type:weight|type:weight", of which
    /// one is rolled each time a character is built.
    /// </summary>
    public class SkeletonNode
    {
        public string name;
        public int animFrames;
        public int defaultPieceIndex;

        List<string> children = new List<string>();
        List<string[]> slotTypes = new List<string[]>();
        List<int[]> slotWeights = new List<int[]>();

        public SkeletonNode(string _name, int _animFrames, int _defaultPieceIndex)
        {
            name = _name;
            animFrames = _animFrames;
            defaultPieceIndex = _defaultPieceIndex;
        }

        /// <summary>
        /// A weight left out counts as 1.
        /// </summary>
        public void AddChildSlot(string slot)
        {
            children.Add(slot);

            string[] options = slot.Split('|');
            string[] types = new string[options.Length];
            int[] weights = new int[options.Length];
            for (int i = 0; i < options.Length; i++)
            {
                string[] typeAndWeight = options[i].Split(':');
                types[i] = typeAndWeight[0].Trim();
                weights[i] = typeAndWeight.Length > 1 ? Convert.ToInt32(typeAndWeight[1].Trim()) : 1;
            }
            slotTypes.Add(types);
            slotWeights.Add(weights);
        }

        /// <summary>
        /// The child slots as written in the skeleton CSV.
        /// </summary>
        public List<string> Children()
        {
            return children;
        }

        /// <summary>
        /// One piece type per slot, in slot order; weighted slots are rolled with rnd.
        /// </summary>
        public List<string> GetChildrenAfterWeightage(Random rnd)
        {
            List<string> result = new List<string>();
            for (int s = 0; s < slotTypes.Count; s++)
            {
                int total = 0;
                for (int i = 0; i < slotWeights[s].Length; i++)
                {
                    total += slotWeights[s][i];
                }

                int roll = slotTypes[s].Length > 1 ? rnd.Next(total) : 0;
                int picked = 0;
                while (picked < slotTypes[s].Length - 1 && roll >= slotWeights[s][picked])
                {
                    roll -= slotWeights[s][picked];
                    picked++;
                }
                result.Add(slotTypes[s][picked]);
            }
            return result;
        }
    }
}
