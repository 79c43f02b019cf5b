// Stand-in for the IconHelper library, which asks the Windows shell for file and folder icons.
// Mono has no shell, so plain icons from System.Drawing.SystemIcons take their place.
using System.Drawing;

namespace IconHelper
{
	public class IconReader
	{
		public enum IconSize
		{
			Small
		}

		public enum FolderType
		{
			Open,
			Closed
		}

		public static Icon GetFolderIcon(IconSize size,FolderType folderType)
		{
			if(folderType==FolderType.Open)
			{
				return SystemIcons.WinLogo;
			}
			return SystemIcons.Application;
		}
	}
}
