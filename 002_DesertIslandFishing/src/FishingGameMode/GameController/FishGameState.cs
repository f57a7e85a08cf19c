/*
 * Lists the fishing game's steps with implicit numbering, so GameStart is zero and the default
 * value, and MainMenu is seventeen.
 */
namespace DesertIslandFishing.FishingGameMode.GameController
{
    /// <summary>
    /// Step of the fishing game run by GameControllerManager.
    /// </summary>
    public enum FishGameState
    {
        GameStart,
        WaitingToCasst,
        SwitingToCastSetUp,
        ShortPauseAfterCast,
        CastComplete_WaitingForBite,
        WaitingForBite,
        WaitingForTutorial,
        TindragSetUp,
        Tindrag,
        /// <summary>
        /// Adding a value above any step shifts the number of every step after it.
        /// </summary>
        BiteHappened_CatchingSetUp,
        Catching,
        MaxLineLengthSetUp,
        MaxLineLength,
        CatchResult,
        PostResultsMessage,
        RetryCountDownSetUp,
        RetryCountDown,
        MainMenu
    }
}
