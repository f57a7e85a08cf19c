/*
 * Pairs a piece name with that piece's animation data string.
 */
namespace TorlaVo.Components.Animation.PieceBased.Sub
{
    class Anim_NameAndDatePiar
    {
        public string PieceName;
        public string AnimationData;

        public Anim_NameAndDatePiar()
        {
        
        }
    }
}
