/*
 * Lazily creates one ResourceManager over the assembly's "AlteLio.Properties.Resources" resource
 * set, then exposes each image as a static property that looks up its own name and casts the
 * result to Bitmap. Only the manager is kept; each property read asks the manager again for its
 * object.
 */
using System.Drawing;
using System.Resources;

namespace AlteLio.Properties
{
    /// <summary>
    /// The program's images. The shipped ones are blank placeholders.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Stays null until the ResourceManager property is first read.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is built only on the first read; every later read returns that same
                // instance.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("AlteLio.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// GetObject returns null for a name it does not find, so a property then yields null,
        /// while an object of another type would make the Bitmap cast throw InvalidCastException.
        /// </summary>
        internal static Bitmap ArrowDown { get { return (Bitmap)ResourceManager.GetObject("ArrowDown"); } }
        internal static Bitmap ArrowUp { get { return (Bitmap)ResourceManager.GetObject("ArrowUp"); } }
        internal static Bitmap Battery { get { return (Bitmap)ResourceManager.GetObject("Battery"); } }
        internal static Bitmap Disconnected23x23 { get { return (Bitmap)ResourceManager.GetObject("Disconnected23x23"); } }
        internal static Bitmap Factory23x23 { get { return (Bitmap)ResourceManager.GetObject("Factory23x23"); } }
        internal static Bitmap FileAdd23x23 { get { return (Bitmap)ResourceManager.GetObject("FileAdd23x23"); } }
        internal static Bitmap FilePlay23x23 { get { return (Bitmap)ResourceManager.GetObject("FilePlay23x23"); } }
        internal static Bitmap FileRemove23x23 { get { return (Bitmap)ResourceManager.GetObject("FileRemove23x23"); } }
        internal static Bitmap FileSave23x23 { get { return (Bitmap)ResourceManager.GetObject("FileSave23x23"); } }
        internal static Bitmap Generator { get { return (Bitmap)ResourceManager.GetObject("Generator"); } }
        internal static Bitmap HeartbeatIcon { get { return (Bitmap)ResourceManager.GetObject("HeartbeatIcon"); } }
        internal static Bitmap Load { get { return (Bitmap)ResourceManager.GetObject("Load"); } }
        internal static Bitmap NorsarixEnergyVert1 { get { return (Bitmap)ResourceManager.GetObject("NorsarixEnergyVert1"); } }
        internal static Bitmap Power1 { get { return (Bitmap)ResourceManager.GetObject("Power1"); } }
        internal static Bitmap Printer23x23 { get { return (Bitmap)ResourceManager.GetObject("Printer23x23"); } }
        internal static Bitmap Rectifier { get { return (Bitmap)ResourceManager.GetObject("Rectifier"); } }
        internal static Bitmap Solar { get { return (Bitmap)ResourceManager.GetObject("Solar"); } }
        internal static Bitmap Wind { get { return (Bitmap)ResourceManager.GetObject("Wind"); } }
    }
}
