/*
 * Drains the user's retrieved PixBox messages, applying game-specific gift packs to the player and
 * acknowledging each one. UpdatePBox walks the message list, hands gift-pack messages to DoGP,
 * then removes every message and marks it consumed. DoGP splits the payload into intro text, a
 * result heading and a list of reward entries, and checks those entries against the number at the
 * end of the message heading with Vald. Only when that check passes does it grant the rewards,
 * send a received message and raise an alert; otherwise it sends an error message.
 */
using DesertIslandFishing.Post_Data;
using SEngine;
using BrasaVel;
using BrasaVel.PixBox.Messages;
using System;
using System.Collections.Generic;

namespace DesertIslandFishing.PlayerDir
{
    class PBox
    {

        /// <summary>
        /// Each retrieved message is removed and consumed on this pass whatever its type; only gift
        /// packs trigger any other action.
        /// </summary>
        public void UpdatePBox(SocialManagerMain socialmanager, Player player)
        {

            UserData User = socialmanager.GetUser();

            if (User.pixmessages.retrievedmessages.Count != 0)
            {

                // Walks backwards so RemoveAt(i) only shifts entries that were already visited.
                for (int i = User.pixmessages.retrievedmessages.Count - 1; i > -1; i--)
                {


                    // The UID is read before the entry is removed, since the consume call comes
                    // after removal.
                    string str = User.pixmessages.retrievedmessages[i].MessageUID;

                    // Both sides of the comparison go through the same string conversion, so the
                    // match is on the gift-pack type.
                    string MessageType = Spring.Comms.MessageTypeStrings.GetStringToGenericPixBoxBaseMessageType(User.pixmessages.retrievedmessages[i].PixMessageType);

                    if (MessageType == Spring.Comms.MessageTypeStrings.GetStringToGenericPixBoxBaseMessageType(Spring.Comms.GenericPixBoxBaseMessageType.GiftPack_GameSpecific))
                    {
                        DoGP(User.pixmessages.retrievedmessages[i].MessagePayLoad, User.pixmessages.retrievedmessages[i].MessageHeading, player, User.pixmessages.retrievedmessages[i]);
                    }

                    User.pixmessages.retrievedmessages.RemoveAt(i);
   
                    // The user's save flag is passed by ref so the consume call can change it on
                    // the user.
                    User.pixmessages.SetMessageToConsume(str, ref User.ThisUserWantsToSave);
                    

                }
            }




        }


