namespace PixelCharacter.Speech
{
    /// <summary>
    /// Where a character's speech bubble sits. LeftOfCharacter makes the bubble point left.
    /// </summary>
    public enum SpeechDirection
    {
        LeftOfCharacter,
        RightOfCharacter,
        BubbleBy_HeadForMultipleTextBoxScene
    }
}
