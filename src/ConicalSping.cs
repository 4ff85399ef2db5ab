/*
 * Declares a spring type that derives from HelicalSpring and adds no members of its own.
 */
namespace 弹簧设计
{
    public class ConicalSping:HelicalSpring
    {
        public ConicalSping()
        {
        }
    }
}
