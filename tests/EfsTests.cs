using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DMSSMenagerComponents;
using Qualcomm.PacketDefinition.FileSys;
using Qualcomm.PacketDefinition.PFS;
using Xunit;

namespace Tests
{
    public class EfsTests : IDisposable
    {
        // Every byte value, 0x7E and 0x7D among them, over more than two pieces.
        static readonly byte[] Data = Enumerable.Range(0, 1300).Select(i => (byte)(i * 7)).ToArray();

        readonly Phone phone = new Phone();
        readonly string pc = Ui.NewFolder();
        readonly UC_EFS efs = new UC_EFS();
        readonly Form form;
        readonly List<string> errors = new List<string>();
        readonly List<string> done = new List<string>();

        public EfsTests()
        {
            Directory.CreateDirectory(Path.Combine(phone.Folder, "nv", "num"));
            File.WriteAllText(Path.Combine(phone.Folder, "nv", "num", "model"), "4097");
            File.WriteAllBytes(Path.Combine(phone.Folder, "data.bin"), Data);
            efs.sTempFolder = pc;
            efs.port.PortName = phone.Port;
            efs.port.Open();
            efs.OnError += (operation, item) => errors.Add(operation + " " + item.PATH);
            efs.OnCompleate += (operation, item) => done.Add(operation + " " + item.PATH);
            form = Ui.Show(efs);
        }

        public void Dispose()
        {
            efs.port.Close();
            form.Dispose();
            phone.Dispose();
            Directory.Delete(pc, true);
        }

        TreeView Tree { get { return Ui.Get<TreeView>(efs, "tvEFSI"); } }
        TreeView PcTree { get { return Ui.Get<TreeView>(efs, "tvPC"); } }
        string OnPhone(string path) { return Path.Combine(phone.Folder, path); }
        void Click(string handler) { Ui.Call(efs, handler, null, EventArgs.Empty); }
        EFSI Item(string path) { return (EFSI)Node(path).Tag; }

        TreeNode Node(string path)
        {
            TreeNode node = Tree.Nodes[0];
            foreach (string name in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                node = node.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == name);
            return node;
        }

        string[] Children(string path)
        {
            return Node(path).Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + n.ImageIndex).OrderBy(s => s).ToArray();
        }

        void Select(string path)
        {
            if (Tree.SelectedNode == Node(path))
                Ui.Call(efs, "tvEFSI_AfterSelect", Tree, new TreeViewEventArgs(Node(path)));
            else
                Tree.SelectedNode = Node(path);
        }

        void Open(eEFS fs)
        {
            Ui.Get<ToolStripComboBox>(efs, "tscbFS_TYPE").SelectedItem = fs;
            Select("");
        }

        Dictionary<string, string> Info()
        {
            return Ui.Get<DataGridView>(efs, "dgvFS_INFO").Rows.Cast<DataGridViewRow>().ToDictionary(r => r.Cells[0].Value.ToString(), r => r.Cells[1].Value.ToString());
        }

