/*
 * Holds the timeline posts for each hero or friend in static arrays of PostDataEntry, each built
 * the first time it is needed. GetPost picks an array by hero value, builds it if still null,
 * writes its length to TotalPosts and returns the entry at ID. GetMaxPosts runs the same path with
 * ID 0 only to read that length. Every entry is a standard timeline post that pairs a poster with
 * a string ID, and the poster need not match the hero whose list holds it. Any hero value without
 * its own case is served from the wizard list.
 */
namespace DesertIslandFishing.Post_Data
{
    /// <summary>
    /// Has only static members, so all of its state is shared program-wide and filled on demand.
    /// </summary>
    class PostData
    {

        /// <summary>
        /// Each array stays null until GetPost first needs it. It is then assigned by its Create
        /// method and never reset here.
        /// </summary>
        internal static PostDataEntry[] AlexSelkirkPosts;
        /// <summary>
        /// Served when GetPost is asked for CoralPerson.
        /// </summary>
        internal static PostDataEntry[] EleanorkPosts;
        /// <summary>
        /// Served for ArcticGuy.
        /// </summary>
        internal static PostDataEntry[] KenjiPosts;
        internal static PostDataEntry[] TeataPosts;
        /// <summary>
        /// Served for VikingPerson.
        /// </summary>
        internal static PostDataEntry[] VikingManPosts;
        /// <summary>
        /// Served for TreasureHunter.
        /// </summary>
        internal static PostDataEntry[] OctopusManPosts;
        internal static PostDataEntry[] EricPosts;
        /// <summary>
        /// Served for Wizard and for every hero value that has no case of its own in GetPost.
        /// </summary>
        internal static PostDataEntry[] EugenePosts;
        /// <summary>
        /// Built with no entries, so its length is 0 and GetPost returns null for it instead of
        /// indexing.
        /// </summary>
        internal static PostDataEntry[] WinnerPosts;

