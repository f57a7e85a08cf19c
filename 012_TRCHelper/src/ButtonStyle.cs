/*
 * Visual styles for controller prompts; Count equals the number of styles before it.
 */
namespace TRC_Helper

{
    public enum ButtonStyle
    {
        SuperSmall,
        Large_FlatShaded,
        SuperLarge,
        SimpleNonPixel,
        Count
    }
}
