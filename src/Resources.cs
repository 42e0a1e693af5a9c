/*
 * Loads the node image strip once into one shared ImageList that both tree views use; the IMAGE_
 * constants index into that strip.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.OPC.Client
{
    /// <summary>
    /// The images of the nodes that the server browser and the monitor show
    /// </summary>
    public class Resources
    {
        public const int IMAGE_SERVER = 0;
        public const int IMAGE_BRANCH = 1;
        public const int IMAGE_ITEM = 2;
        public const int IMAGE_DA_MONITOR = 3;
        public const int IMAGE_AE_MONITOR = 4;

        public static readonly Resources Instance = new Resources();

        private Resources()
        {
            this.ImageList = new ImageList();
            this.ImageList.ColorDepth = ColorDepth.Depth32Bit;
            // AddStrip cuts the bitmap into images of the list's ImageSize, 16 by 16 by default,
            // so an 80-pixel-wide strip yields the indices 0 to 4.
            this.ImageList.Images.AddStrip(new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("NodeImages.png")));
        }

        public ImageList ImageList { get; }
    }
}
