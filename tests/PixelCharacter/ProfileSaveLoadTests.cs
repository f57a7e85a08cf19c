/*
 * Round-trips a CharacterProfile through Writer and Reader in memory, with no file. Adding root
 * twice replaces its value and keeps its first place, so the loaded outfit lists root with 0
 * first. An empty Reader must throw rather than give back a profile.
 */
using System;
using PixelCharacter;
using SEngine;
using Xunit;

namespace Tests.PixelCharacter
{
    public class ProfileSaveLoadTests
    {
        [Fact]
        public void ASavedProfileLoadsBackTheSameOutfit()
        {
            CharacterProfile profile = new CharacterProfile();
            profile.AddToCurrentOutfit("root", 1);
            profile.AddToCurrentOutfit("head", 0);
            profile.AddToCurrentOutfit("root", 0);

            Writer writer = new Writer("profile", true);
            CharacterProfileSaveLoad.SaveProfileData(profile, writer);
            Reader reader = new Reader();
            // PrepareAndGetDataToWrite gives the text a save would hold, and FromString feeds it
            // straight back to the Reader.
            reader.FromString(writer.PrepareAndGetDataToWrite(0));

            CharacterProfile loaded = null;
            // Loaded starts null and LoadProfileData fills it through the ref.
            CharacterProfileSaveLoad.LoadProfileData(ref loaded, reader);

            Assert.Equal(profile.currentOutfit, loaded.currentOutfit);
            Assert.Equal("root", loaded.currentOutfit[0].Key);
            Assert.Equal(0, loaded.currentOutfit[0].Value);
        }

        [Fact]
        public void AnEmptySaveDoesNotLoad()
        {
            CharacterProfile loaded = null;
            Assert.Throws<Exception>(() => CharacterProfileSaveLoad.LoadProfileData(ref loaded, new Reader()));
        }
    }
}
