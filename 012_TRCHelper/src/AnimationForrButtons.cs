/*
 * Lists three looping modes for animated button prompts: forwards, ping-pong and backwards.
 */
namespace TRC_Helper
{
    public enum AnimationForrButtons
    {
        ForwardsLoop,
        PingPong,
        BackwardsLoop
    }
}
