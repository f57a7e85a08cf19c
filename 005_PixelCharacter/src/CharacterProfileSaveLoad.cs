/*
 * Saves a profile's outfit under the profileSaveName name as a count followed by one key string
 * and one int value per entry, and reads it back in the same order. The reader takes repeated
 * values under the same name in sequence, so the load and save layouts must stay in step.
 */
using System;
using SEngine;


namespace PixelCharacter
{
    internal class CharacterProfileSaveLoad
    {
        public static string profileSaveName = "profileData";
        public static void LoadProfileData(ref CharacterProfile _profileData, Reader saveReader)
        {
            CharacterProfile profile = new CharacterProfile();

            Logger.Print("LOAD PROFILE DATA CALLED");
            int _currentTotalKeyIntoLoad = 0;
            // A failed count read throws, and so does a count of zero or less, which includes the
            // zero that SaveProfileData writes for an empty outfit.
            if (saveReader.ReadInt(profileSaveName, ref _currentTotalKeyIntoLoad) == Reader.ERROR_CODE.NO_ERROR)
            {
                if (_currentTotalKeyIntoLoad > 0)
                {
                    // Any exception in the loop is replaced by a generic one, which loses the
                    // cause; _profileData is then left as the caller passed it.
                    try
                    {
                        for (int i = 0; i < _currentTotalKeyIntoLoad; i++)
                        {
                            string _currentLoadKey = "";
                            int _currentValueLoaded = 0;

                            // Results of these reads are not checked, and each key must be read
                            // before its value to match the write order.
                            saveReader.ReadString(profileSaveName, ref _currentLoadKey);
                            saveReader.ReadInt(profileSaveName, ref _currentValueLoaded);

                            profile.AddToCurrentOutfit(_currentLoadKey, _currentValueLoaded);
                        }

                        _profileData = profile;
                    }
                    catch { throw new Exception("loading profile error"); }
                }
                else
                {
                    throw new Exception("loading profile error");
                }
            }
            else
            {
                throw new Exception("loading profile error");
            }

           _profileData = profile;
        }

        public static void SaveProfileData(CharacterProfile _profile, Writer saveWriter)
        {
            Console.WriteLine("SAVE PROFILE DATA CALLED");

            saveWriter.WriteInt(profileSaveName, _profile.currentOutfit.Count);
            foreach (var item in _profile.currentOutfit)
            {
                saveWriter.WriteString(profileSaveName, item.Key);
                saveWriter.WriteInt(profileSaveName, item.Value);
            }
        }
    }
}
