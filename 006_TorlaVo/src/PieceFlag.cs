namespace TorlaVo
{
    /// <summary>
    /// Count must stay last because its value is the number of flags. A matching enum also exists
    /// in another namespace, so changes need to be made in both.
    /// </summary>
    public enum PieceFlag
    {
        AnimatesDuringWalk, //this means it will animate during walk cycles, used mainly for wings that fold in when walking and out for flying.
        AnimatedWhenFlying, //most likely wings or any pieces that get animated when we go into "flying" sequence.
        Count              //must always be the last element in this enum since it is used to determine how many flags there are, and its index works great into it.
    }
}
