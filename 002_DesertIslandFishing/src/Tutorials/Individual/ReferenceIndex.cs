/*
 * Names the tutorial and unlock messages: intro steps, equip and aquarium intros, and the basic
 * bait and hook unlocks.
 */
namespace DesertIslandFishing.Tutorials.Individual
{
    /// <summary>
    /// Text ids of the tutorial messages; each is the StringID row of the same name.
    /// </summary>
    public enum ReferenceIndex
    {
        /// <summary>
        /// Each value is copied from StringID, so casting a member to int reads the same localized
        /// row as the matching StringID.
        /// </summary>
        Tutorials_Intro1 = StringID.Tutorials_Intro1,
        Tutorials_Intro2 = StringID.Tutorials_Intro2,
        Tutorials_Intro3 = StringID.Tutorials_Intro3,
        Tutorials_Intro4 = StringID.Tutorials_Intro4,
        Tutorials_Intro5 = StringID.Tutorials_Intro5,
        Tutorials_IntroAlt = StringID.Tutorials_IntroAlt,
        Tutorials_EquipMe = StringID.Tutorials_EquipMe,
        Tutorials_AquariumIntro1 = StringID.Tutorials_AquariumIntro1,
        Tutorials_AquariumIntro2 = StringID.Tutorials_AquariumIntro2,
        Unlocks_BasicBait1 = StringID.Unlocks_BasicBait1,
        Unlocks_BasicBait2 = StringID.Unlocks_BasicBait2,
        Unlocks_BasicBait3V3 = StringID.Unlocks_BasicBait3V3,
        Unlocks_BasicBait4V2 = StringID.Unlocks_BasicBait4V2,
        Unlocks_BasicHooks1 = StringID.Unlocks_BasicHooks1,
        Unlocks_BasicHooks2 = StringID.Unlocks_BasicHooks2,
        Unlocks_BasicHooks3 = StringID.Unlocks_BasicHooks3,
        Unlocks_BasicHooks4 = StringID.Unlocks_BasicHooks4
    }
}
