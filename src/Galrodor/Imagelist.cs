using System.Drawing;
using System.Windows.Forms;

namespace Galrodor
{
    /// <summary>
    /// Adds the image of a file type to an image list.
    /// </summary>
    public static class Imagelist
    {
        /// <summary>
        /// Appends exactly one image, keyed by the extension, so that callers can count on the
        /// image's index. The shell's file icons are not to be had here, so the image is a blank
        /// placeholder of the size asked (Large and Shell 32x32, Small 16x16); a blank image has
        /// no overlay or state to draw, so linkOverlay, selected and open change nothing.
        /// </summary>
        public static void AddIconOfFileExt(string fileExtension, IconSize size, bool linkOverlay, bool selected, bool open, ImageList imageList)
        {
            int side = size == IconSize.Small ? 16 : 32;
            // An empty list takes the size of its first image; later images are scaled to it.
            if (imageList.Images.Count == 0)
                imageList.ImageSize = new Size(side, side);
            imageList.Images.Add(fileExtension, new Bitmap(side, side));
        }
    }
}
