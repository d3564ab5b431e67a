using System.Drawing;
using System.Resources;

namespace MonkeyBuild.Properties
{
    /// <summary>
    /// Typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("MonkeyBuild.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap open { get { return (Bitmap)ResourceManager.GetObject("open"); } }
        internal static Bitmap n3w { get { return (Bitmap)ResourceManager.GetObject("n3w"); } }
        internal static Bitmap save { get { return (Bitmap)ResourceManager.GetObject("save"); } }
        internal static Bitmap go { get { return (Bitmap)ResourceManager.GetObject("go"); } }
        internal static Bitmap add { get { return (Bitmap)ResourceManager.GetObject("add"); } }
        internal static Bitmap qmark { get { return (Bitmap)ResourceManager.GetObject("qmark"); } }
        internal static Bitmap dot_clear { get { return (Bitmap)ResourceManager.GetObject("dot_clear"); } }
        internal static Bitmap i2text { get { return (Bitmap)ResourceManager.GetObject("i2text"); } }
        internal static Bitmap TerrainEdit_Browse { get { return (Bitmap)ResourceManager.GetObject("TerrainEdit_Browse"); } }
    }
}
