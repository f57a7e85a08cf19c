using System;

namespace SEngine.Objects
{
    /// <summary>
    /// A small counter between 0 and a maximum, held masked and in two copies so that memory
    /// editing shows up. Once tampered with, GetValue reports it as locked.
    /// </summary>
    public class NumberObfSimple1
    {
        private int key;
        private int masked;
        private int copy;
        private int Maximum;

        public NumberObfSimple1(int Value, int _Maximum)
        {
            key = new Random().Next(1, int.MaxValue);
            Maximum = _Maximum;
            Set(Value);
        }

        private void Set(int Value)
        {
            masked = Value ^ key;
            copy = Value + key;
        }

        public int QuickGetValue()
        {
            return masked ^ key;
        }
        /// <summary>
        /// Locked is set when the copies disagree or the value has left 0 to the maximum.
        /// </summary>
        public int GetValue(out bool Locked)
        {
            int value = masked ^ key;
            Locked = value != copy - key || value < 0 || value > Maximum;
            return value;
        }
        public void AddOrRemoveValue(int Value)
        {
            Set(QuickGetValue() + Value);
        }
    }
}
