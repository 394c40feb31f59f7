using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Spirit.PriroTor.Utils
{
    /// <summary>
    /// Gives the list view one icon per extension: the first file of an extension has its
    /// associated icon added to both image lists, later files reuse that index.
    /// </summary>
    public class IconImageProvider
    {
        private readonly ImageList _smallImageList;
        private readonly ImageList _largeImageList;
        private readonly Dictionary<string, int> _indexes = new Dictionary<string, int>();

        public IconImageProvider(ImageList smallImageList, ImageList largeImageList)
        {
            _smallImageList = smallImageList;
            _largeImageList = largeImageList;
        }

        /// <summary>
        /// Returns -1 (no image) when the file has no icon to read, e.g. it is gone.
        /// </summary>
        public int GetIconImageIndex(string path)
        {
            string extension = Path.GetExtension(path).ToLower();
            int index;
            if (_indexes.TryGetValue(extension, out index))
            {
                return index;
            }
            try
            {
                using (Icon icon = Icon.ExtractAssociatedIcon(path))
                {
                    _smallImageList.Images.Add(icon);
                    _largeImageList.Images.Add(icon);
                }
            }
            catch
            {
                return -1;
            }
            index = _smallImageList.Images.Count - 1;
            _indexes.Add(extension, index);
            return index;
        }
    }
}
