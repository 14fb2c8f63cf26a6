using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using ConnectionMenager;
using Qualcomm.PacketDefinition;
using Qualcomm.PacketDefinition.FileSys;
using Qualcomm.PacketDefinition.SubSys;
using Qualcomm.PacketDefinition.PFS;
using System.IO;

namespace DMSSMenagerComponents
{
    public partial class UC_EFS : UserControl
    {
        /// <summary>
        /// Passed to every EFSInfo and EFS2Info this control builds, so all device operations go
        /// through this one object; it is public so the host can set it up.
        /// </summary>
        public SPRT port = new SPRT();
        /// <summary>
        /// Handlers receive an operation label and the item involved; in catch blocks the label is
        /// the exception text instead.
        /// </summary>
        public delegate void MESSAGE(string operation, EFSI item);
        /// <summary>
        /// Raised only by FileOpen, right after OnError, when the temporary copy or the viewer
        /// launch fails.
        /// </summary>
        public delegate void _derror();
        /// <summary>
        /// All three events are raised only when something is subscribed; every call site checks
        /// for null first.
        /// </summary>
        public event MESSAGE OnError;
        public event MESSAGE OnCompleate;
        public event _derror OnFailedOpenFile;

        /// <summary>
        /// Root of the device tree, built with an empty path; its NAME is reset whenever the
        /// file-system type changes.
        /// </summary>
        private EFSI rootEFSI = new EFSI("");
        /// <summary>
        /// Tag is set to rootEFSI in Load; GetNode starts every search here, so items outside this
        /// subtree cannot be found.
        /// </summary>
        private TreeNode rootNode = new TreeNode();
        
        /// <summary>
        /// Default root of the PC tree and the folder FileOpen writes temporary copies into;
        /// File.Create there throws if the folder is missing, which FileOpen reports as a failed
        /// open.
        /// </summary>
        public string sTempFolder = AppDomain.CurrentDomain.BaseDirectory + @"Tmp";
        /// <summary>
        /// Launched by FileOpen; tsbHEX_VIEWER_Click can replace it.
        /// </summary>
        public string sHexViewerPath = AppDomain.CurrentDomain.BaseDirectory + @"Tool\WIN_HEX\WinHex.exe";

        public UC_EFS()
        {
            InitializeComponent();
        }
     
        /// <summary>
        /// Fills both combos, attaches the device root, then shows sTempFolder as the PC root.
        /// </summary>
        private void UC_EFS_Load(object sender, EventArgs e)
        {
            //Fill FS type
            foreach (eEFS FSTyp in Enum.GetValues(typeof(eEFS)))
                tscbFS_TYPE.Items.Add(FSTyp);
            // Setting SelectedItem raises SelectedIndexChanged, so rootEFSI.NAME is set here as
            // well; every dispatch method casts SelectedItem, so a selection must exist before any
            // device call.
            tscbFS_TYPE.SelectedItem = eEFS.EFS_V1;
            
            //Fille file attributes to set
            foreach (eEFS_ATTRIBUTES attributes in Enum.GetValues(typeof(eEFS_ATTRIBUTES)))
                if (attributes != eEFS_ATTRIBUTES.UNKNOWN) tscbFILE_SETATTRIBUTE.Items.Add(attributes);
            // UNKNOWN was left out of the list above, so ALL is offered as the default.
            tscbFILE_SETATTRIBUTE.SelectedItem = eEFS_ATTRIBUTES.ALL;
            
            //Set EFSI root item
            rootNode.Tag = rootEFSI;
            // Marked DIRECTORY so that selecting the root triggers a folder read in
            // tvEFSI_AfterSelect.
            rootEFSI.ENTRY_TYPE = eEFS2_ENTRY_TYPE.DIRECTORY;
            tvEFSI.Nodes.Add(rootNode);

            // Child nodes get their menus in UpdateTV_ITEM; the root needs its own here because it
            // is never created there.
            rootNode.ContextMenuStrip = cmsEFS_FOLDER;

            // The button's Tag records the current PC root path; tsbPC_FOLDER_Click replaces it.
            tsbPC_FOLDER.Tag = sTempFolder;
            tvPC.Nodes.Clear();
            TreeNode node_PC = tvPC.Nodes.Add(sTempFolder);
            // A DirectoryInfo tag is what tvPC_AfterSelect lists and what tvPC_DragDrop accepts as
            // a drop target.
            node_PC.Tag = new DirectoryInfo(sTempFolder);
        }

        private void tsmiFOLDER_READ_Click(object sender, EventArgs e)
        {
            // Context-menu handlers act on SelectedNode, which tvEFSI_NodeMouseClick moves to the
            // right-clicked node before the menu opens.
            EFSI item = (EFSI)tvEFSI.SelectedNode.Tag;
            FolderRead(item);
            ShowFS_INFO(item);
        }

