/*
 * Placeholder manager whose constructor, update and draw methods are all empty and keep no state.
 */
namespace DesertIslandFishing.HeroSelection.HeroInfo.PersonalInfo
{
    class PersonalInfoManager
    {
        public PersonalInfoManager()
        {

        }
        public void UpdatePersonalInfoManager()
        {

        }
        public void DrawPersonalInfoManager()
        {

        }
    }
}
