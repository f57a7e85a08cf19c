using SEngine;
using DesertIslandFishing.Post_Data;

using DesertIslandFishing.PlayerDir;

namespace DesertIslandFishing.PlayerDir
{
    /// <summary>
    /// One wall post from a friend. It is saved only as part of the hero status.
    /// </summary>
    class FakeFriendWallPost
    {
		public   Hero_Or_FriendName fakefriend;
        public bool HasBeenRead = false;

        //small hack- never save this as a separate class, only save it as part of herostatus

        public FakeFriendWallPost()
        {
            HasBeenRead = false;
        }


        

        public void SaveFakeFriendWallPost(Writer writer)
        {
            // Stored as an int, so reordering the enum values would change the friend on loaded
            // posts.
            writer.WriteInt("f", (int)fakefriend);
            writer.WriteBool("f", HasBeenRead);
        }

        public void LoadFakeFriendWallPost(Reader reader)
        {
            int temp = 0;
            reader.ReadInt("f", ref temp);
            fakefriend = (Hero_Or_FriendName)temp;

            reader.ReadBool("f", ref HasBeenRead);
        }
    }
}
