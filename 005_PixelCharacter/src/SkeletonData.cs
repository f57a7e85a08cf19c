using System;
using System.Collections.Generic;

namespace PixelCharacter
{
    /// <summary>
    /// The skeleton: every node by its piece type name.
    /// </summary>
    public class SkeletonData
    {
        Dictionary<string, SkeletonNode> nodes = new Dictionary<string, SkeletonNode>();

        public void AddNode(SkeletonNode node)
        {
            nodes[node.name] = node;
        }

        /// <summary>
        /// Null when the skeleton has no node of that name.
        /// </summary>
        public SkeletonNode GetNode(string name)
        {
            SkeletonNode node;
            if (name != null && nodes.TryGetValue(name, out node))
            {
                return node;
            }
            return null;
        }

        /// <summary>
        /// Empty for an unknown node.
        /// </summary>
        public List<string> ChildrenOf(string name)
        {
            SkeletonNode node = GetNode(name);
            if (node == null)
            {
                return new List<string>();
            }
            return node.Children();
        }

        public List<string> GetChildrenAfterWeightage(string name, Random rnd)
        {
            SkeletonNode node = GetNode(name);
            if (node == null)
            {
                return new List<string>();
            }
            return node.GetChildrenAfterWeightage(rnd);
        }
    }
}
