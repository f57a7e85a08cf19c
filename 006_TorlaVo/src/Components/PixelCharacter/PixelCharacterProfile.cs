/*
 * Wraps a single PieceEntryForProfileSave. The wrapper sends saving, loading and string
 * compression on to that entry. The reader constructor fills the entry by calling
 * LoadPixelCharacterProfile, and a later load swaps in a new entry read from the stream.
 */
using TorlaVo.Components.PixelCharacter.ProfileSave;
using TorlaVo.PixelCharacter;
using System.Xml.Serialization;

namespace TorlaVo.Components.PixelCharacter
{
    public class PixelCharacterProfile
    {

        public PieceEntryForProfileSave pieceEntryForProfileSave;


        public PixelCharacterProfile(PieceEntryForProfileSave _pieceEntryForProfileSave)
        {

            pieceEntryForProfileSave = _pieceEntryForProfileSave;
        }

        public string GetThisProfileToCompressedString(PxelCharacterDataSet pixelcharacterdata)
        {
            // The entry builds the compressed text through the ref parameter, starting from an
            // empty string.
            string s = "";
            pieceEntryForProfileSave.GetThisProfileToCompressedString(pixelcharacterdata, ref s);
            return s;
        }


        public void SavePixelCharacterProfile(SEngine.Writer writer)
        {
            pieceEntryForProfileSave.SavePieceEntryForProfileSave(writer);
        }
        public PixelCharacterProfile(SEngine.Reader reader)
        {

            LoadPixelCharacterProfile(reader);
        }
        public void LoadPixelCharacterProfile(SEngine.Reader reader)
        {
            // Each load replaces the entry with a new one read from the reader, so nothing from
            // the old entry remains.
            pieceEntryForProfileSave = new PieceEntryForProfileSave(reader);
        }
    }
}
