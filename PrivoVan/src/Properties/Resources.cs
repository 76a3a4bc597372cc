/*
 * Exposes the project's embedded images by name through one ResourceManager that is created once
 * and reused.
 */
using System.Drawing;
using System.Resources;

namespace PrivoVan.Properties
{
    /// <summary>
    /// The project's shared images, read from Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("PrivoVan.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap QuadBackdrop2
        {
            // Each read returns a freshly fetched Bitmap cast from the stored object.
            get { return (Bitmap)resourceManager.GetObject("QuadBackdrop2"); }
        }
    }
}
