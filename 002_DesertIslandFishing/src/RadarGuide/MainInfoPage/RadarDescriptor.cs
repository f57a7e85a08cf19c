/*
 * Pairs one line of radar text with an optional fish index, where -1 means no fish.
 */
namespace DesertIslandFishing.RadarGuide.MainInfoPage
{
    class RadarDescriptor
    {
        public string Text;
        public int FishIndex = -1;
        public RadarDescriptor()
        {

        }
        public RadarDescriptor(string _Text, int FishID)
        {
            Text = _Text;
            FishIndex = FishID;
        }
    }
}
