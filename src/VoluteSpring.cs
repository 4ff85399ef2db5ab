/*
 * Declares a standalone spring class with only an empty constructor.
 */
namespace 弹簧设计
{
    public class VoluteSpring
    {
        public VoluteSpring()
        {
        }
    }
}
