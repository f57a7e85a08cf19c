namespace PixelCharacter.Cutscenes
{
    /// <summary>
    /// Callbacks a BaseEvent raises to its cue sheet.
    /// </summary>
    public class EventDelegates
    {
        public delegate void OnEventStarted(BaseEvent _event);
        public delegate void OnEventEnded(BaseEvent _event);
        public delegate void OnEventInterrupted(BaseEvent _event);
    }
}
