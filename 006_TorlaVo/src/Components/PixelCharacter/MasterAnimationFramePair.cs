using TorlaVo.Components.PixelCharacter;

namespace TorlaVo.Components.PixelCharacter
{
    /// <summary>
    /// Pairs an animation name with a piece animator, used to sync frames between pieces.
    /// </summary>
    public class MasterAnimationFramePair
    {

        //is only used in the case of an animation requiring a parent they take this refrenceanimation'sframe values

        public string CurrentAnimationName;
        
        /// <summary>
        /// Each animator puts one of these into the shared list, and followers find their master's
        /// controller by list index.
        /// </summary>
        public bool IsMaster = false;


        public Component_PixelCharacterAnimator Ref_Component_PixelCharacterAnimator;

        


        public MasterAnimationFramePair(Component_PixelCharacterAnimator _Ref_Component_PixelCharacterAnimator)
        {
            CurrentAnimationName = "-";
            Ref_Component_PixelCharacterAnimator = _Ref_Component_PixelCharacterAnimator;
        }

    }
}
