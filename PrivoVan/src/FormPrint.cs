using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PrivoVan
{
    /// <summary>
    /// Saves a picture of a control (a result grid or graph) for the test reports. The testers
    /// name the file with Windows separators, which the image encoder takes as they are.
    /// </summary>
    public static class FormPrint
    {
        public static void Save(Control control, ImageFormat format, string fileName)
        {
            using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
                bitmap.Save(fileName.Replace('\\', System.IO.Path.DirectorySeparatorChar), format);
            }
        }
    }
}
