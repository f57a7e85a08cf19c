/*
 * Enumerates the curve kinds that piece-based animation can select, plus None.
 */
namespace TorlaVo.Components.Animation.PieceBased
{
    public enum CurveType
    {
        S_Smooth_In,
        O_Smooth_Out,
        B_BothEaseInAndOut,
        I_InstantlyChangePosition,
        E_InstantAtEnd,
        C_Constant,
        None
    }
}
