namespace SEngine.Input.Switch
{
    public static class SwitchControllerConfig
    {
        /// <summary>
        /// How many Joy-Con the layout uses.
        /// </summary>
        public static int HowManyPiecesHasThisConfig(SwitchControllerStatus status)
        {
            return status.thisconfig == SwitchConfig.DualJoyCon_Left ? 2 : 1;
        }
        /// <summary>
        /// The SL and SR buttons sit on the Joy-Con's rail, which has the controller's body
        /// colour, so their icons take that colour.
        /// </summary>
        public static bool ShouldThisControllerButtonBeColoured(ControllerButton button)
        {
            return button == ControllerButton.Trigger_Left || button == ControllerButton.Trigger_Right;
        }
    }
}
