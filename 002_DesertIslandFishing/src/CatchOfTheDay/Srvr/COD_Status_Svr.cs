/*
 * Keeps the Catch of the Day state: the current fish, when its period ends, how many of it were
 * caught, and a history of past fish whose rewards can still be collected. UpdateCOD_Status asks
 * the server for a new fish once the current period has run out, at most once per five minutes and
 * only when no other server request is running. svrResponse takes the answer and, when the end
 * time is new, archives the old fish and starts counting again. Catch counts are checked against
 * Catchobf and CSX before they are reported. Save and load handle the same fields in the same
 * order.
 */
using SEngine;
using SEngine.Objects;
using TaldeVan;
using BrasaVel;
using BrasaVel.Server;
using BrasaVel.ServerQuery;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DesertIslandFishing.CatchOfTheDay.Srvr
{
    class COD_Status_Svr
    {
        DoGetFishIndex dogetfish;
        NumberObfiscatorV1 obf;
        /// <summary>
        /// -1 means no fish has been received yet; svrResponse archives the current fish only when
        /// this is not -1.
        /// </summary>
        private int CurrentFishIndex = -1;
        /// <summary>
        /// A fresh instance holds tick zero here, so the first check in UpdateCOD_Status finds the
        /// period already over.
        /// </summary>
        DateTime TimeWillEnd;
        /// <summary>
        /// True from the moment a request starts until svrResponse is called.
        /// </summary>
        bool RunningServerQuery = false;
        bool HasVallidFishTime = false;
        string CSX;
        bool WasServerTime = false;
        PlayerDir.CODPack CuurentFish;
        List<PlayerDir.CODPack> codHistory = new List<PlayerDir.CODPack>();
        /// <summary>
        /// Holds twice the number of matching catches, and readers halve it; for example, three
        /// catches store 6.
        /// </summary>
        int TTLCaught = 0;
        NumberObfiscatorV1 Catchobf = new NumberObfiscatorV1(Game1.Rnd);
        string ThisEventUID;
        public COD_Status_Svr()
        {
            this.RunningServerQuery = false;
            this.HasVallidFishTime = false;
            this.TTLCaught = 0;
            this.obf = new NumberObfiscatorV1(Game1.Rnd);
        }

        /// <summary>
        /// Earliest time another request may start: the time of the last request plus five minutes,
        /// or tick zero before the first request.
        /// </summary>
        DateTime LastServerRequest_Plus5minutes;
        public bool HasRewardToCollect()
        {
            // Returns true if any archived fish has not had its reward collected; an empty history
            // gives false.
            for(int i = 0; i < this.codHistory.Count; i++)
            {
                if(this.codHistory[i].HasBeenCollected == false)
                {
                    return true;
                }
            }
            return false;
        }
        public int GetCODIndex(bool FasetGet)
        {
            // The quick path returns the plain field; the other path reads the value from obf.
            if(FasetGet == true)
            {
                return this.CurrentFishIndex;
            }
            return this.obf.SmartGetValue(false, -1);
        }

        public void CaughtFish(int FishIndex)
        {
            // Catches of any fish other than the current one are ignored.
            if(FishIndex == this.CurrentFishIndex)
            {
                this.Catchobf.SmartAddValue_MinimumThreshold(false, FishIndex, 0, 0);
                this.TTLCaught += 2;
            }
        }
        public int gettotalcaught(bool QuickGet)
        {
            if(QuickGet == true)
            {
                return this.TTLCaught / 2;
            }
            // Returns 0 before any catch or when the fish index is 0, which also keeps the
            // division and modulo below from dividing by zero.
            if(this.TTLCaught / 2 == 0 || this.CurrentFishIndex == 0)
            {
                return 0;
            }
            int CheckCaught = this.Catchobf.SmartGetValue(false, 0);
            // The count is returned only if the Catchobf value divided by the count equals the
            // count, that value is a multiple of the fish index, and the reversed CSX matches the
            // fish index. For example, with 3 catches the value must be 9 to 11 under integer
            // division.
            if((CheckCaught / (this.TTLCaught / 2)) == (this.TTLCaught / 2) &&
                (CheckCaught % this.CurrentFishIndex) == 0)
            {
                if(this.GetFishIndex(false) == this.CurrentFishIndex)
                {
                    return this.TTLCaught / 2;
                }
            }
            return 0;
        }
        public int GetFishIndex(bool QucikGet)
        {
            if(QucikGet == true)
            {
                return this.CurrentFishIndex;
            }
            string Str = "";
            // Builds the index by reading CSX backwards, so "21" gives 12; CSX must be set and
            // hold only digits for the conversion to succeed.
            for (int i = this.CSX.Length - 1; i > -1; i--)
            {
                Str += this.CSX[i];
            }
            return Convert.ToInt32(Str);
        }
        public void svrResponse(int FishIndex, DateTime datewillend, ServerRequestErrorType _error, string _CSX, string EventUID)
        {
            // On any error only the running flag is cleared, and the current fish is kept.
            if(_error != ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                this.RunningServerQuery = false;
                return;
            }
            this.RunningServerQuery = false;
            // A response with the same end time as the stored one changes nothing else, so a
            // repeated answer for the same period does not reset the catch count.
            if(this.TimeWillEnd.Ticks != datewillend.Ticks)
            {
                if(this.CurrentFishIndex != -1)
                {
                    // The outgoing fish is archived together with its own Catchobf before that
                    // field is replaced.
                    this.codHistory.Add(new PlayerDir.CODPack(this.CurrentFishIndex, this.TimeWillEnd, this.CSX, this.Catchobf, this.ThisEventUID));
                }
                this.CurrentFishIndex = FishIndex;
                this.TTLCaught = 0;
                this.Catchobf = new NumberObfiscatorV1(Game1.Rnd);
                this.TimeWillEnd = new DateTime(datewillend.Ticks);
                this.RunningServerQuery = false;
                this.ThisEventUID = EventUID;
                this.HasVallidFishTime = true;
                this.CSX = _CSX;
            }
        }
        public void UpdateCOD_Status(Player player)
        {
            // Does nothing until the time manager exists.
            if(Game1.timemanager == null)
            {
                return;
            }
            if (this.HasVallidFishTime == false)
            {
                if (this.RunningServerQuery == false)
                {
                    DateTime Time = Game1.timemanager.GetDateTimeNow(out WasServerTime, false);
                    // A request starts only when three checks pass: five minutes have gone since
                    // the last request, the current period is over, and no other server request is
                    // running.
                    if (Time > this.LastServerRequest_Plus5minutes)
                    {
                        if (Time > this.TimeWillEnd && this.RunningServerQuery == false)
                        {
                            if (ServerQueryManager.GetIsRunningServerRequest() == false)
                            {
                                // Claims the shared server-request flag so other queries wait; it
                                // is released below once dogetfish reports that it has finished.
                                ServerQueryManager.SetIsRunningServerRequest(true);
                                this.dogetfish = new DoGetFishIndex();
                                this.RunningServerQuery = true;
                                this.LastServerRequest_Plus5minutes = new DateTime(Time.Ticks);
                                this.LastServerRequest_Plus5minutes = this.LastServerRequest_Plus5minutes.AddMinutes(5);
                            }
                        }
                    }
                }
                else
                {
                    // Steps the pending request once per call while it runs.
                    if(this.dogetfish.UpdateDoGetFishIndex(player) == true)
                    {
                        ServerQueryManager.SetIsRunningServerRequest(false);
                    }
                }
            }
            else
            {
                DateTime NowTime = Game1.timemanager.GetDateTimeNow(out WasServerTime, false);
                // When the period ends, the fish time is marked invalid, which sends later updates
                // down the request path.
                if(NowTime > this.TimeWillEnd)
                {
                    this.HasVallidFishTime = false;
                }
            }
        }
        public void SaveCOD_Status(Writer writer)
        {
            this.obf.SaveObfiscator(writer);
            writer.WriteInt("t", this.CurrentFishIndex);
            writer.WriteLong("t", this.TimeWillEnd.Ticks);
            writer.WriteInt("t", this.codHistory.Count);
            for(int i = 0; i < this.codHistory.Count; i++)
            {
                this.codHistory[i].SaveCODPack(writer);
            }
            // Today's catches and check go last, so an older save, which ends before them, loads
            // with none.
            writer.WriteInt("t", this.TTLCaught);
            this.Catchobf.SaveObfiscator(writer);
            writer.WriteString("t", this.CSX);
            writer.WriteString("t", this.ThisEventUID);
        }
        public void LoadCOD_Status(Reader reader)
        {
            this.obf.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            reader.ReadInt("t", ref this.CurrentFishIndex);
            long TicksWillEnd = 0;
            reader.ReadLong("t", ref TicksWillEnd);
            this.TimeWillEnd = new DateTime(TicksWillEnd);
            int C = 1;
            // The history is rebuilt from scratch, not appended to.
            this.codHistory = new List<PlayerDir.CODPack>();
            reader.ReadInt("t", ref C);
            for (int i = 0; i < C; i++)
            {
                this.codHistory.Add(new PlayerDir.CODPack(reader));
            }
            reader.ReadInt("t", ref this.TTLCaught);
            this.Catchobf.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            reader.ReadString("t", ref this.CSX);
            reader.ReadString("t", ref this.ThisEventUID);
        }
    }
}
