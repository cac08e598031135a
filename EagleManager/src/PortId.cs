/*
 * Declares an abstract Id subtype that only derived classes can construct.
 */
namespace EagleManager
{
    public abstract class PortId : Id
    {
        protected PortId() { }
    }
}
