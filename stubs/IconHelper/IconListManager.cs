// Stand-in for the IconHelper library's IconListManager: one image per file extension in the
// ImageList it is given, a plain icon from System.Drawing.SystemIcons in place of the shell's.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IconHelper
{
	public class IconListManager
	{
		private Dictionary<string,int> _extensionList=new Dictionary<string,int>();
		private ImageList _imageList;

		public IconListManager(ImageList imageList,IconReader.IconSize iconSize)
		{
			_imageList=imageList;
		}

		/// <summary>
		/// Returns the image index for the file's extension, adding an image the first time an
		/// extension is seen.
		/// </summary>
		public int AddFileIcon(string filePath)
		{
			string extension=Path.GetExtension(filePath);
			int index;
			if(!_extensionList.TryGetValue(extension,out index))
			{
				_imageList.Images.Add(SystemIcons.Application);
				index=_imageList.Images.Count-1;
				_extensionList.Add(extension,index);
			}
			return index;
		}
	}
}
