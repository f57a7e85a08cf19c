using System;

namespace SEngine.Objects
{
    /// <summary>
    /// Holds a whole number so that a memory editor searching for it does not find it: the value
    /// is kept only masked with random keys, in two copies with different keys. If the copies
    /// stop agreeing, the number was changed from outside, and the validated reads report it.
    /// </summary>
    public class NumberObfiscatorV1
    {
        private int key;
        private int masked;
        private int checkKey;
        private int check;

        public NumberObfiscatorV1() : this(new Random())
        {
        }
        public NumberObfiscatorV1(Random rnd)
        {
            ForceSetNewValue(rnd, 0);
        }

        /// <summary>
        /// Stores the value under new random keys.
        /// </summary>
        public void ForceSetNewValue(Random rnd, int Value)
        {
            key = rnd.Next(int.MinValue, int.MaxValue);
            checkKey = rnd.Next(int.MinValue, int.MaxValue);
            SetNewValue(Value);
        }
        public void SetNewValue(int Value)
        {
            masked = Value ^ key;
            check = ~Value ^ checkKey;
        }

        public int GetUnvallidatedValue()
        {
            return masked ^ key;
        }
        /// <summary>
        /// Valid is set to whether both copies still agree.
        /// </summary>
        public int GetvallidateValue(ref bool Valid)
        {
            int value = masked ^ key;
            Valid = value == ~(check ^ checkKey);
            return value;
        }

        /// <summary>
        /// A quick get skips the check. Otherwise a number that fails it is reset to ResetValue,
        /// which is returned.
        /// </summary>
        public int SmartGetValue(bool QuickGet, int ResetValue = 0)
        {
            if (QuickGet)
            {
                return GetUnvallidatedValue();
            }
            bool valid = false;
            int value = GetvallidateValue(ref valid);
            if (!valid)
            {
                SetNewValue(ResetValue);
                return ResetValue;
            }
            return value;
        }

        /// <summary>
        /// Adds Value (SmartGetValue rules apply to the current value) and keeps the result at or
        /// above MinimumThreshold. Returns true when the result has come down to the threshold
        /// (none left).
        /// </summary>
        public bool SmartAddValue_MinimumThreshold(bool QuickGet, int Value, int MinimumThreshold = 0, int ResetValue = 0)
        {
            int result = SmartGetValue(QuickGet, ResetValue) + Value;
            SetNewValue(System.Math.Max(result, MinimumThreshold));
            return result <= MinimumThreshold;
        }
        public void AddOrRemoveValue(int Value)
        {
            SetNewValue(GetUnvallidatedValue() + Value);
        }

        /// <summary>
        /// Saves the masked copies and their keys, never the plain value.
        /// </summary>
        public void SaveObfiscator(Writer writer)
        {
            writer.WriteInt("o", key);
            writer.WriteInt("o", masked);
            writer.WriteInt("o", checkKey);
            writer.WriteInt("o", check);
        }
        /// <summary>
        /// Loads a number saved by SaveObfiscator and stores it under new keys. A saved number
        /// whose copies disagree loads as 0.
        /// </summary>
        public void LoadObfiscatorValuesFromFile(Random rnd, Reader reader)
        {
            reader.ReadInt("o", ref key);
            reader.ReadInt("o", ref masked);
            reader.ReadInt("o", ref checkKey);
            reader.ReadInt("o", ref check);
            ForceSetNewValue(rnd, SmartGetValue(false, 0));
        }
    }
}
