/*
 * Holds one catch-of-the-day reward: a fish index, an end time, two strings, a value copied from a
 * NumberObfiscatorV1 and a collected marker. It writes all of these to a save stream and reads
 * them back in one fixed order.
 */
using System;
using SEngine;
using SEngine.Objects;

namespace DesertIslandFishing.PlayerDir
{
	class CODPack
	{
		public int CurrentFishIndex;
		private DateTime TimeWillEnd;
		private string CSX;
		private string EventUID;
		public bool HasBeenCollected;
		NumberObfiscatorV1 InnerCatchobf;
		/// <summary>
		/// The collected marker. index*2 means not collected: for index 5 that is 10, and 10/2 ==
		/// 5. TryToCollectCOD sets index*3, giving 15, and 15/2 == 7, which no longer matches.
		/// </summary>
		int Clx;



		public CODPack(int _CurrentFishIndex,DateTime _TimeWillEnd,string _CSX,NumberObfiscatorV1 _Catchobf,string _EventUID)
		{
			// A separate instance seeded with _Catchobf's current value, rather than a shared
			// reference to the caller's object.
			InnerCatchobf = new NumberObfiscatorV1(Game1.Rnd);
			InnerCatchobf.SetNewValue(_Catchobf.SmartGetValue(false, 0));
			CurrentFishIndex = _CurrentFishIndex;
			TimeWillEnd = new DateTime(_TimeWillEnd.Ticks);
			this.EventUID = _EventUID;
			CSX = _CSX;
			Clx = _CurrentFishIndex * 2;
		}


		public CODPack(Reader reader)
		{
			// Made before loading because LoadCODPack fills its values from the reader.
			InnerCatchobf = new NumberObfiscatorV1(Game1.Rnd);
			LoadCODPack(reader);
		}


		public bool GetHasBeenCollected(bool QuickGet)
		{
			if (QuickGet)
			{
				return HasBeenCollected;
			}

			
			// QuickGet returns the stored HasBeenCollected field. Without it, the answer is worked
			// out from Clx.
			return !(Clx / 2 == CurrentFishIndex);
			

		}

		public bool TryToCollectCOD()
		{
			if (!GetHasBeenCollected(false))
			{
				
				Clx = CurrentFishIndex * 3;
				return true;
			}
			return false;
		}

		/// <summary>
		/// LoadCODPack reads these same fields in the same order and with the same types, so any
		/// change here must be made there too.
		/// </summary>
		public void SaveCODPack(Writer writer)
		{
			writer.WriteInt("n", CurrentFishIndex);
			writer.WriteLong("n", TimeWillEnd.Ticks);
			writer.WriteString("n", CSX);
			writer.WriteString("n", EventUID);
			writer.WriteBool("n", HasBeenCollected);
			InnerCatchobf.SaveObfiscator(writer);
			writer.WriteInt("n", Clx);

		}

		public void LoadCODPack(Reader reader)
		{
			reader.ReadInt("n", ref CurrentFishIndex);

			Int64 proda = 0;
			reader.ReadLong("n", ref proda);
			TimeWillEnd = new DateTime(proda);
			reader.ReadString("n", ref CSX);
			reader.ReadString("n", ref EventUID);
			reader.ReadBool("n", ref HasBeenCollected);
			InnerCatchobf.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
			reader.ReadInt("n", ref Clx);

		}

	}
}
