/*
 * Drives a one-time gift pack send through the social layer. GenerateGiftPack switches the friend
 * code and adds that user. UpdateGiftPackGenerator, called repeatedly, looks for a matching
 * connected player, or with the switched code uses the player's own social pair. Once a pair is
 * found it sets HasSent, calls Generate with that pair's UID and queues sendablemessage. Generate
 * lists the pack's contents as Gp entries.
 */
using System.Collections.Generic;
using BrasaVel.Friends;
using Spring.Comms;
using BrasaVel;
using SEngine;
using BrasaVel.PixBox.Messages;

namespace DesertIslandFishing.Utils
{
    class GiftPackGenerator
    {
        static string FriendCode = "100000000001";
        /// <summary>
        /// Static, so after one send no further send happens for the rest of the process.
        /// </summary>
        static bool HasSent = false;

        static string FriendCodeToGivePackTo;
        /// <summary>
        /// Queued as it stands by both send branches after Generate runs.
        /// </summary>
        static BrasaVel.PixBox.Messages.SendableMessageFromClient sendablemessage;

        internal static void UpdateGiftPackGenerator(Player player)
        {
            bool FoundConnectedPlayer = false;

            // Until a pair is found, each call tries the lookup again.
            if( !HasSent )
            {
                ///ConnectPlayer era.
                BrasaVel.Friends.ConnectedPlayer CP = player.socialmanager.GetUser().connectedPlayers.GetConnectedPlayerByID(  Spring.Comms.SocialType.DIF_UID, FriendCode, out FoundConnectedPlayer );

                // The connected player is looked up by FriendCode under the DIF_UID social type.
                if (FoundConnectedPlayer)
                {
                    bool GotMyself = false;
                    BrasaVel.SocialPair SP =  CP.socialdata.GetThisSocialPair(  Spring.Comms.SocialType.DIF_UID, out GotMyself);

                    // Only a DIF_UID pair on that connected player triggers the send.
                    if (GotMyself)
                    {
                        HasSent = true;
                        Generate(player, SP.UID);
                        player.socialmanager.GetUser().pendingsandablemessages.AddSendableMessage(sendablemessage);
                    }
                }
                ///Hack for Beta.
                else if (FriendCode == "100000000002")
                {
                    bool GotMyself = false;
                    // Uses the player's own social pair, looked up with the default SocialType
                    // value.
                    BrasaVel.SocialPair SP = player.socialmanager.GetUser().socialpaircontainer.GetThisSocialPair(default(Spring.Comms.SocialType), out GotMyself);

                    if (GotMyself)
                    {
                        HasSent = true;
                        Generate(player, SP.UID);
                        player.socialmanager.GetUser().pendingsandablemessages.AddSendableMessage(sendablemessage);
                    }
                }


            }
            else
            {
                // Once sent, each call only asks for the waiting message count and discards the
                // result.
                player.socialmanager.GetUser().pendingsandablemessages.GetTotalMessagesWaitingToSend();
            }

        }

        /// <summary>
        /// Must run before UpdateGiftPackGenerator for the second branch to apply, since it changes
        /// the static FriendCode.
        /// </summary>
        internal static void GenerateGiftPack(Player player)
        {
            FriendCode = "100000000002";

            player.socialmanager.GetUser().AddUserFromFriendCode(FriendCode);
        }

        /// <summary>
        /// The pack holds 100 gold, a pet, 100 pearls, fish index 10, a hero, 10 hooks and 10 bait
        /// at index 5, and 3 rods; Gp marks Number and Index as byte-sized.
        /// </summary>
        static void Generate(Player player, string UsersPIXUID)
        {
            ///Gold + Pearl
            List<PlayerDir.PB.Gp> GoldToGive = new List<PlayerDir.PB.Gp> { new PlayerDir.PB.Gp(PlayerDir.PB.Thing.Gold, 100, 0), new PlayerDir.PB.Gp(PlayerDir.PB.Thing.Pet, 0, 0), new PlayerDir.PB.Gp(PlayerDir.PB.Thing.Pearl, 100, 0) };

            ///Fish Unlock
            int Thingindex = 10;
            // Number 1 with index 10 gives one item of the fish at that index.
            int Number = 1;
            GoldToGive.Add(new PlayerDir.PB.Gp(PlayerDir.PB.Thing.Fish, Number, Thingindex));

            ///Hero.
            GoldToGive.Add(new PlayerDir.PB.Gp(PlayerDir.PB.Thing.Hero, 0, 0));

            /// Give a Basic Hooks.
            {
                // Index 5 picks the specific hook, as Gp's Index only means something for some
                // things.
                int Numberofbasichooks = 10;
                int index = 5;

                GoldToGive.Add(new PlayerDir.PB.Gp(PlayerDir.PB.Thing.Hook, Numberofbasichooks, index));
            }

            ///Give a Basic Bait.
            {
                int Numberofbasicbait = 10;
                int index = 5;

                GoldToGive.Add(new PlayerDir.PB.Gp(PlayerDir.PB.Thing.Bait, Numberofbasicbait, index));
            }

            ///Give Rods.
            {
                // Rods carry a count of 3 and index 0.
                int NumberOfRods = 3;
                GoldToGive.Add(new PlayerDir.PB.Gp(PlayerDir.PB.Thing.ROd, NumberOfRods, 0));
            }
        }
    }
}