        private void tsmiFOLDER_REMOVE_Click(object sender, EventArgs e)
        {
            EFSI item = (EFSI)tvEFSI.SelectedNode.Tag;
            // An item without PARENT is treated as the root; removing it is refused.
            if (item.PARENT == null)
            {
                MessageBox.Show("Root item can't be removed");
                return;
            }
            // The parent is re-read afterwards so its child nodes are rebuilt without the removed
            // folder.
            FolderRemove(item);
            FolderRead(item.PARENT);
            ShowFS_INFO(item.PARENT);
        }

        private void tsmiFOLDER_CREAT_Click(object sender, EventArgs e)
        {
            EFSI parent = (EFSI)tvEFSI.SelectedNode.Tag;
            
            // Root (empty PATH) gets the bare name; otherwise parent PATH "data" and name "logs"
            // give "data/logs".
            EFSI item = new EFSI((parent.PATH == "") ? tstbFOLDER_CREAT_NAME.Text : parent.PATH + "/" + tstbFOLDER_CREAT_NAME.Text);
            FolderCreate(item);
            FolderRead(parent);
            ShowFS_INFO(parent);

        }
        

        private void tsmiFOLDER_ADD_FILE_Click(object sender, EventArgs e)
        {
            EFSI parent = (EFSI)tvEFSI.SelectedNode.Tag;

            OpenFileDialog dOpenFile = new OpenFileDialog();
            if (dOpenFile.ShowDialog() == DialogResult.OK)
            {
                // Here the root is recognised by reference to rootEFSI; SafeFileName has no
                // directory, so picking C:\x\a.bin under folder "data" gives "data/a.bin".
                EFSI item = new EFSI((parent == rootEFSI) ? dOpenFile.SafeFileName : parent.PATH + "/" + dOpenFile.SafeFileName);
                
                using (FileStream fs = File.OpenRead(dOpenFile.FileName))
                {
                    // The whole local file is held in memory and read with one Read call of the
                    // int-cast length.
                    byte[] data = new byte[fs.Length];
                    fs.Read(data, 0, (int)fs.Length);
                    item.DATA.AddRange(data);
                }
                // The parent is re-read and shown whatever the write result; success or failure is
                // reported through the events.
                FileWrite(item);

                FolderRead(parent);
                ShowFS_INFO(parent);
            }
        }

        private void tsmiFOLDER_SAVE_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dFolder = new FolderBrowserDialog();
            if (dFolder.ShowDialog() == DialogResult.OK)
            {
                // FolderCopy recurses through subfolders, so the whole subtree is saved below the
                // chosen folder.
                FolderCopy((EFSI)tvEFSI.SelectedNode.Tag, dFolder.SelectedPath);
            }
        }


        private void tsmiFILE_READ_Click(object sender, EventArgs e)
        {
            EFSI item = (EFSI)tvEFSI.SelectedNode.Tag;
            // Clearing the flag makes FileOpen fetch the file from the device again instead of
            // reusing DATA from an earlier read.
            item.IsAllreadyRead = false;
            FileOpen(item);
        }


        private void tsmiFILE_DELETE_Click(object sender, EventArgs e)
        {
            EFSI item = (EFSI)tvEFSI.SelectedNode.Tag;
            FileRemove(item);
            FolderRead(item.PARENT);
            ShowFS_INFO(item.PARENT);
        }

        private void tsmiFILE_SAVE_Click(object sender, EventArgs e)
        {
            EFSI item = (EFSI)tvEFSI.SelectedNode.Tag;

            SaveFileDialog dSaveFile = new SaveFileDialog();
            dSaveFile.FileName = item.NAME;
            if (dSaveFile.ShowDialog() == DialogResult.OK)
            {
                // Contents are fetched first; FileRead reports its own failure, and only errors
                // while writing the local file are reported here.
                if (FileRead(item))
                { 
                    try
                    {
                        using (FileStream fs = File.Create(dSaveFile.FileName))
                        {
                            fs.Write(item.DATA.ToArray(), 0, item.DATA.Count);
                        }
                    }
                    catch(Exception ex)
                    { if (OnError != null) OnError.Invoke(ex.ToString(), item); }
                }
            }
        }

        private void tsmiFILE_ATTRIBUTE_Click(object sender, EventArgs e)
        {
            // Sends the fixed ALL, CACHING, DELETE values set in EFS_SetAttribute.
            EFS_SetAttribute((EFSI)tvEFSI.SelectedNode.Tag);
        }

