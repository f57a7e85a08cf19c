/*
 * Tracks the catch-of-the-day event. It asks a server for the day's fish index and end time,
 * counts catches of that fish, and moves each finished event into a history of CODPack rewards.
 * UpdateCOD_Status drives the cycle: while no valid event is held, it starts a DoGetFishIndex
 * request at most once every five minutes and only after the current event has ended. svrResponse
 * then installs the result. RunningServerQuery and the global ServerQueryManager flag are both
 * checked before a request starts. SaveCOD_Status and LoadCOD_Status must write and read the
 * fields in the same order.
 */
using DesertIslandFishing.PlayerDir;

using SEngine.Objects;

using BrasaVel.ServerQuery;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DesertIslandFishing.CatchOfTheDay.Srvr
{
    class COD_Status
    {
        DoGetFishIndex dogetfish;
        NumberObfiscatorV1 obf;
        DateTime TimeWillEnd;
        bool RunningServerQuery;
        bool HasVallidFishTime;
        /// <summary>
        /// -1 means no event has been received yet; svrResponse only archives the previous event
        /// when this is not -1.
        /// </summary>
        private int CurrentFishIndex = -1;
        string CSX;
        bool WasServerTime;
        /// <summary>
        /// Holds twice the number of matching catches, and every reader divides it by 2.
        /// </summary>
        int TTLCaught;
        CODPack CuurentFish;
        /// <summary>
        /// Finished events, each with its own catch counter; HasRewardToCollect scans them for one
        /// not yet collected.
        /// </summary>
        List<CODPack> codHistory;
        
        NumberObfiscatorV1 Catchobf;
        string ThisEventUID;
        /// <summary>
        /// Earliest time a new request may start, set to five minutes after the last request began.
        /// </summary>
        private DateTime LastServerRequest_Plus5minutes;

        /// <summary>
        /// TimeWillEnd and the retry time start at DateTime.MinValue and HasVallidFishTime starts
        /// false, so the first update with a time manager can start a request at once.
        /// </summary>
        public COD_Status()
        {
            codHistory = new List<CODPack>();
            RunningServerQuery = false;
            HasVallidFishTime = false;
            Catchobf= new NumberObfiscatorV1(Game1.Rnd);
            TTLCaught = 0;
            obf = new NumberObfiscatorV1(Game1.Rnd);
        }

        /// <summary>
        /// An empty history gives false.
        /// </summary>
        internal bool HasRewardToCollect()
        {
            for(int i = 0; i < codHistory.Count; i++)
            {
                if(codHistory[i].HasBeenCollected == false)
                {
                    return true;
                }
            }
            return false;
        }


        internal int GetCODIndex(bool FasetGet)
        {
            if(FasetGet == true)
            {
                return CurrentFishIndex;
            }

            return obf.SmartGetValue(false, -1);

        }

        /// <summary>
        /// Catches of any other fish are ignored; a match adds the index to Catchobf and adds two
        /// to TTLCaught.
        /// </summary>
        internal void CaughtFish(int FishIndex)
        {
            if(FishIndex == CurrentFishIndex)
            {
                Catchobf.SmartAddValue_MinimumThreshold(false, FishIndex, 0, 0);
                TTLCaught+=2;
            }
        }

        /// <summary>
        /// With QuickGet the doubled counter is halved directly: three matching catches leave
        /// TTLCaught at 6 and return 3. Otherwise zero catches return 0 before the division by the
        /// count. Any other count is returned only if the cross-check against Catchobf and the fish
        /// index passes, and 0 is returned if it fails.
        /// </summary>
        internal int gettotalcaught(bool QuickGet)
        {
            if (QuickGet == true)
            {
                return TTLCaught / 2;
            }

            if (TTLCaught / 2 == 0)
            {
                return 0;
            }

            int check = Catchobf.SmartGetValue(false, 0);
            if((check / (TTLCaught / 2)) == (TTLCaught / 2) && (check % CurrentFishIndex) == 0 && GetFishIndex(false) == CurrentFishIndex)
            {
                return TTLCaught / 2;
            }

            return 0;

        }

        /// <summary>
        /// The slow path rebuilds the index from CSX by reading its characters back to front and
        /// parsing the result, so "34" gives 43.
        /// </summary>
        internal int GetFishIndex(bool QucikGet)
        {
            if (QucikGet == true) { return CurrentFishIndex; }

            string fin = "";
            for(int i = CSX.Length -1 ; i > -1; i--)
            {
                fin += CSX[i].ToString();
            }

            return Convert.ToInt32(fin);

        }

        internal void svrResponse(int FishIndex, DateTime datewillend, BrasaVel.Server.ServerRequestErrorType _error,string _CSX, string EventUID)
        {
            // A failed request only clears the local busy flag, so UpdateCOD_Status asks again
            // once the five-minute gate has passed.
            if(_error != BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                RunningServerQuery=false;
                return;
            }

         


            /* they would of been equal if the server has not altered the potential packet */
            RunningServerQuery = false;
            // An unchanged end time means the same event came back, so nothing is replaced and the
            // polling branch keeps asking later.
            if(TimeWillEnd.Ticks != datewillend.Ticks)
            {

                if (CurrentFishIndex != -1)
                {
                    // The outgoing event is archived with its own Catchobf before a new counter
                    // replaces it, so its catches stay with that event.
                    codHistory.Add(new CODPack(CurrentFishIndex, TimeWillEnd, CSX, Catchobf, ThisEventUID));
                }

                Catchobf = new NumberObfiscatorV1(Game1.Rnd);
                TTLCaught = 0;

                CurrentFishIndex = FishIndex;
                TimeWillEnd = new DateTime(datewillend.Ticks);
                RunningServerQuery = false;

                ThisEventUID = EventUID; 

                HasVallidFishTime = true;
                CSX = _CSX;

                
            }

           
            


        }

        /// <summary>
        /// Does nothing until the time manager exists. Without a valid event, each call either
        /// starts a request or advances the running one; with a valid event, it only watches for
        /// the end time to pass.
        /// </summary>
        internal void UpdateCOD_Status(Player player)
        {
            if(Game1.timemanager == null)
            {
                return;
            }

            if(HasVallidFishTime ==false)
            {
                if (RunningServerQuery == false)
                {
                    DateTime NowDT = Game1.timemanager.GetDateTimeNow(out WasServerTime, QuickGrab:false);

                    // Both the five-minute gate and the event end must lie behind the current
                    // time, and no other server request may be running.
                    if (NowDT > LastServerRequest_Plus5minutes && NowDT > TimeWillEnd && RunningServerQuery == false && ServerQueryManager.GetIsRunningServerRequest() == false)
                    {


                        // The global flag is set here and is cleared only when
                        // UpdateDoGetFishIndex reports completion.
                        ServerQueryManager.SetIsRunningServerRequest(true);
                        
                        dogetfish = new DoGetFishIndex();
                        RunningServerQuery = true;

                        LastServerRequest_Plus5minutes = new DateTime(NowDT.Ticks);

                        LastServerRequest_Plus5minutes = LastServerRequest_Plus5minutes.AddMinutes(5);
                    }
                }
                else
                {
                    // The local RunningServerQuery flag is cleared by svrResponse, not here.
                    if (dogetfish.UpdateDoGetFishIndex(player) == true)
                    {
                        ServerQueryManager.SetIsRunningServerRequest(false);
                    }
                }
            }
            else
            {
                DateTime nowDt = Game1.timemanager.GetDateTimeNow(out WasServerTime, QuickGrab:false);

                /*don't use fastack for time will end*/
                if (nowDt > TimeWillEnd)
                {
                    // Dropping back to the polling branch makes the next update ask for the next
                    // event.
                    HasVallidFishTime = false; 
                }
                
            }





        }

        /// <summary>
        /// The history is written as a count followed by each CODPack, and LoadCOD_Status reads
        /// every field back in this order.
        /// </summary>
        internal void SaveCOD_Status(SEngine.Writer writer)
        {
            obf.SaveObfiscator(writer);
            writer.WriteInt("t", CurrentFishIndex);
            writer.WriteLong("t", TimeWillEnd.Ticks);

            writer.WriteInt("t", codHistory.Count);

            for(int i = 0; i < codHistory.Count; i ++)
            {
                codHistory[i].SaveCODPack(writer);
            }
            // Today's catches and check go last, so an older save, which ends before them, loads
            // with none.
            writer.WriteInt("t", TTLCaught);
            Catchobf.SaveObfiscator(writer);
            writer.WriteString("t", CSX);
            writer.WriteString("t", ThisEventUID);

        }

        /// <summary>
        /// HasVallidFishTime is not restored, so after a load the polling branch runs and requests
        /// a new event only once the loaded TimeWillEnd has passed.
        /// </summary>
        internal void LoadCOD_Status(SEngine.Reader reader)
        {
            obf.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            reader.ReadInt("t", ref CurrentFishIndex);
            long _timeWillEnd = 0;
            reader.ReadLong("t", ref _timeWillEnd);
            TimeWillEnd = new DateTime(_timeWillEnd);

            int warhead = 1;

            // The history is rebuilt from scratch rather than appended to.
            codHistory = new();
            reader.ReadInt("t", ref warhead);
            for (int i = 0; i < warhead; i++)
            {
                codHistory.Add(new(reader));
            }
            reader.ReadInt("t", ref TTLCaught);
            Catchobf.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            reader.ReadString("t", ref CSX);
            reader.ReadString("t", ref ThisEventUID);
        }
    }
}
