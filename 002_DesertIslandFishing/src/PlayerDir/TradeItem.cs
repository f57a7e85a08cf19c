/*
 * Holds one trade slot: the fish set it asks for, how the catch counts, and an optional hero tied
 * to it, plus its save and load. The first save format writes three ints, which the reader
 * constructor reads back in the same order. The V2 pair stores only the hero flag, and loading it
 * clears the hero when the flag is false.
 */
using DesertIslandFishing.Post_Data;
using SEngine;
using System;

namespace DesertIslandFishing.PlayerDir
{
    class TradeItem
    {

      
        public FishSetCategory FishCategory;
        public CatchType catchtype;
        Hero_Or_FriendName SpecialHeroForTrade;
        bool HasHeroForTrade;

        public TradeItem(FishSetCategory TradeIndex, CatchType _catchtype)
        {
            SpecialHeroForTrade = Hero_Or_FriendName.None;
            HasHeroForTrade = false;
            FishCategory =TradeIndex;
            catchtype = _catchtype;
        }

        public Hero_Or_FriendName GetHeroForTrade()
        {
            return SpecialHeroForTrade;
        }

        public void SetSpecialHeroForTrade( Hero_Or_FriendName hero)
        {
             SpecialHeroForTrade = hero;
                // Keeps the flag in step with the hero, so any value other than None counts as
                // having a hero.
                HasHeroForTrade =!( SpecialHeroForTrade == Hero_Or_FriendName.None);

            
        }

       
        #region save
        public TradeItem(Reader reader)
        {
            // One scratch int serves all three fields. Every key is the same, so the fields must
            // be read in the exact order SaveTradeItem writes them.
            int Type=0;
            reader.ReadInt("t", ref Type);
            FishCategory = (FishSetCategory)Type;


            reader.ReadInt("t", ref Type);
            catchtype = (CatchType)Type;

            reader.ReadInt("t", ref Type);
            SpecialHeroForTrade = (Hero_Or_FriendName)Type;
        }

        public void SaveTradeItem(Writer writer)
        {
            writer.WriteInt("t", (int)FishCategory);
            writer.WriteInt("t", (int)catchtype);
            writer.WriteInt("t", (int)SpecialHeroForTrade);
        }

        public void LoadTradeItemsV2(Reader reader)
        {
            reader.ReadBool("t", ref HasHeroForTrade);
            if (!HasHeroForTrade)
            {
                SpecialHeroForTrade = Hero_Or_FriendName.None;
            }

        }

        public void SaveTradeItemsV2(Writer writer)
        {
            writer.WriteBool( "t", HasHeroForTrade);
            
        }

        #endregion
    }
}
