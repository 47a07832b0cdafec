/*
 * Exposes two embedded PNG images as bitmaps; each getter calls Load, which decodes a new Bitmap
 * from the assembly's manifest resource stream on every access.
 */
using System.Drawing;

namespace LotusToCloud.Properties
{
    /// <summary>
    /// The program's images, embedded from Properties\*.png.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap SplashForOtlook
        {
            get { return Load("SplashForOtlook.png"); }
        }

        internal static Bitmap splash_imap_to_googleapps
        {
            get { return Load("splash_imap_to_googleapps.png"); }
        }

        private static Bitmap Load(string name)
        {
            // The resource name is this namespace prefix plus the file name, so renaming the file
            // or the namespace breaks the lookup.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("LotusToCloud.Properties." + name));
        }
    }
}
