/*
 * Declares PassportTarget, a value type holding a target's serial number and its material,
 * composition, mass, size and location as text, and TargetGeometryTypes, which numbers rectangle,
 * sphere and cylinder from 0.
 */
using System.Runtime.InteropServices;

namespace PrivoVan
{
    /** VALBEZA PassportTargetInfo
    * From PrivoVan 
    */
    [ComVisible(false)]
    public struct PassportTarget
    {
        /// <summary>
        /// Only SerialNumber is numeric; every measurement is a string, with no unit or format
        /// enforced here.
        /// </summary>
        public int SerialNumber;
        public string TargetMaterial;
        public string Composition1;
        public string Mass1;
        public string Composition2;
        public string Mass2;
        public string TotalMass;
        public string Density;
        public string Geometry;
        public string Length;
        public string Width;
        public string Height;
        public string Radius;
        public string Location;
    };
    [ComVisible(false)]
    public enum TargetGeometryTypes
    {
        rectangle=0,
        sphere,
        cylinder
    };
}
