using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace SEngine
{
    /// <summary>
    /// Writes keyed values, in order, for Reader to read back. A writer made with UseBackup holds
    /// everything until Close, which replaces the file and keeps the previous one as the backup.
    /// Without it each value goes to the file as soon as it is written.
    /// </summary>
    public class Writer
    {
        private string FileName;
        private bool UseBackup;
        private StringBuilder data = new StringBuilder();

        public Writer(string _FileName, bool _UseBackup = false)
        {
            FileName = _FileName;
            UseBackup = _UseBackup;
            if (!UseBackup)
            {
                Directory.CreateDirectory(Reader.StorageFolder);
                File.WriteAllText(Reader.GetPath(FileName), "");
            }
        }

        private void Add(string Key, string Value)
        {
            string line = Reader.Escape(Key) + ":" + Reader.Escape(Value ?? "") + "\n";
            data.Append(line);
            if (!UseBackup)
            {
                File.AppendAllText(Reader.GetPath(FileName), line);
            }
        }

        public void WriteString(string Key, string Value)
        {
            Add(Key, Value);
        }
        public void WriteInt(string Key, int Value)
        {
            Add(Key, Value.ToString(CultureInfo.InvariantCulture));
        }
        public void WriteLong(string Key, long Value)
        {
            Add(Key, Value.ToString(CultureInfo.InvariantCulture));
        }
        public void WriteByte(string Key, byte Value)
        {
            Add(Key, Value.ToString(CultureInfo.InvariantCulture));
        }
        public void WriteFloat(string Key, float Value)
        {
            Add(Key, Value.ToString("R", CultureInfo.InvariantCulture));
        }
        public void WriteBool(string Key, bool Value)
        {
            Add(Key, Value.ToString());
        }
        public void WriteDateTime(string Key, DateTime Value)
        {
            WriteLong(Key, Value.ToBinary());
        }

        /// <summary>
        /// Returns everything written so far as text that Reader.FromString accepts. The size is
        /// the capacity reserved for it.
        /// </summary>
        public string PrepareAndGetDataToWrite(int Size)
        {
            data.EnsureCapacity(Size);
            return data.ToString();
        }

        /// <summary>
        /// Ends the save with the owner's identifier as its last entry and writes it. The file
        /// is written beside the target first, so a failed write never leaves half a save; the
        /// file it replaces becomes the backup unless SkipBackup is set.
        /// </summary>
        public void Close(string OwnerID, bool SkipBackup)
        {
            Add("owner", OwnerID);
            if (!UseBackup)
            {
                return;
            }
            Directory.CreateDirectory(Reader.StorageFolder);
            string path = Reader.GetPath(FileName);
            string temp = path + ".tmp";
            File.WriteAllText(temp, data.ToString());
            if (File.Exists(path) && !SkipBackup)
            {
                File.Copy(path, Reader.GetPath(Reader.GetBackupFileName(FileName)), true);
            }
            File.Move(temp, path, true);
        }
    }
}
