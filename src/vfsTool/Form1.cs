/*
 * Loads an archive whose first three bytes identify it, reads a compressed entry table from its
 * end, shows the entries as a tree and extracts them to a chosen folder. Opening runs OpenVfsFile,
 * ReadFat, CreateList and FillTree in that order: the table is inflated into memory and parsed
 * into folder and file lists. Each file's full path is then built by walking parent folder indices
 * and stored back into its entry before tree nodes are added. Saving walks the file list and reads
 * each entry's packed bytes at its offset, then inflates them or copies them raw into a file under
 * the output folder. The open archive stream, both lists and the progress bar are shared by these
 * steps, and Close clears them all.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using IconHelper;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace vfsTool
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Folder entries from the table, looked up by their dir field rather than by position.
		/// </summary>
		private ArrayList m_dirList=new ArrayList();
		/// <summary>
		/// File entries in table order; FillTree fills in FileName, which SaveAllItems later uses
		/// as the output path.
		/// </summary>
		private ArrayList m_fileList=new ArrayList();
		/// <summary>
		/// Stays open from Open until Close, because SaveAllItems reads entry data from it.
		/// </summary>
		private FileStream m_vfsFile;
		/// <summary>
		/// Form size at the last layout; ResizeControls moves controls by the difference from it.
		/// It stays empty until the constructor records it.
		/// </summary>
		private Size formSize=new Size();
		private Timer m_timer;
		private ImageList _smallImageList = new ImageList();
		private IconListManager _iconListManager;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Button button1;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.LinkLabel linkLabel1;

		/// <summary>
		/// Folder nodes use image indices 0 (open) and 1 (closed), so these two icons must be added
		/// before any file icon.
		/// </summary>
		private void IconHelperInit()
		{
			_smallImageList.ColorDepth = ColorDepth.Depth32Bit;
			_smallImageList.ImageSize = new Size(16, 16);
			_iconListManager = new IconListManager(_smallImageList, IconReader.IconSize.Small);
			this.treeView1.ImageList = _smallImageList;
			this.treeView1.ImageList.Images.Add(IconReader.GetFolderIcon(IconReader.IconSize.Small,
				IconReader.FolderType.Open));
			this.treeView1.ImageList.Images.Add(IconReader.GetFolderIcon(IconReader.IconSize.Small,
				IconReader.FolderType.Closed));
		}

		public Form1()
		{
			InitializeComponent();
			IconHelperInit();
			formSize=this.Size;
		}

		/// <summary>
		/// A failing entry is logged and the loop goes on, so saved counts only successes: with 10
		/// files and 2 failures the summary reads "Saved: 8 files."
		/// </summary>
		private void SaveAllItems(FileStream vfsFile,string outDir)
		{
			int total=m_fileList.Count;
			if(total>0)
			{
				int saved=0;
				progressBar1.Maximum=total;
				progressBar1.Value=0;
				for(int i=0;i<total;i++)
				{
					FileStream outStream=null;
					try
					{
						vfsFAT fat=(vfsFAT)m_fileList[i];
						outStream=CreateFile(outDir,fat.FileName);
						byte[] data=new byte[fat.psize];
						vfsFile.Position=fat.offset;
						// The entry's packed bytes start at its offset in the archive and span
						// psize bytes.
						vfsFile.Read(data,0,fat.psize);
						// Compressed entries are inflated with a zlib header expected; others are
						// written out unchanged.
						if(fat.isCompressed==1)
						{
							MemoryStream inStream=new MemoryStream(data);
							this.Inflate(inStream,outStream,true);
							inStream.Flush();
							inStream.Close();
						}
						else
						{
							outStream.Write(data,0,data.Length);
						}
						outStream.Flush();
						outStream.Close();
						progressBar1.Value++;
						progressBar1.Refresh();
						listBox1.Items.Add("Saved: "+fat.FileName);
						listBox1.Refresh();
						saved++;
					}
					catch(Exception e)
					{
						if(outStream!=null)
						{
							outStream.Close();
						}
						listBox1.Items.Add(e.Message);
					}
				}
				listBox1.SelectedItem=listBox1.Items.Add("Saved: "+saved+" files.");
			}
		}

		/// <summary>
		/// Splits the entry path at its last '/': "data/tex/a.dds" under "C:\out" gives folder
		/// "C:\out\data/tex/" and name "a.dds". FileName always contains a '/' because GetDirPath
		/// ends each folder path with one.
		/// </summary>
		private FileStream CreateFile(string path,string file)
		{
			int pos=file.LastIndexOf("/");
			string dir=file.Substring(0,pos);
			string name=file.Substring(pos+1);
			string dirpath=path+"\\"+dir+"/";
			// The trailing separator keeps a sibling folder that shares a prefix, such as
			// "C:\out2", from passing the check.
			string basePath=Path.GetFullPath(path+"\\");
			// Both the folder and the file path are resolved, so ".." segments are judged by where
			// they end up. A path outside the base throws, and SaveAllItems logs it.
			if(!IsInsideFolder(basePath,dirpath) || !IsInsideFolder(basePath,dirpath+name))
			{
				throw new IOException("Entry path is outside the output folder: "+file);
			}
			if(!Directory.Exists(dirpath))
			{
				Directory.CreateDirectory(dirpath);
			}
			return File.Open(dirpath+name,FileMode.Create,FileAccess.ReadWrite);
		}

		private static bool IsInsideFolder(string basePath,string target)
		{
			string full=Path.GetFullPath(target);
			// Comparison ignores case, matching Windows path rules.
			return full.StartsWith(basePath,StringComparison.OrdinalIgnoreCase);
		}

		private void Inflate(Stream in_stream,Stream outStream,bool zlib) 
		{
			Inflate(in_stream,0,outStream,zlib);
		}

		/// <summary>
		/// Copies decompressed data in 256-byte chunks until Read returns 0 or less. Errors show a
		/// message box and are then passed on to the caller.
		/// </summary>
		private void Inflate(Stream in_stream,long in_position,Stream outStream,bool zlib) 
		{
			// The source stream may sit anywhere (ReadFat passes the archive itself), so
			// decompression starts from an explicit position.
			in_stream.Seek(in_position,SeekOrigin.Begin);
			// With zlib true a zlib header is expected; with false the data is raw deflate.
			Inflater inflater = new Inflater(!zlib); //neg offset for RAW Deflater
			InflaterInputStream inStream = new InflaterInputStream(in_stream, inflater);
			byte[] buffer = new byte[256];
			try
			{
				while (true) 
				{
					int numRead = inStream.Read(buffer, 0, buffer.Length);
					if (numRead <= 0) 
					{
						break;
					}
					outStream.Write(buffer, 0, numRead);
					outStream.Flush();
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				throw;
			}
		}

		/// <summary>
		/// Each record has five Int32 values (offset, packed size, unpacked size, parent, dir
		/// index), two Int16 flags, an Int32 name length, an Int32 checksum and then the name
		/// bytes. Records are read until the stream's end.
		/// </summary>
		private void CreateList(Stream f)
		{
			vfsFAT fat=new vfsFAT();
			byte[] a4=new byte[4];
			byte[] a2=new byte[2];
			byte[] str=null;
			// ReadFat leaves the memory stream at its end, so parsing must rewind.
			f.Position=0;
			do
			{
				//offset
				f.Read(a4,0,4);
				fat.offset=BitConverter.ToInt32(a4,0);
				//packed size
				f.Read(a4,0,4);
				fat.psize=BitConverter.ToInt32(a4,0);
				//unpacked size
				f.Read(a4,0,4);
				fat.usize=BitConverter.ToInt32(a4,0);
				//parent
				f.Read(a4,0,4);
				fat.parent=BitConverter.ToInt32(a4,0);
				//index in parent dir
				f.Read(a4,0,4);
				fat.dir=BitConverter.ToInt32(a4,0);
				//isdir
				f.Read(a2,0,2);
				fat.isDir=BitConverter.ToInt16(a2,0);
				//iscompressed
				f.Read(a2,0,2);
				fat.isCompressed=BitConverter.ToInt16(a2,0);
				//item length
				f.Read(a4,0,4);
				fat.itemNameLen=BitConverter.ToInt32(a4,0);
				//checksum;not supported yet
				f.Read(a4,0,4);
				fat.crc=BitConverter.ToInt32(a4,0);
				//item name
				str=new byte[fat.itemNameLen];
				f.Read(str,0,fat.itemNameLen);
				// The stored name length counts one trailing byte that is dropped: a length of 6
				// yields a 5-character name.
				fat.itemName=System.Text.Encoding.Default.GetString(str,0,str.Length-1);
				if(fat.isDir==1)
				{
					//isdir
					m_dirList.Add(fat);
				}
				else
				{
					//isdir==0
					m_fileList.Add(fat);
				}
			}while(f.Position!=f.Length);
		}

		/// <summary>
		/// Searches by the dir field, not list position, and throws ArgumentException when no
		/// folder matches.
		/// </summary>
		private vfsFAT GetDirListFromIndex(int index)
		{
			int count=m_dirList.Count;
			for(int i=0;i<count;i++)
			{
				if(((vfsFAT)m_dirList[i]).dir==index)
				{
					return (vfsFAT)m_dirList[i];
				}
			}
			throw new System.ArgumentException("oops can't find directory index:",index.ToString());
		}

		/// <summary>
		/// Recurses up the parent chain until a folder whose parent is -1: folder "tex" under
		/// "data" gives "data/tex/".
		/// </summary>
		private string GetDirPath(int dirIndex)
		{
			vfsFAT dirEntry=GetDirListFromIndex(dirIndex);
			string path=dirEntry.itemName+"/";
			if(dirEntry.parent!=-1)
			{
				path=GetDirPath(dirEntry.parent)+path;
			}
			return path;
		}

		/// <summary>
		/// fileIndex is a position in m_fileList, while the entry's parent is a folder's dir value.
		/// </summary>
		private string GetFilePath(int fileIndex)
		{
			vfsFAT fat=(vfsFAT)m_fileList[fileIndex];
			return GetDirPath(fat.parent)+fat.itemName;
		}
		
		/// <summary>
		/// Returns null when the first three bytes do not match; the caller then does nothing.
		/// </summary>
		private FileStream OpenVfsFile(string path)
		{
			FileStream f=File.Open(path,FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
			byte[] id=new byte[3];
			string strID;
			f.Read(id,0,3);
			strID=System.Text.Encoding.Default.GetString(id);
			if(strID=="VFS")
			{
				return f;
			}
			f.Close();
			f.Dispose();
			return null;
		}

		/// <summary>
		/// The last 8 bytes hold the unpacked size and then the packed size, and the compressed
		/// table ends right before them. For a 1000-byte file with a packed size of 200, it starts
		/// at 792.
		/// </summary>
		private MemoryStream ReadFat(FileStream f)
		{
			int length=(int)f.Length;
			byte[] footer=new byte[8];
			f.Position=length-8;
			f.Read(footer,0,8);
			int packedSize=BitConverter.ToInt32(footer,4);
			int unpackedSize=BitConverter.ToInt32(footer,0);
			MemoryStream m=new MemoryStream(unpackedSize);
			long pos=length-packedSize-8;
			Inflate(f,pos,m,true);
			return m;
		}

		/// <summary>
		/// Consumes one path segment per call: folder nodes are matched by Name through IndexOfKey
		/// or created, and the last segment becomes a file leaf with an icon and tooltip.
		/// </summary>
		private void AddFileToTree(TreeNode rootNode,string path,ref vfsFAT vfs)
		{	
			int pos=path.IndexOf("/");
			if(pos!=-1)
			{
				string folder=path.Remove(pos);
				int index=rootNode.Nodes.IndexOfKey(folder);
				string subPath=path.Substring(folder.Length+1); 
				if(index!=-1)
				{
					AddFileToTree(rootNode.Nodes[index],subPath,ref vfs);	
				}
				else
				{
					TreeNode node=rootNode.Nodes.Add(folder);
					node.Name=folder;
					// Folders show the open icon when selected and the closed one otherwise.
					node.SelectedImageIndex=0;
					node.ImageIndex=1;
					AddFileToTree(node,subPath,ref vfs);
				}
			}
			else
			{
				TreeNode node=rootNode.Nodes.Add(path);
				int i=_iconListManager.AddFileIcon(path);
				node.ImageIndex=i;
				node.SelectedImageIndex=i;
				node.Name=path;
				node.ToolTipText="File name: "+vfs.FileName+
					"\nOffset: "+vfs.offset.ToString()+
					"\nPacked size: "+vfs.psize.ToString()+
					"\nUnpacked size: "+vfs.usize.ToString();
			}
		}

		/// <summary>
		/// Redraws only every 100 entries: the first refresh comes at i = 100, then at 200 and so
		/// on.
		/// </summary>
		private void FillTree(TreeNode rootNode)
		{
			int sinceRefresh=0;
			progressBar1.Value=0;
			int total=m_fileList.Count;
			progressBar1.Maximum=total;
			for(int i=0;i<total;i++)
			{
				vfsFAT fat=(vfsFAT)m_fileList[i];
				string path=GetFilePath(i);
				fat.FileName=path;
				// Written back so the list holds the path that SaveAllItems later reads.
				m_fileList[i]=fat;
				AddFileToTree(rootNode,path, ref fat);
				progressBar1.Value++;
				if(sinceRefresh==100)
				{
					sinceRefresh=0;
					this.progressBar1.Refresh();
					this.treeView1.Refresh();
				}
				sinceRefresh++;
			}
		}

		private void ResizeControls()
		{
			// Calls with an unchanged size do nothing, so idle timer ticks cost no layout work.
			// Nor do calls before the constructor has taken the baseline, such as those raised
			// while InitializeComponent scales the form.
			if(!formSize.IsEmpty && formSize!=this.Size) 
			{
				int formWidth=this.Width-30;
				int listHeight=this.Height-215;
				this.treeView1.Height=listHeight;
				// If the form grows from 530 to 630 pixels wide, the buttons shift 100 pixels
				// right.
				int chWidth=this.Width-formSize.Width;
				int chHeight=this.Height-formSize.Height;
				this.listBox1.Top+=chHeight;
				this.progressBar1.Top+=chHeight;
				this.listBox1.Width=formWidth;
				this.progressBar1.Width=formWidth;
				this.treeView1.Width=formWidth;
				this.button1.Left+=chWidth;
				this.button1.Top+=chHeight;
				this.button2.Left+=chWidth;
				this.button2.Top+=chHeight;
				this.button3.Left+=chWidth;
				this.button3.Top+=chHeight;
				this.linkLabel1.Top+=chHeight;
				// The baseline moves so the next call applies only the further change.
				formSize=this.Size;
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog1.ShowDialog()==DialogResult.OK)
			{
				// A new archive replaces the loaded one, as Close does.
				button2_Click(sender,e);
				try
				{
					string path=openFileDialog1.FileName;
					m_vfsFile=OpenVfsFile(path);
					// A null stream means the header did not match, and no table is read.
					if(m_vfsFile!=null)
					{
						int index=listBox1.Items.Add("Reading FAT...");
						listBox1.Refresh();
						MemoryStream fatStream=ReadFat(m_vfsFile);
						// Appends "OK" to the progress line added above.
						listBox1.Items[index]+="OK";
						listBox1.Refresh();
						index=listBox1.Items.Add("Creating file list...");
						listBox1.Refresh();
						CreateList(fatStream);
						listBox1.Items[index]+="OK";
						listBox1.Refresh();
						listBox1.Items.Add("Folders found: "+m_dirList.Count);
						listBox1.Items.Add("Files found: "+m_fileList.Count);
						index=listBox1.Items.Add("Filling tree...");
						listBox1.Refresh();
						// The root node is labeled with the archive path, and all entries hang
						// beneath it.
						TreeNode rootNode=this.treeView1.Nodes.Add(path);
						this.FillTree(rootNode);
						listBox1.Items[index]+="OK";
						listBox1.Refresh();
					}
				}
				catch(Exception exc)
				{
					listBox1.Items.Add(exc.Message);
				}
			}
		}

		/// <summary>
		/// Resets everything Open built and releases the archive, so it can run before each Open.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			if(treeView1.Nodes.Count>0)
			{
				treeView1.Nodes.Clear();
			}
			if(m_dirList!=null)
			{
				m_dirList.Clear();
			}
			if(m_fileList!=null)
			{
				m_fileList.Clear();
			}
			if(m_vfsFile!=null)
			{
				m_vfsFile.Close();
				m_vfsFile.Dispose();
				m_vfsFile=null;
			}
			if(listBox1.Items.Count>0)
			{
				listBox1.Items.Clear();
			}
		}

		private void Form1_ResizeBegin(object sender, System.EventArgs e)
		{
			// A 1 ms timer keeps calling ResizeControls while the user drags, and ResizeControls
			// skips ticks with no size change.
			m_timer=new Timer();
			m_timer.Enabled=true;
			m_timer.Interval=1;
			m_timer.Tick+=new System.EventHandler(m_timer_Tick);
			m_timer.Start();
			ResizeControls();
		}

		private void m_timer_Tick(object sender, System.EventArgs e)
		{
			ResizeControls();
		}	 

		private void Form1_ResizeEnd(object sender, System.EventArgs e)
		{
			// Relies on ResizeBegin having created the timer.
			m_timer.Stop();
			m_timer.Dispose();
			m_timer=null;
			ResizeControls();
		}

		private void Form1_SizeChanged(object sender, System.EventArgs e)
		{
			// Also handles size changes made without a drag.
			ResizeControls();
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			if(folderBrowserDialog1.ShowDialog()==DialogResult.OK)
			{
				// Does nothing when no archive is loaded.
				if(m_fileList!=null && m_fileList.Count>0)
				{
					SaveAllItems(m_vfsFile,folderBrowserDialog1.SelectedPath);
				}	
			}
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Set the color of the link to show it has been visited.
			e.Link.Visited = true;
			System.Diagnostics.Process.Start("http://homepage.example/");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.button1 = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.BackColor = System.Drawing.SystemColors.Info;
			this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.treeView1.Location = new System.Drawing.Point(10, 11);
			this.treeView1.Name = "treeView1";
			this.treeView1.ShowNodeToolTips = true;
			this.treeView1.Size = new System.Drawing.Size(500, 410);
			this.treeView1.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button1.Location = new System.Drawing.Point(324, 551);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(90, 35);
			this.button1.TabIndex = 1;
			this.button1.Text = "Open";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Smersh ( *.vfs )|*.vfs";
			// 
			// progressBar1
			// 
			this.progressBar1.BackColor = System.Drawing.Color.Black;
			this.progressBar1.ForeColor = System.Drawing.Color.White;
			this.progressBar1.Location = new System.Drawing.Point(10, 515);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(500, 23);
			this.progressBar1.TabIndex = 2;
			// 
			// listBox1
			// 
			this.listBox1.BackColor = System.Drawing.Color.Black;
			this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.listBox1.ForeColor = System.Drawing.SystemColors.Info;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(10, 427);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(500, 80);
			this.listBox1.TabIndex = 3;
			// 
			// button2
			// 
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button2.Location = new System.Drawing.Point(420, 551);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(90, 35);
			this.button2.TabIndex = 4;
			this.button2.Text = "Close";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button3.Location = new System.Drawing.Point(228, 551);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(90, 35);
			this.button3.TabIndex = 5;
			this.button3.Text = "Save All";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// folderBrowserDialog1
			// 
			this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(12, 573);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(85, 13);
			this.linkLabel1.TabIndex = 7;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Visit home page.";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(522, 598);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.treeView1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(530, 625);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Death to Spies .vfs Extractor v1.01";
			this.ResizeBegin += new System.EventHandler(this.Form1_ResizeBegin);
			this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
			this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
