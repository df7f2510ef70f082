using System.Globalization;
using System.Resources;

namespace DORDENOR.Properties
{
    /// <summary>
    /// The project's resources (Properties/Resources.resx), written out by hand in the shape the
    /// resource designer gives.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("DORDENOR.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Background of the photo window (ShowPhoto).
        /// </summary>
        internal static System.Drawing.Bitmap menuback
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("menuback", resourceCulture); }
        }
    }
}