        /// <summary>
        /// Pload is read as "intro#heading#" followed by reward tokens, and Heading carries the
        /// check number after its last '#'. For example, "Hi#Thanks#3t50n0i" gives intro "Hi",
        /// heading "Thanks" and one entry with thing 3, Number 50 and Index 0.
        /// </summary>
        void DoGP(string Pload, string Heading, Player player, LocalRecievedPixMessage localrecievedmessage)
        {


            string Intro = "";
            string Finished = "";
            string build = "";


            bool BuildIntro = true;
            bool Buildhead = true;


            List<PlayerDir.PB.Gp> gps = new List<PlayerDir.PB.Gp>();
            PlayerDir.PB.Gp gp = new PlayerDir.PB.Gp();

            // Parsing is a single pass: the first '#' ends the intro, the second ends the heading,
            // and every later character feeds the token reader.
            for (int i = 0; i < Pload.Length; i++)
            {


                if (BuildIntro)
                {

                    if (Pload[i] == '#')
                    {
                        BuildIntro = false;
                        continue;
                    }

                    Intro = Intro + Pload[i].ToString();

                    continue;

                }




                if (Buildhead)
                {

                    if (Pload[i] == '#')
                    {
                        Buildhead = false;
                        continue;
                    }

                    Finished = Finished + Pload[i].ToString();

                    continue;

                }



           
                // Characters other than 't', 'n' and 'i' build up in build, and the letter that
                // follows them picks the field they fill. An empty build at one of those letters
                // makes Convert.ToInt32 throw FormatException.
                if (Pload[i] == 't')
                {

                    gp.thing = (PlayerDir.PB.Thing)Convert.ToInt32(build);

                    build = "";

                    continue;

                }


                if (Pload[i] == 'n')
                {

                    gp.Number = Convert.ToInt32(build);
                    build = "";
                    continue;

                }



                // 'i' completes an entry, so fields set after the last 'i' never reach gps.
                if (Pload[i] == 'i')
                {

                    gp.Index = Convert.ToInt32(build);
                    build = "";

                    gps.Add(gp);
                    gp = new PlayerDir.PB.Gp();
                    continue;
                }

                build = build + Pload[i].ToString();

            }


            // These flags record which reward kinds appeared, so each summary line is added once
            // however many entries of that kind there are.
            bool hero = false;
            bool stats = false;
            bool fish = false;
            bool bait = false;


            bool hook = false;
            bool Pearly = false;
            bool pets = false;
            bool rodA = false;
            bool gld = false;

            // par and gl total pearls and gold across all entries; two gold entries of 10 and 5
            // give "15 GOLD RECIEVED".
            int par = 0;
            int gl = 0;

            // No reward is granted unless the entry list matches the heading's check number.
            if (Vald(Heading, gps))
            {

                for (int i = 0; i < gps.Count; i++)
                {

                    Hero_Or_FriendName h;

                    switch (gps[i].thing)
                    {
                        case PlayerDir.PB.Thing.Accuracy:

                            // For stat, hero, pet and rod entries, Index is cast to a hero name;
                            // for bait, hook and fish it is passed on as a plain index.
                            h = (Hero_Or_FriendName)gps[i].Index;

                            player.herocontainer.GSk_HGP(h, HeroSkillType.Accuracy, gps[i].Number);
                            stats = true;

                            break;



                        case PlayerDir.PB.Thing.Bait:

                            bait = true;

                            player.inventory.hookinventory.GiveBait(gps[i].Index, gps[i].Number);

                            break;




                        case PlayerDir.PB.Thing.Fish:


                            // Index is used directly as a position in collectionentries.
                            player.collection.collectionentries[gps[i].Index].GF(gps[i].Number);
                            fish = true;

                            break;


                        case PlayerDir.PB.Thing.Gold:

                            gl += gps[i].Number;

                            player.inventory.GiveCoins(gps[i].Number);
                            gld = true;
                            break;



                        case PlayerDir.PB.Thing.Hero:

                            h = (Hero_Or_FriendName)gps[i].Index;

                            player.herocontainer.HPP(h);
                            hero = true;
                            break;


                        case PlayerDir.PB.Thing.Hook:

                            player.inventory.hookinventory.GiveHook(gps[i].Index, gps[i].Number);


                            hook = true;


                            break;


                        case PlayerDir.PB.Thing.Pearl:

                            par += gps[i].Number;
                            player.inventory.GvePl(gps[i].Number, player.stats.analyticsProgress);
                            Pearly = true;


                            break;


                        case PlayerDir.PB.Thing.Pet:

                            h = (Hero_Or_FriendName)gps[i].Index;

                            player.herocontainer.UP(h);


                            pets = true;

                            break;


                        case PlayerDir.PB.Thing.ROd:

                            h = (Hero_Or_FriendName)gps[i].Index;

                            // Casting h back to int makes the rodinfo position equal to the
                            // entry's Index.
                            player.inventory.rodinfo[(int)h].GR(gps[i].Number);


                            break;


                        case PlayerDir.PB.Thing.Skill:

                            h = (Hero_Or_FriendName)gps[i].Index;

                            player.herocontainer.GSk_HGP(h, HeroSkillType.Skill, gps[i].Number);
                            stats = true;


                            break;


                        case PlayerDir.PB.Thing.Strength:

                            h = (Hero_Or_FriendName)gps[i].Index;

                            player.herocontainer.GSk_HGP(h, HeroSkillType.Strength, gps[i].Number);
                            stats = true;

                            break;




                    }





                }

                // Summary lines are separated by '~', and "~~" separates the payload heading from
                // them.
                Finished = Finished + "~~";


                if (hero)
                {
                    Finished = Finished + "HERO UNLOCKED~";
                }


                if (stats)
                {
                    Finished = Finished + "HERO STATS ADJUSTED~";
                }


                if (fish)
                {
                    Finished = Finished + "FISH RECIEVED~";
                }


                if (bait)
                {
                    Finished = Finished + "BAIT RECIEVED~";
                }



                if (hook)
                {
                    Finished = Finished + "HOOK RECIEVED~";
                }



                if (Pearly)
                {
                    Finished = Finished + par + " PEARLS RECIEVED~";
                }


                if (pets)
                {
                    Finished = Finished + "PET RECIEVED~";
                }


                if (rodA)
                {
                    Finished = Finished + "ROD RECIEVEDD~";
                }


                if (gld)
                {
                    Finished = Finished + gl + " GOLD RECIEVED~";
                }


                // The acknowledgement carries the received message and the finished summary text
                // back through the PixBox manager.
                SendableMessageFromClient SendSuccesfultGiftpackSent = new SendableMessageFromClient();

                SendSuccesfultGiftpackSent.ConstructAsGiftPackRccieved(localrecievedmessage, player.socialmanager.GetUser(), Finished);

                player.socialmanager.pixBoxManager.SendMessage(SendSuccesfultGiftpackSent, player.socialmanager.GetUser());



                // The alert shows the payload intro as its title text and the same summary that
                // was sent back.
                TRC_Helper.TRC_Main.CreateAlert(TRC_Helper.MessageRenderer.Alert.AlertType.giftPack, Intro, Finished);




                return;

            }


            // Reached only when Vald fails; no reward has been applied at this point.
            SendableMessageFromClient SendSuccesfultGiftpack = new SendableMessageFromClient();
            SendSuccesfultGiftpack.ConstructAsGiftPackError(localrecievedmessage, player.socialmanager.GetUser());
            player.socialmanager.pixBoxManager.SendMessage(SendSuccesfultGiftpack, player.socialmanager.GetUser());




        }


        /// <summary>
        /// Computes a checksum over the entries as the sum of Index + Number − (int)thing, made
        /// non-negative, and compares it with half the heading's trailing number using integer
        /// division.
        /// </summary>
        public bool Vald(string Heading, List<PlayerDir.PB.Gp> gps)
        {
            string Gtv = "";

                // Characters after the last '#' are collected from the end, so they come out
                // reversed: a heading ending "#49" yields "94".
                for (int i = Heading.Length - 1; i > -1 ; i--)
                {

                    if (Heading[i] == '#')
                    {
                      break;
                    }

                    Gtv = Gtv + Heading[i].ToString();


                }




            int Mapping = 0;
            for (int i = 0; i < gps.Count; i++)
            {
                // With one entry of Index 0, Number 50 and thing 3, the sum is 0 + 50 − 3 = 47.
                Mapping += gps[i].Index + gps[i].Number;
                Mapping -= (int)gps[i].thing;

            }

            // Taking the absolute value means that a sum of −47 also matches a check value of 47.
            if(Mapping  < 0)
            {
                Mapping *= -1;
            }


            // Integer division makes both 94 and 95 match 47. A heading with nothing after its
            // last '#' leaves Gtv empty, and Convert.ToInt32 then throws FormatException.
            if (Mapping == Convert.ToInt32(Gtv) / 2)
            {

                return true;
            }


            return false;
        }

    }

}
