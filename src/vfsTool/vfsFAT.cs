namespace vfsTool
{
	/// <summary>
	/// One record of the archive's file table, as CreateList reads it. FileName is the full path
	/// that FillTree builds for a file.
	/// </summary>
	public struct vfsFAT
	{
		public int offset;
		public int psize;
		public int usize;
		public int parent;
		public int dir;
		public short isDir;
		public short isCompressed;
		public int itemNameLen;
		public int crc;
		public string itemName;
		public string FileName;
	}
}
