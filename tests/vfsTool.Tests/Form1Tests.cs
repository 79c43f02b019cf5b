/*
 * Exercises Form1's private steps by reflection and checks its layout, tree, saving, closing and
 * path checks. The tests run against small archives written into a fresh temporary folder. Each
 * archive is a 4-byte header, then the file bodies, then the file table packed with the same
 * deflate stream Pack uses, then two trailing ints: the table's unpacked length, then its packed
 * length. Every test instance owns one Form1 and one folder. Dispose closes the archive through
 * the Close button before deleting the folder, so no open handle remains.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Xunit;

namespace vfsTool.Tests
{
	/// <summary>
	/// Drives Form1's private steps by reflection, in the order its Open, Save All and Close
	/// buttons take them, on archives written here in the layout Form1 reads.
	/// </summary>
	public class Form1Tests : IDisposable
	{
		/// <summary>
		/// Filled by the static constructor with i cast to byte, so the values wrap: index 256
		/// holds 0 again.
		/// </summary>
		private static readonly byte[] MapData=new byte[2560];
		private static readonly byte[] TextData=Encoding.ASCII.GetBytes("Hello from the archive.\n");
		/// <summary>
		/// A new GUID per instance keeps tests from sharing files, since xUnit builds one instance
		/// per test.
		/// </summary>
		private string m_dir=Path.Combine(Path.GetTempPath(),"vfsTool.Tests."+Guid.NewGuid().ToString("N"));
		private Form1 m_form=new Form1();

		static Form1Tests()
		{
			for(int i=0;i<MapData.Length;i++)
			{
				MapData[i]=(byte)i;
			}
		}

		public Form1Tests()
		{
			Directory.CreateDirectory(m_dir);
		}

		public void Dispose()
		{
			// Closing first releases m_vfsFile, which Directory.Delete would otherwise meet as an
			// open file.
			Call("button2_Click",null,EventArgs.Empty);
			m_form.Dispose();
			Directory.Delete(m_dir,true);
		}

		[Fact]
		public void StartShowsEveryControlAndResizeFollowsTheEdges()
		{
			Control[] buttons=new Control[] { Field<Control>("button1"), Field<Control>("button2"), Field<Control>("button3") };
			Control[] bottom=new Control[] { Field<Control>("listBox1"), Field<Control>("progressBar1"), Field<Control>("linkLabel1") };
			Control[] all=buttons.Concat(bottom).ToArray();
			foreach(Control c in all)
			{
				Assert.True(m_form.ClientRectangle.Contains(c.Bounds),c.Name+" is outside the window");
			}
			Point[] before=all.Select(c => c.Location).ToArray();
			// Growing the form by 40 by 30 should move buttons right and down, bottom controls
			// only down.
			m_form.Size=new Size(m_form.Width+40,m_form.Height+30);
			for(int i=0;i<all.Length;i++)
			{
				int dx=i<buttons.Length ? 40 : 0;
				Assert.Equal(new Point(before[i].X+dx,before[i].Y+30),all[i].Location);
			}
			foreach(string name in new string[] { "treeView1", "listBox1", "progressBar1" })
			{
				// Widths keep a 30-pixel margin to the form's width.
				Assert.Equal(m_form.Width-30,Field<Control>(name).Width);
			}
		}

		[Fact]
		public void OpenListsFoldersAndFilesInTheTree()
		{
			string path=WriteArchive(false);
			TreeNode root=Open(path);
			Assert.Equal(2,Field<ArrayList>("m_dirList").Count);
			Assert.Equal(2,Field<ArrayList>("m_fileList").Count);
			Assert.Equal(path,root.Text);
			TreeNode data=root.Nodes["data"];
			// The folder "maps" comes before "readme.txt" in the node list.
			Assert.Equal(new string[] { "maps", "readme.txt" },new string[] { data.Nodes[0].Text, data.Nodes[1].Text });
			TreeNode map=data.Nodes["maps"].Nodes["level1.map"];
			int packed=Pack(MapData).Length;
			// Offset 4 follows because level1.map is the first body written after the 4-byte
			// header in the non-escape archive.
			Assert.Equal("File name: data/maps/level1.map\nOffset: 4\nPacked size: "+packed+"\nUnpacked size: 2560",map.ToolTipText);
		}

		[Fact]
		public void OpeningAnotherArchiveReplacesTheFirst()
		{
			Open(WriteArchive(true));
			string path=WriteArchive(false);
			Field<OpenFileDialog>("openFileDialog1").FileName=path;
			// Armed before the click, because the open dialog blocks inside its own modal loop,
			// where the timer then ticks.
			AcceptNextDialog();
			Call("button1_Click",null,EventArgs.Empty);
			// The escape archive had three folders and three files, so counts of two show the
			// lists were replaced, not appended to.
			Assert.Equal(2,Field<ArrayList>("m_dirList").Count);
			Assert.Equal(2,Field<ArrayList>("m_fileList").Count);
			Assert.Equal(path,Field<TreeView>("treeView1").Nodes.Cast<TreeNode>().Single().Text);
		}

		[Fact]
		public void SaveAllWritesEveryFileAtItsPath()
		{
			Open(WriteArchive(false));
			string outDir=Path.Combine(m_dir,"out");
			Call("SaveAllItems",Field<FileStream>("m_vfsFile"),outDir);
			Assert.Equal(MapData,File.ReadAllBytes(Path.Combine(outDir,"data","maps","level1.map")));
			Assert.Equal(TextData,File.ReadAllBytes(Path.Combine(outDir,"data","readme.txt")));
			ListBox log=Field<ListBox>("listBox1");
			Assert.Equal("Saved: 2 files.",log.Items[log.Items.Count-1]);
		}

		[Fact]
		public void CloseClearsEverythingAndReleasesTheArchive()
		{
			Open(WriteArchive(false));
			FileStream archive=Field<FileStream>("m_vfsFile");
			// A log line is added so the test can see that Close empties the list box.
			Field<ListBox>("listBox1").Items.Add("Files found: 2");
			Call("button2_Click",null,EventArgs.Empty);
			Assert.Empty(Field<TreeView>("treeView1").Nodes);
			Assert.Empty(Field<ArrayList>("m_dirList"));
			Assert.Empty(Field<ArrayList>("m_fileList"));
			Assert.Empty(Field<ListBox>("listBox1").Items);
			Assert.Null(Field<FileStream>("m_vfsFile"));
			// CanRead is false once the stream is closed.
			Assert.False(archive.CanRead);
		}

		[Fact]
		public void AFileNotBeginningWithVfsGivesNoArchive()
		{
			string path=Path.Combine(m_dir,"other.vfs");
			File.WriteAllBytes(path,Encoding.ASCII.GetBytes("PK\x03\x04 not an archive"));
			Assert.Null(Call("OpenVfsFile",path));
		}

		[Fact]
		public void AnEntryOutsideTheFolderIsRefusedAndTheRestSaved()
		{
			// In the escape archive, escape.txt sits in a top-level folder "..", so its path would
			// resolve to m_dir itself.
			Open(WriteArchive(true));
			string outDir=Path.Combine(m_dir,"out");
			Call("SaveAllItems",Field<FileStream>("m_vfsFile"),outDir);
			ListBox log=Field<ListBox>("listBox1");
			Assert.Contains("Entry path is outside the output folder: ../escape.txt",log.Items.Cast<object>());
			Assert.False(File.Exists(Path.Combine(m_dir,"escape.txt")));
			Assert.Equal(MapData,File.ReadAllBytes(Path.Combine(outDir,"data","maps","level1.map")));
			Assert.Equal(TextData,File.ReadAllBytes(Path.Combine(outDir,"data","readme.txt")));
			Assert.Equal("Saved: 2 files.",log.Items[log.Items.Count-1]);
		}

		/// <summary>
		/// The steps of button1_Click after its file dialog.
		/// </summary>
		private TreeNode Open(string path)
		{
			FileStream f=(FileStream)Call("OpenVfsFile",path);
			// Stored on the form so SaveAllItems calls and button2_Click in Dispose find the open
			// archive.
			typeof(Form1).GetField("m_vfsFile",BindingFlags.Instance|BindingFlags.NonPublic).SetValue(m_form,f);
			Call("CreateList",Call("ReadFat",f));
			TreeNode root=Field<TreeView>("treeView1").Nodes.Add(path);
			Call("FillTree",root);
			return root;
		}

		/// <summary>
		/// Folders "data" and "data/maps", a compressed data/maps/level1.map and a stored
		/// data/readme.txt; with escape, first a stored escape.txt in a top-level folder "..".
		/// </summary>
		private string WriteArchive(bool escape)
		{
			MemoryStream body=new MemoryStream();
			BinaryWriter b=new BinaryWriter(body);
			b.Write(Encoding.ASCII.GetBytes("VFS\x01"));
			MemoryStream table=new MemoryStream();
			BinaryWriter t=new BinaryWriter(table);
			// Folder records carry zero offset and sizes. Their dir field numbers them (data 0,
			// maps 1, ".." 2) for the parent field of later records, and -1 marks the top level.
			AddRecord(t,0,0,0,-1,0,1,0,"data");
			AddRecord(t,0,0,0,0,1,1,0,"maps");
			if(escape)
			{
				AddRecord(t,0,0,0,-1,2,1,0,"..");
				// escape.txt is written before the other files, so level1.map no longer sits at
				// offset 4 here.
				AddFile(b,t,2,"escape.txt",TextData,false);
			}
			AddFile(b,t,1,"level1.map",MapData,true);
			AddFile(b,t,0,"readme.txt",TextData,false);
			byte[] fat=Pack(table.ToArray());
			b.Write(fat);
			b.Write((int)table.Length);
			b.Write(fat.Length);
			string path=Path.Combine(m_dir,escape ? "escape.vfs" : "test.vfs");
			File.WriteAllBytes(path,body.ToArray());
			return path;
		}

		/// <summary>
		/// Presses the accept button of the dialog that the next modal loop shows, once its
		/// timer ticks there.
		/// </summary>
		private static void AcceptNextDialog()
		{
			// A Windows Forms timer, so Tick runs on the UI thread while the dialog's loop pumps
			// messages. It keeps ticking every 100 ms until some open form has an accept button.
			Timer timer=new Timer();
			timer.Interval=100;
			timer.Tick+=delegate
			{
				foreach(Form f in Application.OpenForms)
				{
					if(f.AcceptButton!=null)
					{
						// Disposed before the click so it cannot fire a second time.
						timer.Dispose();
						f.AcceptButton.PerformClick();
						return;
					}
				}
			};
			timer.Start();
		}

		private static void AddFile(BinaryWriter b,BinaryWriter t,int parent,string name,byte[] data,bool compressed)
		{
			byte[] stored=compressed ? Pack(data) : data;
			// The body stream starts at byte 0 of the file, so its position before writing is the
			// offset in the final archive.
			int offset=(int)b.BaseStream.Position;
			b.Write(stored);
			// psize is the stored (possibly packed) length, and usize is the original length.
			AddRecord(t,offset,stored.Length,data.Length,parent,0,0,(short)(compressed ? 1 : 0),name);
		}

		private static void AddRecord(BinaryWriter t,int offset,int psize,int usize,int parent,int dir,short isDir,short isCompressed,string name)
		{
			// The name gets a terminating zero, and its length counts it: "data" gives 5.
			byte[] itemName=Encoding.Default.GetBytes(name+"\0");
			t.Write(offset);
			t.Write(psize);
			t.Write(usize);
			t.Write(parent);
			t.Write(dir);
			t.Write(isDir);
			t.Write(isCompressed);
			t.Write(itemName.Length);
			// The crc field is written as zero.
			t.Write(0);
			t.Write(itemName);
		}

		private static byte[] Pack(byte[] data)
		{
			MemoryStream m=new MemoryStream();
			DeflaterOutputStream z=new DeflaterOutputStream(m);
			z.Write(data,0,data.Length);
			// Finish writes the remaining compressed data and the stream's trailer into m.
			z.Finish();
			return m.ToArray();
		}

		private object Call(string name,params object[] args)
		{
			// Returns the method's result, or null for void methods such as the click handlers.
			return typeof(Form1).GetMethod(name,BindingFlags.Instance|BindingFlags.NonPublic).Invoke(m_form,args);
		}

		private T Field<T>(string name)
		{
			return (T)typeof(Form1).GetField(name,BindingFlags.Instance|BindingFlags.NonPublic).GetValue(m_form);
		}
	}
}
