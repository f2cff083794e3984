/*
 * Static constructors set the default Gamma and Nu of Concrete and Bar before each class is first
 * used.
 */
namespace obsaNex
{
    public partial class Concrete
    {
        static Concrete()
        {
            Gamma = 20;
            Nu = 0.2;
        }
    }

    public partial class Bar
    {
        static Bar()
        {
            Gamma = 78.5;
            Nu = 0.3;
        }
    }
}
