namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator
{
    /// <summary>
    /// A scripted catch that is not a fish: the device or item the tutorial hands over.
    /// </summary>
    public enum SpecialDrop
    {
        None,
        FishMap,
        Journal,
        TackleBox,
        Aquarium,
        ShopIcon,
        Radar,
        CustomizationIcon,
        PalmPilot,
        RateOurGame_CustomerSurvey,
        Customization,
        Pixona
    }
}