        /// <summary>
        /// Builds the list served for AlexSelkirk, with 25 entries. The first 4 come from a
        /// different poster and the next 21 from AlexSelkirk, so index 0 is the first of those 4
        /// and index 4 holds Alex1.
        /// </summary>
        private static void CreateAlexPosts()
        {
            AlexSelkirkPosts = new PostDataEntry[]
            {
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.R_Adkerson, StringID.BossPixPost1),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.R_Adkerson, StringID.BossPixPost2),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.R_Adkerson, StringID.BossPixPost3),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.R_Adkerson, StringID.BossPixPost4),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex1),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex2),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex3),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex4),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex5),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex6),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex7),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex8),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex9),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex10),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex11),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex12),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex13),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex14),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex15),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex16),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex17),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex18),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex19),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex20),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.AlexSelkirk,StringID.Alex21)
            };
        }

        /// <summary>
        /// Builds the 33-entry CoralPerson list. 22 entries are by CoralPerson and 11 by another
        /// poster, mostly alternating from Eleanor9 to Eleanor27, so a caller needs each entry's
        /// poster field rather than the lookup key to know who posted it.
        /// </summary>
        private static void CreateEleanorsPosts()
        {
            EleanorkPosts = new PostDataEntry[]
            {
                 new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor1),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor2),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor3),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor4),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor5),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor6),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor7),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor8),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.JamesDeveloper, StringID.Eleanor9),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor10),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.JamesDeveloper, StringID.Eleanor11),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor12),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.JamesDeveloper, StringID.Eleanor13),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor14),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.JamesDeveloper, StringID.Eleanor15),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor16),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.JamesDeveloper, StringID.Eleanor17),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor18),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.JamesDeveloper, StringID.Eleanor19),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor20),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.JamesDeveloper, StringID.Eleanor21),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor22),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.JamesDeveloper, StringID.Eleanor23),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor24),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.JamesDeveloper, StringID.Eleanor25),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor26),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.JamesDeveloper, StringID.Eleanor27),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor28),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor29),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor30),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor31),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.JamesDeveloper, StringID.Eleanor32),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.CoralPerson, StringID.Eleanor33)
            };
        }

        /// <summary>
        /// Builds 21 entries, all by ArcticGuy: ArcticGuy001 at index 0 through ArcticGuy021 at
        /// index 20.
        /// </summary>
        private static void CreateKenjiPosts()
        {
            KenjiPosts = new PostDataEntry[]
            {
                 new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy001),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy002),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy003),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy004),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy005),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy006),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy007),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy008),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy009),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy010),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy011),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy012),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy013),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy014),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy015),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy016),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy017),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy018),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy019),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy020),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.ArcticGuy, StringID.ArcticGuy021)
            };
        }

        /// <summary>
        /// Builds 14 Teata entries where index n holds Teata n+1. ID 5, for example, gives Teata6.
        /// </summary>
        private static void CreateTeataPosts()
        {
            TeataPosts = new PostDataEntry[]
            {
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata1),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata2),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata3),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata4),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata5),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata6),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata7),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata8),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata9),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata10),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata11),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata12),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata13),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Teata,StringID.Teata14)
            };
        }

        /// <summary>
        /// Builds 15 VikingPerson entries, Vikmer001 at index 0 through Vikmer015 at index 14.
        /// </summary>
        private static void CreateVikingManPosts()
        {
            VikingManPosts = new PostDataEntry[]
            {
             new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer001),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer002),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer003),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer004),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer005),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer006),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer007),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer008),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer009),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer010),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer011),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer012),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer013),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer014),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.VikingPerson, StringID.Vikmer015)
            };
        }

        /// <summary>
        /// Builds 18 entries. Their string IDs start at OctoDialogue0, so index n matches
        /// OctoDialogue n directly, unlike the lists numbered from 1.
        /// </summary>
        private static void CreateOctopusManPosts()
        {
            OctopusManPosts = new PostDataEntry[]
            {
             new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue0),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue1),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue2),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue3),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue4),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue5),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue6),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue7),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue8),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue9),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue10),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue11),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue12),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue13),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue14),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue15),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue16),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.TreasureHunter, StringID.OctoDialogue17)
            };
        }

        /// <summary>
        /// Builds 7 entries for Eric, Eric_01 at index 0 through Eric_07 at index 6.
        /// </summary>
        private static void CreateEricPosts()
        {
            EricPosts = new PostDataEntry[]
            {
            new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Eric, StringID.Eric_01),
            new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Eric, StringID.Eric_02),
            new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Eric, StringID.Eric_03),
            new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Eric, StringID.Eric_04),
            new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Eric, StringID.Eric_05),
            new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Eric, StringID.Eric_06),
            new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Eric, StringID.Eric_07)
            };
        }

        /// <summary>
        /// Builds 12 Wizard entries. Because this list also backs the default case, an unlisted
        /// hero gets these posts and a length of 12.
        /// </summary>
        private static void CreateEugenPosts()
        {
            EugenePosts = new PostDataEntry[]
            {
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Wizard,StringID.Eugene001),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Wizard,StringID.Eugene002),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Wizard,StringID.Eugene003),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Wizard,StringID.Eugene004),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Wizard,StringID.Eugene005),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Wizard,StringID.Eugene006),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Wizard,StringID.Eugene007),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Wizard,StringID.Eugene008),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Wizard,StringID.Eugene009),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Wizard,StringID.Eugene010),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Wizard,StringID.Eugene011),
                new PostDataEntry(PostType.STandardTimeLinePost, Hero_Or_FriendName.Wizard,StringID.Eugene012)
            };
        }

        private static void CreateWinnerPosts()
        {
            // An empty initializer still gives a non-null array of length 0, so GetPost's null
            // check builds it only once.
            WinnerPosts = new PostDataEntry[]
            {
                
            };
        }

        /// <summary>
        /// Returns the entry at index ID for herotype and writes that list's length to TotalPosts.
        /// For every list except WinnerGuy, ID must lie between 0 and TotalPosts-1; otherwise the
        /// array access throws IndexOutOfRangeException. A caller can pass 0 to learn the length,
        /// since every list other than WinnerGuy has an index 0 and the WinnerGuy case returns
        /// null.
        /// </summary>
        public static PostDataEntry GetPost(int ID, Hero_Or_FriendName herotype, out int TotalPosts)
        {
            // Runs on every call whatever the hero, so the first call of any kind builds this
            // list, even when another list is requested.
            if (AlexSelkirkPosts == null)
                CreateAlexPosts();

            // The out parameter must be assigned before returning. Every case below overwrites
            // this 0 with its list's length.
            TotalPosts = 0;
            switch (herotype)
            {
                // Each case runs in the same order: build the list if null, record its length,
                // then index it. GetPost(4, AlexSelkirk), for example, sets TotalPosts to 25 and
                // returns the Alex1 entry.
                case Hero_Or_FriendName.AlexSelkirk:
                    if (AlexSelkirkPosts == null)
                        CreateAlexPosts();
                    TotalPosts = AlexSelkirkPosts.Length;
                    return AlexSelkirkPosts[ID];

                // GetPost(13, Teata) sets TotalPosts to 14 and returns the last entry, Teata14; ID
                // 14 would throw.
                case Hero_Or_FriendName.Teata:
                    if (TeataPosts == null)
                        CreateTeataPosts();
                    TotalPosts = TeataPosts.Length;
                    return TeataPosts[ID];

                // The CoralPerson key selects this list, but entries such as index 8 name another
                // poster.
                case Hero_Or_FriendName.CoralPerson:
                    if (EleanorkPosts == null)
                        CreateEleanorsPosts();
                    TotalPosts = EleanorkPosts.Length;
                    return EleanorkPosts[ID];

                // For ArcticGuy, TotalPosts becomes 21.
                case Hero_Or_FriendName.ArcticGuy:
                    if (KenjiPosts == null)
                        CreateKenjiPosts();
                    TotalPosts = KenjiPosts.Length;
                    return KenjiPosts[ID];
                // For TreasureHunter, TotalPosts becomes 18, and ID 0 returns OctoDialogue0.
                case Hero_Or_FriendName.TreasureHunter:
                    if (OctopusManPosts == null)
                        CreateOctopusManPosts();
                    TotalPosts = OctopusManPosts.Length;
                    return OctopusManPosts[ID];
                // For VikingPerson, TotalPosts becomes 15.
                case Hero_Or_FriendName.VikingPerson:
                    if (VikingManPosts == null)
                        CreateVikingManPosts();
                    TotalPosts = VikingManPosts.Length;
                    return VikingManPosts[ID];
                // For Eric, TotalPosts becomes 7, so valid IDs run from 0 to 6.
                case Hero_Or_FriendName.Eric:
                    if (EricPosts == null)
                        CreateEricPosts();
                    TotalPosts = EricPosts.Length;
                    return EricPosts[ID];
                // The only case with a bounds check. With the list empty, TotalPosts is 0 and any
                // ID of 0 or more returns null, so callers must handle a null post. A negative ID
                // still reaches the indexer and throws.
                case Hero_Or_FriendName.WinnerGuy:
                    if (WinnerPosts == null)
                        CreateWinnerPosts();
                    TotalPosts = WinnerPosts.Length;
                    if (ID >= WinnerPosts.Length)
                        return null;
                    return WinnerPosts[ID];
                // Handles Wizard and every hero value not listed above, including posters that
                // appear only inside other heroes' lists.
                default:
                    if (EugenePosts == null)
                        CreateEugenPosts();
                    TotalPosts = EugenePosts.Length;
                    return EugenePosts[ID];
            }
        }

        /// <summary>
        /// Returns the number of posts for heroname by calling GetPost with ID 0 and discarding the
        /// entry. Teata gives 14, WinnerGuy gives 0 through its null branch, and an unlisted hero
        /// gives 12. The first call also builds the list as a side effect.
        /// </summary>
        internal static int GetMaxPosts(Hero_Or_FriendName heroname)
        {
            int output;
            GetPost(0, heroname, out output);
            return output;
        }

    }

    /// <summary>
    /// One timeline post: its kind, the character shown as posting it, and the string ID its text
    /// is looked up by.
    /// </summary>
    class PostDataEntry
    {
        public PostType posttype;
        public Hero_Or_FriendName poster;
        public StringID textIDForText;

        /// <summary>
        /// Stores the three values as given, with no checks.
        /// </summary>
        public PostDataEntry(PostType _posttype, Hero_Or_FriendName _poster, StringID _textIDForText)
        {
            posttype = _posttype;
            poster = _poster;
            textIDForText = _textIDForText;
        }
    }
}
