namespace SEngine.Input.Switch
{
    /// <summary>
    /// A Switch controller's layout and its main body colour (0 to 255 a channel).
    /// </summary>
    public class SwitchControllerStatus
    {
        public SwitchConfig thisconfig;
        public int firstMainR;
        public int firstMainG;
        public int firstMainB;
    }
}
