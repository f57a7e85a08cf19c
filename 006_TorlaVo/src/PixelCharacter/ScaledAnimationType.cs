namespace TorlaVo.PixelCharacter
{
    /// <summary>
    /// The comments below give the timing rule for each mode.
    /// </summary>
    public enum ScaledAnimationType
    {
        StandAlone_FrameRateSynchToMaster,              //When this animation is complete it will reset itself back to 0 regardless of what the master is doing..
        TimeSTretchToFit      //The length of one loop will be the length of whatever time we have, will be computed on the animation issue call
    }

}
