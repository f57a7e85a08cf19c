/*
 * Ten-segment bar showing progress within the current block of ten points. SetValue decides for
 * each segment whether it is full, a pending bonus (points gained from levelling but not yet
 * counted) or empty. The update, draw and rotate methods forward to every segment.
 */
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using SEngine;
using DesertIslandFishing.PlayerDir;

namespace DesertIslandFishing.LevelUp.LevelUpBar
{
    class BarFContents
    {
        BarContentsPiece[] barbits;

        public BarFContents()
        {
            barbits = new BarContentsPiece[10];
            for (int i = 0; i < barbits.Length; i++)
            {
                barbits[i] = new BarContentsPiece(i);
            }
        }
        public void SetValue(int Value,int ExtraValueFromLevelling)
        {
            // Worked example, Value=23 and Extra=4: FinalBarValue=7, OriginalBarValue=3,
            // RoundedValue ends as 20 and FinalBarValueButRounded=26/10=2. Since 2 is not greater
            // than 20/10, segments 0-2 are full, 3-6 are bonus (27 > 20+i) and 7-9 are empty.
            int FinalBarValue = (Value + ExtraValueFromLevelling) % 10;
            int OriginalBarValue = Value % 10;
            int RoundedValue = (Value / 10);
            // The minus one keeps an exact multiple of ten in the current block. Value=25 with
            // Extra=5 gives 29/10=2, not 3, so segments 0-4 are full, 5-9 are bonus and the bar
            // reads as complete.
            int FinalBarValueButRounded = ((Value + ExtraValueFromLevelling-1) / 10);
            RoundedValue *= 10;
            for (int i = 0; i < barbits.Length; i++)
            {
                    // Taken when the new total moves into a later block. Value=28 with Extra=5
                    // gives block 3 against 2 and FinalBarValue=3. The inner test compares 3 with
                    // 20 and fails, so segments 0-2 become bonus and the rest empty.
                    if (FinalBarValueButRounded > RoundedValue / 10)
                    {
                        if ((FinalBarValue > i) && (FinalBarValueButRounded == RoundedValue))
                        {
                            barbits[i].SetFull(true, true);
                        }
                        else
                        {
                            barbits[i].SetFull(false, FinalBarValue > i);
                        }
                    }
                    else
                    {
                        if (OriginalBarValue > i)
                        {
                            barbits[i].SetFull(true, true);
                        }
                        else
                        {
                            if (((Value + ExtraValueFromLevelling) > (RoundedValue + i)))
                            {
                                barbits[i].SetFull(false, true);
                            }
                            else
                            {
                                barbits[i].SetFull(false, false);
                            }
                        }
                    }
                // With a maximum level of 99, the tenth segment is hidden once the total minus one
                // falls in 90-99; segments 0-8 are never deactivated here.
                if (GameFlags.MaxLevel == 99)
                {
                    if (i == 9)
                    {
                        if (FinalBarValueButRounded == 9)
                        {
                            barbits[i].DeactivateForMax(true);
                        }
                        else
                        {
                            barbits[i].DeactivateForMax(false);
                        }
                    }
                }
                
            }
        }
        public void UpdateBarFContents(float DeltaTime)
        {
            for (int i = 0; i < barbits.Length; i++)
            {
                barbits[i].UpdateBarContentsPiece(DeltaTime);
            }
        }
        public void DrawBarFContents(Vector2 Position)
        {
            for (int i = 0; i < barbits.Length; i++)
            {
                barbits[i].DrawBarContentsPiece(Position);
            }
        }
        public void SetPositionsOnRoate()
        {
            for (int i = 0; i < barbits.Length; i++)
            {
                barbits[i].SetPositionsOnRotte();
            }
        }
    }
}