        private void tstbFOLDER_CREAT_NAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace pass so the box stays editable.
            if (Char.IsControl(e.KeyChar))
                return;
            string forbidden = @"\/:*?""<>|";
            if (forbidden.Contains(e.KeyChar.ToString()))
            {
                // Handled drops the typed character, so a folder name cannot get any of the
                // characters listed above.
                e.Handled = true;
            }
        }
        //############
        //# Tree view
        //############
        #region EFSI TreeView
        private void tvEFSI_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Folders are read lazily: on first selection, or again after a failed read left
            // IsAllreadyRead false.
            EFSI item = (EFSI)e.Node.Tag;

                if (item.ENTRY_TYPE == eEFS2_ENTRY_TYPE.DIRECTORY && !item.IsAllreadyRead)
                {
                    FolderRead(item);
                }
                else if ((UInt32)item.ENTRY_TYPE == UInt32.MaxValue)
                {
                    // Unknown entry types are stored as UInt32.MaxValue in ENTRY_TYPE.
                    MessageBox.Show("'ENTRY_TYPE' item is 'UNKNOWN'");
                }

                // Each unread subfolder is read one level ahead so its children are already
                // present; every such read is a separate device round trip.
                foreach (EFSI sub_item in item.SubItem)
                {
                    if (sub_item.ENTRY_TYPE == eEFS2_ENTRY_TYPE.DIRECTORY && !sub_item.IsAllreadyRead)
                        FolderRead(sub_item);
                }

            // Shown even when the read failed, so the grid shows whatever fields the item holds.
            ShowFS_INFO(item);
        }

        private void tvEFSI_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Selecting on right click lets the context-menu handlers find the clicked node
            // through SelectedNode.
            if (e.Button == MouseButtons.Right)
                tvEFSI.SelectedNode = e.Node;
        }
        private void tvEFSI_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            EFSI item = (EFSI)e.Node.Tag;
            // Only entries that are neither directories nor unknown are opened in the viewer.
            if (item.ENTRY_TYPE == eEFS2_ENTRY_TYPE.DIRECTORY || (UInt32)item.ENTRY_TYPE == UInt32.MaxValue)
                return;
            
            FileOpen(item);
        }

        private void tvEFSI_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The EFSI itself becomes the drag data; tvPC_DragDrop looks for it by type.
            if (((TreeNode)e.Item).Tag is EFSI)
            {
                EFSI item = (EFSI)((TreeNode)e.Item).Tag;
                this.DoDragDrop(item, DragDropEffects.Copy);
            }
        }

        private void tvEFSI_DragDrop(object sender, DragEventArgs e)
        {
            //Copy from PC to EFSI; over empty space there is no target folder
            if (e.Data.GetDataPresent(typeof(FileInfo)) && tvEFSI.SelectedNode != null)
            {
                FileInfo fi = (FileInfo)e.Data.GetData(typeof(FileInfo));
                // Files above 1,000,000 bytes ask for confirmation; Cancel ends the drop with
                // nothing written.
                if (fi.Length > 1000000)
                {
                    if (MessageBox.Show("Continue writing?", "To large file (bt): " + fi.Length.ToString(), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        return;
                }
                e.Effect = DragDropEffects.Copy;
                EFSI parent_item = (EFSI)tvEFSI.SelectedNode.Tag;
                // The new item's path comes from ChildPath on the target node's item, with the
                // dropped file's name.
                EFSI item = new EFSI(parent_item.ChildPath(fi.Name));

                using (FileStream fs = fi.OpenRead())
                {
                    byte[] data = new byte[fs.Length];
                    fs.Read(data, 0, (int)fs.Length);
                    item.DATA.AddRange(data);
                }

                // The message box is shown in addition to the OnError event raised by the write
                // method.
                if (!FileWrite(item))
                    MessageBox.Show("Copying failed");
            }
            if (e.Data.GetDataPresent(typeof(DirectoryInfo)))
            {
                // Dropping a PC folder or another device item onto this tree does nothing.
                e.Effect = DragDropEffects.None;
            }
            if (e.Data.GetDataPresent(typeof(EFSI)))
            {
                e.Effect = DragDropEffects.None;
            }

        }

        private void tvEFSI_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(FileInfo)))
            {
                // Selection follows the pointer during the drag, so the drop lands on the node
                // under the cursor.
                e.Effect = DragDropEffects.Copy;
                Point targetPoint = tvEFSI.PointToClient(new Point(e.X, e.Y));
                tvEFSI.SelectedNode = tvEFSI.GetNodeAt(targetPoint);
            }
            else
                e.Effect = DragDropEffects.None;
        }
        #endregion
        //###########
        //# Tree view
        //###########
        #region PC TreeView
        private void tvPC_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // File nodes have nothing to list.
            if (e.Node.Tag is FileInfo)
            {
                return;
            }
            try
            {
                // Children are rebuilt on every selection, two levels deep: each subfolder is
                // listed with its own subfolders and files so they show before it is selected.
                e.Node.Nodes.Clear();
                // A fresh DirectoryInfo from FullName gives the current listing rather than state
                // cached in the stored object.
                DirectoryInfo node_dir = new DirectoryInfo(((DirectoryInfo)e.Node.Tag).FullName);
                TreeNode item;
                foreach (DirectoryInfo subdir in node_dir.GetDirectories())
                {
                    item = e.Node.Nodes.Add(subdir.Name);
                    item.Tag = subdir;
                    // Image indexes in ilEFSI: 1 for folders, 2 for files, 3 when listing fails.
                    item.ImageIndex = item.SelectedImageIndex = 1;
                    foreach (DirectoryInfo subsubdir in subdir.GetDirectories())
                    {
                        TreeNode subitem = item.Nodes.Add(subsubdir.Name);
                        subitem.Tag = subsubdir;
                        subitem.ImageIndex = subitem.SelectedImageIndex = 1;
                    }
                    foreach (FileInfo file in subdir.GetFiles())
                    {
                        TreeNode subitem = item.Nodes.Add(file.Name);
                        subitem.Tag = file;
                        subitem.ImageIndex = subitem.SelectedImageIndex = 2;
                    }
                }
                e.Node.ImageIndex = e.Node.SelectedImageIndex = 1;
                foreach (FileInfo file in node_dir.GetFiles())
                {
                    item = e.Node.Nodes.Add(file.Name);
                    item.Tag = file;
                    item.ImageIndex = item.SelectedImageIndex = 2;
                }
            }
            catch
            {
                // Any exception, such as access denied, marks the node with image 3; children
                // added before the failure stay.
                e.Node.ImageIndex = 3;
            }
        }

        private void tvPC_DragDrop(object sender, DragEventArgs e)
        {
            // Only a folder node is a target; a file node or empty space is not.
            if (e.Data.GetDataPresent(typeof(EFSI)) && tvPC.SelectedNode != null && tvPC.SelectedNode.Tag is DirectoryInfo)
            {
                EFSI item = (EFSI)e.Data.GetData(typeof(EFSI));
                // Only nodes tagged DirectoryInfo get here, so the cast holds.
                string dest_folder = ((DirectoryInfo)tvPC.SelectedNode.Tag).FullName;
                string path;
                // GetChildPath throws for names that would land outside dest_folder; that is
                // reported and nothing is copied.
                try
                { path = GetChildPath(dest_folder, item.NAME); }
                catch (Exception ex)
                {
                    if (OnError != null) OnError.Invoke(ex.ToString(), item);
                    return;
                }

                // Folders copy recursively, files are read from the device and written, and
                // unknown entries are only reported.
                if (item.ENTRY_TYPE == eEFS2_ENTRY_TYPE.DIRECTORY)
                    FolderCopy(item, path);
                else if ((UInt32)item.ENTRY_TYPE != UInt32.MaxValue)
                {
                    if (FileRead(item))
                    {
                        try
                        {
                            using (FileStream fs = File.Create(path))
                            {
                                fs.Write(item.DATA.ToArray(), 0, item.DATA.Count);
                            }
                            // Raised only after the local file was written without an exception.
                            if (OnCompleate != null) OnCompleate.Invoke("Save EFSI", item);
                        }
                        catch(Exception ex)
                        { if (OnError != null) OnError.Invoke(ex.ToString(), item); }
                    }
                }
                else
                {
                    if (OnError != null)
                    {
                        OnError.Invoke("The 'ENTRY_TYPE' item is 'UNKNOWN'", item);
                    }
                }
            }
        }

        private void tvPC_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(EFSI)))
            {
                e.Effect = DragDropEffects.Copy;
                Point targetPoint = tvPC.PointToClient(new Point(e.X, e.Y));
                // Keeps SelectedNode on the node under the pointer; tvPC_DragDrop relies on it to
                // find the destination.
                tvPC.SelectedNode = tvPC.GetNodeAt(targetPoint);
            }
            else
                e.Effect = DragDropEffects.None;
        }

        private void tvPC_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Both files and folders can be dragged; tvEFSI_DragDrop writes files and refuses
            // folders.
            if (((TreeNode)e.Item).Tag is FileInfo)
            {
                FileInfo item = (FileInfo)((TreeNode)e.Item).Tag;
                this.DoDragDrop(item, DragDropEffects.Copy);
            }
            if (((TreeNode)e.Item).Tag is DirectoryInfo)
            {
                DirectoryInfo item = (DirectoryInfo)((TreeNode)e.Item).Tag;
                this.DoDragDrop(item, DragDropEffects.Copy);
            }
        }
        #endregion

        //#########
        //# Tool->
        //#########
        #region Tool strip 
        private void tsbPC_FOLDER_Click(object sender, EventArgs e)
        {
            // Choosing a folder replaces the whole PC tree with a single root node for it; Cancel
            // leaves the tree as it was.
            FolderBrowserDialog fsel = new FolderBrowserDialog();
            if (fsel.ShowDialog() == DialogResult.OK)
            { 
                tsbPC_FOLDER.Tag = fsel.SelectedPath;
                tvPC.Nodes.Clear();
                TreeNode node_PC = tvPC.Nodes.Add(fsel.SelectedPath);
                node_PC.Tag = new DirectoryInfo(fsel.SelectedPath);
            }
        }
        #endregion

        //########
        //# EFSI->
        //########
        #region EFSI
        private bool FolderRemove(EFSI folder)
        {
            // EFS_V1 goes to the EFS_ methods and EFS2_V1 to the EFS2_ ones; any other type
            // returns false with no event raised.
            switch ((eEFS)tscbFS_TYPE.SelectedItem)
            {
                case eEFS.EFS_V1: return EFS_FolderRemove(folder);
                case eEFS.EFS2_V1: return EFS2_FolderRemove(folder);
            }
            return false;
        }

        private bool FolderCreate(EFSI item)
        {
            switch ((eEFS)tscbFS_TYPE.SelectedItem)
            {
                case eEFS.EFS_V1: return EFS_FolderCreate(item);
                case eEFS.EFS2_V1: return EFS2_FolderCreate(item);
            }
            return false;
        }

        private bool FolderRead(EFSI folder)
        {
            switch ((eEFS)tscbFS_TYPE.SelectedItem)
            {
             
                case eEFS.EFS2_V1: return EFS2_FolderRead(folder);
                case eEFS.EFS_V1: return EFS_FolderRead(folder);
            }
            return false;
        }

        /// <summary>
        /// Creates the destination folder, re-reads the device folder, then writes each file and
        /// recurses into each subfolder.
        /// </summary>
        private void FolderCopy(EFSI copy_item, string dest_path)
        {
            DirectoryInfo new_dir = new DirectoryInfo(dest_path);
            // DirectoryInfo.Create does nothing if the folder exists; a failure is reported but
            // copying continues and later writes report their own errors.
            try
            { new_dir.Create(); }
            catch (Exception ex)
            {
                if (OnError != null) OnError.Invoke(ex.ToString(), copy_item);
            }
            // DoEvents keeps the UI responsive during long copies, which also lets other handlers
            // run in the middle of the copy.
            Application.DoEvents();
            FolderRead(copy_item);

            // A copy of the list, since a re-read while the UI runs clears SubItem.
            foreach (EFSI item in copy_item.SubItem.ToArray())
            {
                // Links and unknown entries are not directories, so they take the file branch and
                // are read as files.
                if (item.ENTRY_TYPE != eEFS2_ENTRY_TYPE.DIRECTORY)
                {
                    Application.DoEvents();
                    if (FileRead(item))
                    {
                        Application.DoEvents();
                        try
                        {
                            // A name rejected by GetChildPath throws into the same catch, so it is
                            // reported and the loop moves on.
                            using (FileStream fs = File.Create(GetChildPath(dest_path, item.NAME)))
                            {
                                fs.Write(item.DATA.ToArray(), 0, item.DATA.Count);
                            }

                            if (OnCompleate != null) OnCompleate.Invoke("Copy EFSI", item);
                        }
                        catch (Exception ex)
                        { if (OnError != null) OnError.Invoke(ex.ToString(), item); }
                    }
                   
                }
                else
                {
                   string sub_path;
                   try
                   { sub_path = GetChildPath(new_dir.FullName, item.NAME); }
                   catch (Exception ex)
                   {
                       if (OnError != null) OnError.Invoke(ex.ToString(), item);
                       continue;
                   }
                   FolderCopy(item, sub_path);
                }
            }
        }

        /// <summary>
        /// Returns a full path for name inside folder or throws IOException. Example: folder C:\out
        /// and name a.bin give base C:\out\ and result C:\out\a.bin; name ..\x resolves to C:\x,
        /// which lacks the prefix; name "." resolves to C:\out, which is not longer than the base.
        /// </summary>
        private static string GetChildPath(string folder, string name)
        {
            // The trailing separator makes the prefix test match whole folder names, so C:\out
            // does not accept C:\outside\f.
            string basePath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(basePath, name));
            // A rooted name makes Path.Combine return the name alone, so it fails the prefix test
            // too; the comparison ignores case.
            if (fullPath.Length <= basePath.Length || !fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Invalid file name: " + name);
            return fullPath;
        }

        private bool FileWrite(EFSI item)
        {
            switch ((eEFS)tscbFS_TYPE.SelectedItem)
            {
                case eEFS.EFS_V1: return EFS_FileWrite(item);
                case eEFS.EFS2_V1: return EFS2_FileWrite(item);
                    
            }
            return false;
        }

        private bool FileRead(EFSI file)
        {
            switch ((eEFS)tscbFS_TYPE.SelectedItem)
            {
                case eEFS.EFS_V1: return EFS_FileRead(file);
                case eEFS.EFS2_V1: return EFS2_FileRead(file);
            }
            return false;
        }

        private bool FileRemove(EFSI file)
        {
            switch ((eEFS)tscbFS_TYPE.SelectedItem)
            {
                case eEFS.EFS_V1: return EFS_FileRemove(file);
                case eEFS.EFS2_V1: return EFS2_FileRemove(file);
            }
            return false;
        }

        private bool FileOpen(EFSI item)
        {
            // DATA already fetched is reused; otherwise the file is read first and a failed read
            // stops here.
            if (!item.IsAllreadyRead && !FileRead(item))
                return false;
            try
            {
                // temp_file is passed quoted, so a space in sTempFolder does not split it. The name
                // still goes through GetChildPath, so it stays inside sTempFolder.
                string temp_file = GetChildPath(sTempFolder, item.NAME.Replace(" ", "_"));
                using (FileStream fs = File.Create(temp_file))
                {
                    fs.Write(item.DATA.ToArray(), 0, item.DATA.Count);
                }

                Process.Start(sHexViewerPath, "\"" + temp_file + "\"");
                return true;
            }
            catch (Exception)
            {
                if (OnError != null) OnError.Invoke("OPEN FILE", item);
                if (OnFailedOpenFile != null) OnFailedOpenFile.Invoke();
                return false;
            }
        }
        #endregion

        //##################
        //# PRIVATE EFSI FS#
        //##################
        #region PRIVATE EFSI FS

        //##########
        //#EFS
        //##########
        #region EFS
        private bool EFS_FolderRead(EFSI item)
        {
            // Clearing first means the read result replaces the old children instead of being
            // added to them.
            item.SubItem.Clear();
            EFSInfo efs = new EFSInfo(item, port);
            bool read_complite = efs.ReadDirectorysI();
            // True stops tvEFSI_AfterSelect reading again; false makes the next selection retry.
            item.IsAllreadyRead = read_complite;
            // The node's children are rebuilt from SubItem even after a failed read, so a failure
            // can leave the node empty.
            UpdateTV_ITEM(item);

            if (!read_complite)
            {
                if (OnError != null) OnError.Invoke("EFS Folder Read", item);
            }
            else
            {
                if (OnCompleate != null) OnCompleate.Invoke("EFS Folder Read", item);
            }
            return read_complite;
        }

        private bool EFS_FolderRemove(EFSI item)
        {
            // Events get efs1.Item, the item held by the EFSInfo built from this one.
            EFSInfo efs1 = new EFSInfo(item, port);
            bool ret = efs1.RemoveDir();
            if (!ret)
            {
                if (OnError != null) OnError.Invoke("EFS Folder Remove", efs1.Item);
            }
            else
            {
                if (OnCompleate != null) OnCompleate.Invoke("EFS Folder Remove", efs1.Item);
            }
            return ret;
        }

        private bool EFS_FolderCreate(EFSI item)
        {
            EFSInfo efs1 = new EFSInfo(item, port);
            bool ret = efs1.CreatDir();
            if (!ret)
            {
                if (OnError != null) OnError.Invoke("EFS Folder Create", efs1.Item);
            }
            else
            {
                if (OnCompleate != null) OnCompleate.Invoke("EFS Folder Create", efs1.Item);
            }
            return ret;
        }

        private bool EFS_FileRead(EFSI file)
        {
            EFSInfo efs1 = new EFSInfo(file, port);
            bool ret = efs1.ReadFile();
            // True lets FileOpen reuse DATA without another device read.
            file.IsAllreadyRead = ret;
            if (ret)
            {
                if (OnCompleate != null) OnCompleate.Invoke("EFS File Read", efs1.Item);
            }
            else
            {
                if (OnError != null) OnError.Invoke("EFS File Read", efs1.Item);
            }
            return ret;
        }

        /// <summary>
        /// The attribute fields are set on the item before EFSInfo is built from it. After the
        /// write, attributes are set whether or not the write succeeded; the result is true only
        /// when both steps succeeded.
        /// </summary>
        private bool EFS_FileWrite(EFSI item)
        {
            // These match the values EFS_SetAttribute sends after the write.
            item.FS_ATTRIBUTES = eEFS_ATTRIBUTES.ALL;
            item.FS_BUFFERING = eEFS_BUFFERING.CACHING;
            item.FS_CLEANUP = eEFS_CLEANUP.DELETE;
            
            EFSInfo efs1 = new EFSInfo(item, port);
            bool ret = efs1.WriteFile(eEFS_OVERWRITE.OVERWRITE);
            if (ret)
            {
                if (OnCompleate != null) OnCompleate.Invoke("EFS File Write", efs1.Item);
            }
            else
            {
                if (OnError != null) OnError.Invoke("EFS File Write", efs1.Item);
            }
            return EFS_SetAttribute(item) && ret;
        }

        private bool EFS_FileRemove(EFSI item)
        {
            EFSInfo efs1 = new EFSInfo(item, port);
            bool ret = efs1.RemoveFile();
            if (ret)
            {
                if (OnCompleate != null) OnCompleate.Invoke("EFS File Remove", efs1.Item);
            }
            else
            {
                if (OnError != null) OnError.Invoke("EFS File Remove", efs1.Item);
            }
            return ret;
        }

        private bool EFS_SetAttribute(EFSI item)
        {
            EFSInfo efs1 = new EFSInfo(item, port);
            // Always the same three values, whatever item is passed.
            bool ret = efs1.SetFileAttribute(eEFS_ATTRIBUTES.ALL, eEFS_BUFFERING.CACHING, eEFS_CLEANUP.DELETE);
            if (ret)
            {
                if (OnCompleate != null) OnCompleate.Invoke("EFS Set Attribute", item);
            }
            else
            {
                if (OnError != null) OnError.Invoke("EFS Set Attribute", item);
            }
            return ret;
        }
        #endregion

        //#########
        //# EFS2
        //#########
        #region FS2
        private bool EFS2_FolderCreate(EFSI item)
        {
            EFS2Info efs = new EFS2Info(item, port);
            bool ret = efs.CreateDir();
            if (ret)
            {
                if (OnCompleate != null) OnCompleate.Invoke("SS Folder Create", item);
            }
            else
            {
                if (OnError != null) OnError.Invoke("SS Folder Create", item);
            }
            return ret;
        }

        private bool EFS2_FolderRead(EFSI item)
        {
            // Same clear-read-rebuild order as EFS_FolderRead.
            item.SubItem.Clear();

            EFS2Info efs = new EFS2Info(item, port);
            bool ret = efs.ReadDirectorys();

            item.IsAllreadyRead = ret;
            UpdateTV_ITEM(item);

            if (ret)
            {
                if (OnCompleate != null) OnCompleate.Invoke("SS Folder Read", item);
            }
            else
            {
                if (OnError != null) OnError.Invoke("SS Folder Read", item);
            }
            return ret;
        }

        private bool EFS2_FolderRemove(EFSI item)
        {
            EFS2Info efs = new EFS2Info(item, port);
            bool ret = efs.RemoveDir();
            // The removed item's node is rebuilt here; callers then re-read the parent, which
            // drops the node entirely.
            item.IsAllreadyRead = ret;
            UpdateTV_ITEM(item);
            if (ret)
            {
                if (OnCompleate != null) OnCompleate.Invoke("SS Folder Remove", item);
            }
            else
            {
                if (OnError != null) OnError.Invoke("SS Folder Remove", item);
            }
            return ret;
        }

        private bool EFS2_FileRead(EFSI file)
        {
            EFS2Info efs = new EFS2Info(file, port);
            bool ret = efs.ReadFile();
            file.IsAllreadyRead = ret;
            if (ret)
            {
                if (OnCompleate != null) OnCompleate.Invoke("SS File Read", file);
                return true;
            }
            else
            {
                if (OnError != null) OnError.Invoke("SS File Read", file);
                return false;
            }
        }

        private bool EFS2_FileRemove(EFSI file)
        {
            EFS2Info efs = new EFS2Info(file, port);
            bool ret = efs.Unlink();
            if (ret)
            {
                if (OnCompleate != null) OnCompleate.Invoke("SS File Remove", file);
            }
            else
            {
                if (OnError != null) OnError.Invoke("SS File Remove", file);
            }
            return ret;
        }

        private bool EFS2_FileWrite(EFSI item)
        {
            EFS2Info efs = new EFS2Info(item, port);
            // Create plus truncate makes the write replace any existing file of that path.
            bool ret = efs.WriteFile(eEFS2_OFLAG.O_WRONLY | eEFS2_OFLAG.O_CREAT | eEFS2_OFLAG.O_TRUNC);
            if (ret)
            {
                if (OnCompleate != null) OnCompleate.Invoke("SS File Write", item);
            }
            else
            {
                if (OnError != null) OnError.Invoke("SS File Write", item);
            }
            return ret;
        }

        /// <summary>
        /// Finds the item's node, replaces its children with one node per SubItem entry and sets
        /// icons and menus by entry type.
        /// </summary>
        private void UpdateTV_ITEM(EFSI item)
        {
            TreeNode parent = GetNode(item, rootNode);
            
            parent.Nodes.Clear();
            if (item.IsProtected)
            {
                // Image 3 marks a protected folder, image 1 a readable one.
                parent.ImageIndex = parent.SelectedImageIndex = 3;
            }
            else
            {
                parent.ImageIndex = parent.SelectedImageIndex = 1;
            }
            if (item.SubItem.Count == 0)
                return;
            foreach (EFSI sub_efsi in item.SubItem)
            {
                TreeNode sub_node = parent.Nodes.Add(sub_efsi.NAME);
                sub_node.Tag = sub_efsi;
                // Folders get image 0 and the folder menu, files image 2 and the file menu; links
                // get image 5 and no menu, and other types keep the tree's default image with no
                // menu.
                if (sub_efsi.ENTRY_TYPE == eEFS2_ENTRY_TYPE.DIRECTORY)
                {
                    sub_node.ImageIndex = sub_node.SelectedImageIndex = 0;
                    sub_node.ContextMenuStrip = cmsEFS_FOLDER;
                }
                else if (sub_efsi.ENTRY_TYPE == eEFS2_ENTRY_TYPE.FILE)
                {
                    sub_node.ImageIndex = sub_node.SelectedImageIndex = 2;
                    sub_node.ContextMenuStrip = cmsEFS_FILES;
                }
                else if (sub_efsi.ENTRY_TYPE == eEFS2_ENTRY_TYPE.LINK)
                {
                    sub_node.ImageIndex = sub_node.SelectedImageIndex = 5;
                }
            }
        }

        /// <summary>
        /// Depth-first search comparing Tag by reference; returns the first node tagged with the
        /// item, or null if none is.
        /// </summary>
        private TreeNode GetNode(EFSI item_to_search, TreeNode node)
        {
            if (node.Tag == item_to_search)
                return node;
            foreach (TreeNode item in node.Nodes)
            {
                if (item.Tag == item_to_search)
                    return item;
                TreeNode sub_item = GetNode(item_to_search, item);
                if (sub_item != null && sub_item.Tag == item_to_search)
                    return sub_item;
            }
            return null;
        }
        #endregion

        #endregion
        
        //##########
        //# INFO->
        //##########
        private void ShowFS_INFO(EFSI item)
        {
            // dgvFS_INFO is bound to this table through the data set, so the grid shows the new
            // rows at once.
            dtFS_INFO.Clear();

            DataRow row;

            row = dtFS_INFO.NewRow();
            // Each row fills the NAME and VALUE columns in that order.
            row.ItemArray = new object[]{"Name", item.NAME};
            dtFS_INFO.Rows.Add(row);

            row = dtFS_INFO.NewRow();
            row.ItemArray = new object[] { "Type", item.ENTRY_TYPE };
            dtFS_INFO.Rows.Add(row);
            
            // EFS_V1 and EFS_V2 show the FS_ fields, EFS2_V1 the FS2_ fields; any other type shows
            // only name and type.
            switch ((eEFS)tscbFS_TYPE.SelectedItem)
            {
                case eEFS.EFS_V2:
                case eEFS.EFS_V1:
                    row = dtFS_INFO.NewRow();
                    row.ItemArray = new object[] { "Attribute", item.FS_ATTRIBUTES.ToString()};
                    dtFS_INFO.Rows.Add(row);

                    row = dtFS_INFO.NewRow();
                    row.ItemArray = new object[] { "Create date", item.FS_CREATION_DATE };
                    dtFS_INFO.Rows.Add(row);

                    row = dtFS_INFO.NewRow();
                    row.ItemArray = new object[] { "Physic size", item.FS_PHYSICAL_SIZE };
                    dtFS_INFO.Rows.Add(row);

                    row = dtFS_INFO.NewRow();
                    row.ItemArray = new object[] { "Logical size", item.FS_LOGICAL_SIZE };
                    dtFS_INFO.Rows.Add(row);
                    break;
                case eEFS.EFS2_V1:
                    row = dtFS_INFO.NewRow();
                    row.ItemArray = new object[] { "Access time", item.FS2_ATIME };
                    dtFS_INFO.Rows.Add(row);

                    row = dtFS_INFO.NewRow();
                    row.ItemArray = new object[] { "Creat time", item.FS2_CTIME };
                    dtFS_INFO.Rows.Add(row);

                    row = dtFS_INFO.NewRow();
                    row.ItemArray = new object[] { "Mod time", item.FS2_MTIME };
                    dtFS_INFO.Rows.Add(row);

                    row = dtFS_INFO.NewRow();
                    row.ItemArray = new object[] { "Num Link", item.FS2_NLINK };
                    dtFS_INFO.Rows.Add(row);

                    row = dtFS_INFO.NewRow();
                    row.ItemArray = new object[] { "File size", item.FS2_SIZE };
                    dtFS_INFO.Rows.Add(row);

                    row = dtFS_INFO.NewRow();
                    row.ItemArray = new object[] { "File mode", item.FS2_MODE};
                    dtFS_INFO.Rows.Add(row);
                    break;
            }
        }

        private void tsbHEX_VIEWER_Click(object sender, EventArgs e)
        {
            // Only the path is stored; FileOpen uses it on the next launch.
            OpenFileDialog dOpenFile = new OpenFileDialog();
            dOpenFile.Filter = @"exe files(*.exe)|*.exe";
            // InitialDirectory is set to the viewer's folder. The catch reports a viewer path
            // that cannot be used.
            try { dOpenFile.InitialDirectory = Path.GetDirectoryName(sHexViewerPath); }
            catch { MessageBox.Show("Not exist: " + sHexViewerPath); }
            if (dOpenFile.ShowDialog() == DialogResult.OK)
            {
                sHexViewerPath = dOpenFile.FileName;
            }
        }

        private void tscbFS_TYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the root's NAME changes; EFS_V1 gets an empty name and EFS2_V1 gets "/". Any
            // other type keeps the previous name and shows a message.
            switch ((eEFS)tscbFS_TYPE.SelectedItem)
            {
                case eEFS.EFS_V1:
                    rootEFSI.NAME = string.Empty;
                    break;
                case eEFS.EFS2_V1:
                    rootEFSI.NAME = "/";
                    break;
                default:
                    MessageBox.Show("Unincluded FS type");
                    break;
            }
        }
    }
}
