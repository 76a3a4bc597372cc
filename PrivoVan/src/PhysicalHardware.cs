/*
 * Adds nothing to Hardware; its constructor forwards the wire count unchanged to the base.
 */
namespace PrivoVan
{
    [System.Runtime.InteropServices.ComVisible(false)]
    abstract public class PhysicalHardware : Hardware
    {
        public PhysicalHardware(int numWires) :
            base(numWires)
        {

        }

    }
}