        static DragEventArgs Drop(object data)
        {
            return new DragEventArgs(new DataObject(data), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
        }

        [Theory]
        [InlineData(eEFS.EFS_V1)]
        [InlineData(eEFS.EFS2_V1)]
        public void BrowseListsFoldersAndFilesWithThePhonesValues(eEFS fs)
        {
            Open(fs);
            // A folder's own image turns from 0 to 1 once it has been read.
            Assert.Equal(new[] { "data.bin:2", "nv:1" }, Children(""));
            Assert.Equal(new[] { "num:0" }, Children("nv"));
            Select("nv");
            Assert.Equal(new[] { "model:2" }, Children("nv/num"));
            Assert.Empty(errors);

            Select("nv/num/model");
            Dictionary<string, string> info = Info();
            Assert.Equal("model", info["Name"]);
            Assert.Equal("FILE", info["Type"]);
            FileInfo model = new FileInfo(OnPhone("nv/num/model"));
            if (fs == eEFS.EFS_V1)
            {
                Assert.Equal(new[] { "EFS Folder Read ", "EFS Folder Read nv", "EFS Folder Read nv/num" }, done);
                Assert.Equal("ALL", info["Attribute"]);
                Assert.Equal("4", info["Logical size"]);
                Assert.NotEqual("0", info["Physic size"]);
            }
            else
            {
                Assert.Equal(new[] { "SS Folder Read ", "SS Folder Read nv", "SS Folder Read nv/num" }, done);
                Assert.Equal("4", info["File size"]);
                Assert.Equal("1", info["Num Link"]);
                Assert.Equal(((int)(model.LastWriteTimeUtc - new DateTime(1970, 1, 1)).TotalSeconds).ToString(), info["Mod time"]);
                Assert.Equal(Convert.ToString(0x8000 | 0x1A4, 10), info["File mode"]);
            }
        }

        [Fact]
        public void BrowseMarksLinksAndFoldersThePhoneRefuses()
        {
            Process.Start("ln", "-s data.bin " + OnPhone("link")).WaitForExit();
            Open(eEFS.EFS2_V1);
            Assert.Equal(new[] { "data.bin:2", "link:5", "nv:1" }, Children(""));

            Directory.Delete(OnPhone("nv/num"), true);
            Select("nv/num");
            Assert.Equal(3, Node("nv/num").ImageIndex);
            Assert.True(Item("nv/num").IsProtected);
            Assert.Equal(new[] { "SS Folder Read nv/num" }, errors);
        }

        [Fact]
        public void FsBoxOffersEveryTypeAndNamesTheRoot()
        {
            ToolStripComboBox box = Ui.Get<ToolStripComboBox>(efs, "tscbFS_TYPE");
            Assert.Equal(Enum.GetValues(typeof(eEFS)).Cast<object>(), box.Items.Cast<object>());
            EFSI root = Ui.Get<EFSI>(efs, "rootEFSI");
            box.SelectedItem = eEFS.EFS2_V1;
            Assert.Equal("/", root.NAME);
            box.SelectedItem = eEFS.EFS_V1;
            Assert.Equal("", root.NAME);
            Assert.Equal("Unincluded FS type", Ui.Modal(() => box.SelectedItem = eEFS.EFS_V2));
        }

        [Theory]
        [InlineData(eEFS.EFS_V1)]
        [InlineData(eEFS.EFS2_V1)]
        public void CreateFolderMakesItOnThePhoneAndInTheTree(eEFS fs)
        {
            Open(fs);
            KeyPressEventArgs slash = new KeyPressEventArgs('/'), letter = new KeyPressEventArgs('m');
            Ui.Call(efs, "tstbFOLDER_CREAT_NAME_KeyPress", null, slash);
            Ui.Call(efs, "tstbFOLDER_CREAT_NAME_KeyPress", null, letter);
            Assert.True(slash.Handled);
            Assert.False(letter.Handled);

            Ui.Get<ToolStripTextBox>(efs, "tstbFOLDER_CREAT_NAME").Text = "made";
            Tree.SelectedNode = Node("nv");
            Click("tsmiFOLDER_CREAT_Click");
            Assert.True(Directory.Exists(OnPhone("nv/made")));
            Assert.NotNull(Node("nv/made"));
            Assert.Empty(errors);
        }

        [Theory]
        [InlineData(eEFS.EFS_V1)]
        [InlineData(eEFS.EFS2_V1)]
        public void RemoveFolderTakesItFromThePhoneAndTheTree(eEFS fs)
        {
            Directory.CreateDirectory(OnPhone("empty"));
            Open(fs);
            Tree.SelectedNode = Node("empty");
            Click("tsmiFOLDER_REMOVE_Click");
            Assert.False(Directory.Exists(OnPhone("empty")));
            Assert.Null(Node("empty"));
            Assert.Empty(errors);

            Tree.SelectedNode = Node("");
            Assert.Equal("Root item can't be removed", Ui.Modal(() => Click("tsmiFOLDER_REMOVE_Click")));
        }

        [Theory]
        [InlineData(eEFS.EFS_V1)]
        [InlineData(eEFS.EFS2_V1)]
        public void UploadWritesTheFileByteForByte(eEFS fs)
        {
            string source = Path.Combine(pc, "up.bin");
            File.WriteAllBytes(source, Data);
            Open(fs);
            Tree.SelectedNode = Node("nv");
            Ui.Call(efs, "tvEFSI_DragDrop", Tree, Drop(new FileInfo(source)));
            Assert.Equal(Data, File.ReadAllBytes(OnPhone("nv/up.bin")));
            // Dropped over the root, the file gets a bare name; over empty space, nothing happens.
            Tree.SelectedNode = Node("");
            Ui.Call(efs, "tvEFSI_DragDrop", Tree, Drop(new FileInfo(source)));
            Assert.DoesNotContain(done, d => d.Contains(" /"));
            Tree.SelectedNode = null;
            Ui.Call(efs, "tvEFSI_DragDrop", Tree, Drop(new FileInfo(source)));

            Tree.SelectedNode = Node("");
            Ui.Modal(() => Click("tsmiFOLDER_ADD_FILE_Click"), source);
            Assert.Equal(Data, File.ReadAllBytes(OnPhone("up.bin")));
            Assert.Contains("up.bin:2", Children(""));
            Assert.Empty(errors);
            if (fs == eEFS.EFS_V1)
            {
                EFSI up = Item("up.bin");
                Assert.Equal(eEFS_ATTRIBUTES.ALL, up.FS_ATTRIBUTES);
                Assert.Equal(eEFS_BUFFERING.CACHING, up.FS_BUFFERING);
                Assert.Equal(eEFS_CLEANUP.DELETE, up.FS_CLEANUP);
            }
        }

        [Fact]
        public void UploadOfALargeFileAsksFirst()
        {
            string source = Path.Combine(pc, "large.bin");
            File.WriteAllBytes(source, new byte[1000001]);
            Open(eEFS.EFS_V1);
            Tree.SelectedNode = Node("nv");
            Assert.Equal("Continue writing?", Ui.Modal(() => Ui.Call(efs, "tvEFSI_DragDrop", Tree, Drop(new FileInfo(source)))));
            Assert.False(File.Exists(OnPhone("nv/large.bin")));
        }

        [Theory]
        [InlineData(eEFS.EFS_V1)]
        [InlineData(eEFS.EFS2_V1)]
        public void DownloadFileReadsItAgainAndWritesItOnThePc(eEFS fs)
        {
            Open(fs);
            PcTree.SelectedNode = PcTree.Nodes[0];
            Ui.Call(efs, "tvPC_DragDrop", PcTree, Drop(Item("data.bin")));
            Assert.Equal(Data, File.ReadAllBytes(Path.Combine(pc, "data.bin")));

            Tree.SelectedNode = Node("data.bin");
            string offered = Ui.Modal(() => Click("tsmiFILE_SAVE_Click"), Path.Combine(pc, "saved.bin"));
            Assert.Equal("data.bin", offered);
            Assert.Equal(Data, File.ReadAllBytes(Path.Combine(pc, "saved.bin")));
            // Dropped over a PC file or over empty space, the phone file is not copied.
            Ui.Call(efs, "tvPC_AfterSelect", PcTree, new TreeViewEventArgs(PcTree.Nodes[0]));
            PcTree.SelectedNode = PcTree.Nodes[0].Nodes[0];
            Ui.Call(efs, "tvPC_DragDrop", PcTree, Drop(Item("data.bin")));
            PcTree.SelectedNode = null;
            Ui.Call(efs, "tvPC_DragDrop", PcTree, Drop(Item("data.bin")));
            Assert.Equal(2, Directory.GetFiles(pc).Length);
            Assert.Empty(errors);
        }

        [Fact]
        public void DownloadRefusesANameThatLeavesTheFolder()
        {
            Open(eEFS.EFS_V1);
            PcTree.SelectedNode = PcTree.Nodes[0];
            Ui.Call(efs, "tvPC_DragDrop", PcTree, Drop(new EFSI("nv/..")));
            Assert.Contains("Invalid file name", Assert.Single(errors));
            Assert.Empty(done.Where(d => !d.StartsWith("EFS Folder Read")));
        }

        [Fact]
        public void DownloadFolderCopiesAllItHolds()
        {
            Open(eEFS.EFS2_V1);
            PcTree.SelectedNode = PcTree.Nodes[0];
            Ui.Call(efs, "tvPC_DragDrop", PcTree, Drop(Item("nv")));
            Assert.Equal("4097", File.ReadAllText(Path.Combine(pc, "nv", "num", "model")));

            string target = Path.Combine(pc, "copy");
            Tree.SelectedNode = Node("");
            Ui.Modal(() => Click("tsmiFOLDER_SAVE_Click"), target);
            Assert.Equal(Data, File.ReadAllBytes(Path.Combine(target, "data.bin")));
            Assert.Equal("4097", File.ReadAllText(Path.Combine(target, "nv", "num", "model")));
            Assert.Empty(errors);
        }

        [Theory]
        [InlineData(eEFS.EFS_V1)]
        [InlineData(eEFS.EFS2_V1)]
        public void DeleteFileTakesItFromThePhoneAndTheTree(eEFS fs)
        {
            Open(fs);
            Tree.SelectedNode = Node("data.bin");
            Click("tsmiFILE_DELETE_Click");
            Assert.False(File.Exists(OnPhone("data.bin")));
            Assert.Equal(new[] { "nv:0" }, Children(""));
            Assert.Empty(errors);
        }

        [Fact]
        public void SetAttributesMakesThemAllCachingDelete()
        {
            File.SetAttributes(OnPhone("data.bin"), FileAttributes.ReadOnly);
            Open(eEFS.EFS_V1);
            Assert.Equal(eEFS_ATTRIBUTES.READ_ONLY, Item("data.bin").FS_ATTRIBUTES);
            Tree.SelectedNode = Node("data.bin");
            Click("tsmiFILE_ATTRIBUTE_Click");

            Tree.SelectedNode = Node("");
            Click("tsmiFOLDER_READ_Click");
            EFSI file = Item("data.bin");
            Assert.Equal(eEFS_ATTRIBUTES.ALL, file.FS_ATTRIBUTES);
            Assert.Equal(eEFS_BUFFERING.CACHING, file.FS_BUFFERING);
            Assert.Equal(eEFS_CLEANUP.DELETE, file.FS_CLEANUP);
            Assert.Contains("EFS Set Attribute data.bin", done);
        }

        [Fact]
        public void HexViewerOpensTheFileFromTmp()
        {
            string viewer = Path.Combine(phone.Folder, "viewer.sh");
            File.WriteAllText(viewer, "#!/bin/sh\ncp \"$1\" \"$1.seen\"\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            Ui.Modal(() => Click("tsbHEX_VIEWER_Click"), viewer);
            Assert.Equal(viewer, efs.sHexViewerPath);
            Open(eEFS.EFS_V1);
            string seen = Path.Combine(pc, "data.bin.seen");

            Ui.Call(efs, "tvEFSI_NodeMouseDoubleClick", Tree, new TreeNodeMouseClickEventArgs(Node("data.bin"), MouseButtons.Left, 2, 0, 0));
            Ui.Wait(() => File.Exists(seen));
            Assert.Equal(Data, File.ReadAllBytes(seen));

            // A double-click shows the bytes already read; the menu's Read reads them again.
            File.WriteAllText(OnPhone("data.bin"), "new");
            File.Delete(seen);
            Ui.Call(efs, "tvEFSI_NodeMouseDoubleClick", Tree, new TreeNodeMouseClickEventArgs(Node("data.bin"), MouseButtons.Left, 2, 0, 0));
            Ui.Wait(() => File.Exists(seen));
            Assert.Equal(Data, File.ReadAllBytes(seen));
            File.Delete(seen);
            Tree.SelectedNode = Node("data.bin");
            Click("tsmiFILE_READ_Click");
            Ui.Wait(() => File.Exists(seen));
            Assert.Equal("new", File.ReadAllText(seen));
            // The temp folder's path may hold a space.
            efs.sTempFolder = Path.Combine(pc, "with space");
            Directory.CreateDirectory(efs.sTempFolder);
            seen = Path.Combine(efs.sTempFolder, "data.bin.seen");
            Click("tsmiFILE_READ_Click");
            Ui.Wait(() => File.Exists(seen));
            Assert.Equal("new", File.ReadAllText(seen));
            Assert.Empty(errors);

            bool failed = false;
            efs.OnFailedOpenFile += () => failed = true;
            efs.sHexViewerPath = Path.Combine(phone.Folder, "missing.exe");
            Click("tsmiFILE_READ_Click");
            Assert.Equal(new[] { "OPEN FILE data.bin" }, errors);
            Assert.True(failed);
        }

        [Fact]
        public void PcTreeStartsAtTmpAndListsTwoLevels()
        {
            Directory.CreateDirectory(Path.Combine(pc, "sub", "inner"));
            File.WriteAllText(Path.Combine(pc, "sub", "f.txt"), "f");
            File.WriteAllText(Path.Combine(pc, "top.txt"), "t");
            Assert.Equal(pc, PcTree.Nodes[0].Text);
            PcTree.SelectedNode = PcTree.Nodes[0];
            TreeNode sub = PcTree.Nodes[0].Nodes[0];
            Assert.Equal(new[] { "sub:1", "top.txt:2" }, PcTree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + n.ImageIndex));
            Assert.Equal(new[] { "inner:1", "f.txt:2" }, sub.Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + n.ImageIndex));

            string other = Path.Combine(pc, "sub");
            Ui.Modal(() => Click("tsbPC_FOLDER_Click"), other);
            Assert.Equal(other, PcTree.Nodes[0].Text);
            Assert.Equal(other, ((DirectoryInfo)PcTree.Nodes[0].Tag).FullName);
        }

        [Fact]
        public void PhoneThatDoesNotAnswerGivesOnError()
        {
            phone.Stop();
            Open(eEFS.EFS2_V1);
            Assert.Equal(new[] { "SS Folder Read " }, errors);
            Assert.Empty(Node("").Nodes);
        }
    }
}
