using System.Collections.Generic;

namespace SEngine
{
    /// <summary>
    /// Keeps indices into a list of objects in draw order, furthest (highest Z depth) first, so
    /// nearer objects are drawn over further ones.
    /// </summary>
    public class ZDepthDrawSorter
    {
        public List<int> DrawOrder = new List<int>();

        /// <summary>
        /// Inserts Index behind every entry at least as near, so equal depths keep the order they
        /// were added in. An index already listed is moved.
        /// </summary>
        public void AddNewEntryToList(int Index, List<GameObject> Objects)
        {
            this.DrawOrder.Remove(Index);
            float depth = Objects[Index].GetZDepth();
            int insertAt = this.DrawOrder.Count;
            for (int i = 0; i < this.DrawOrder.Count; i++)
            {
                if (Objects[this.DrawOrder[i]].GetZDepth() < depth)
                {
                    insertAt = i;
                    break;
                }
            }
            this.DrawOrder.Insert(insertAt, Index);
        }
        public void RemoveEntryFromListByZDepthListIndex(int ListIndex)
        {
            this.DrawOrder.RemoveAt(ListIndex);
        }
    }
}
