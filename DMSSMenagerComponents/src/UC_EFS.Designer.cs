namespace DMSSMenagerComponents
{
    partial class UC_EFS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_EFS));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tvEFSI = new System.Windows.Forms.TreeView();
            this.ilEFSI = new System.Windows.Forms.ImageList(this.components);
            this.tvPC = new System.Windows.Forms.TreeView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.dgvHELLO = new System.Windows.Forms.DataGridView();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.dgvFS_INFO = new System.Windows.Forms.DataGridView();
            this.nAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vALUEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSet = new System.Data.DataSet();
            this.dtFS_INFO = new System.Data.DataTable();
            this.dcEFSIINFO_NAME = new System.Data.DataColumn();
            this.dcEFSIINFO_VALUE = new System.Data.DataColumn();
            this.dtINFO = new System.Data.DataTable();
            this.dcINFO_TIME = new System.Data.DataColumn();
            this.dcINFO_MESSAGE = new System.Data.DataColumn();
            this.dtQUERY = new System.Data.DataTable();
            this.dcQUERY_NAME = new System.Data.DataColumn();
            this.dcQUERY_VALUE = new System.Data.DataColumn();
            this.dtHELLO = new System.Data.DataTable();
            this.dcHELLO_NAME = new System.Data.DataColumn();
            this.dcHELLO_VALUE = new System.Data.DataColumn();
            this.dgvQUERY = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbFS_TYPE = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tsbHEX_VIEWER = new System.Windows.Forms.ToolStripButton();
            this.tsbPC_FOLDER = new System.Windows.Forms.ToolStripButton();
            this.cmsEFS_FILES = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiFILE_READ = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFILE_SAVE = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFILE_DELETE = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFILE_ATTRIBUTE = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbFILE_SETATTRIBUTE = new System.Windows.Forms.ToolStripComboBox();
            this.cmsEFS_FOLDER = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiREAD_FOLDER = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFOLDER_CREAT = new System.Windows.Forms.ToolStripMenuItem();
            this.tstbFOLDER_CREAT_NAME = new System.Windows.Forms.ToolStripTextBox();
            this.tsmiFOLDER_REMOVE = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFOLDER_ADD_FILE = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFOLDER_SAVE = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHELLO)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFS_INFO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFS_INFO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtINFO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtQUERY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHELLO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQUERY)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.cmsEFS_FILES.SuspendLayout();
            this.cmsEFS_FOLDER.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 28);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(867, 315);
            this.splitContainer1.SplitterDistance = 500;
            this.splitContainer1.TabIndex = 7;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.tvEFSI);
            this.splitContainer2.Panel2.Controls.Add(this.tvPC);
            this.splitContainer2.Size = new System.Drawing.Size(500, 315);
            this.splitContainer2.SplitterDistance = 239;
            this.splitContainer2.TabIndex = 1;
            // 
            // tvEFSI
            // 
            this.tvEFSI.AllowDrop = true;
            this.tvEFSI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvEFSI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvEFSI.HideSelection = false;
            this.tvEFSI.HotTracking = true;
            this.tvEFSI.ImageIndex = 0;
            this.tvEFSI.ImageList = this.ilEFSI;
            this.tvEFSI.Location = new System.Drawing.Point(0, 0);
            this.tvEFSI.Name = "tvEFSI";
            this.tvEFSI.PathSeparator = "/";
            this.tvEFSI.SelectedImageIndex = 0;
            this.tvEFSI.Size = new System.Drawing.Size(239, 315);
            this.tvEFSI.TabIndex = 0;
            this.tvEFSI.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvEFSI_NodeMouseDoubleClick);
            this.tvEFSI.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvEFSI_DragDrop);
            this.tvEFSI.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvEFSI_AfterSelect);
            this.tvEFSI.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvEFSI_NodeMouseClick);
            this.tvEFSI.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvEFSI_ItemDrag);
            this.tvEFSI.DragOver += new System.Windows.Forms.DragEventHandler(this.tvEFSI_DragOver);
            // 
            // ilEFSI
            // 
            this.ilEFSI.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilEFSI.ImageStream")));
            this.ilEFSI.TransparentColor = System.Drawing.Color.Transparent;
            this.ilEFSI.Images.SetKeyName(0, "questionshield.png");
            this.ilEFSI.Images.SetKeyName(1, "goodshield.png");
            this.ilEFSI.Images.SetKeyName(2, "settingsfile_256x256.png");
            this.ilEFSI.Images.SetKeyName(3, "warningshield.png");
            this.ilEFSI.Images.SetKeyName(4, "errorshield.png");
            // 
            // tvPC
            // 
            this.tvPC.AllowDrop = true;
            this.tvPC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvPC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvPC.HideSelection = false;
            this.tvPC.HotTracking = true;
            this.tvPC.ImageIndex = 0;
            this.tvPC.ImageList = this.ilEFSI;
            this.tvPC.Location = new System.Drawing.Point(0, 0);
            this.tvPC.Name = "tvPC";
            this.tvPC.PathSeparator = "/";
            this.tvPC.SelectedImageIndex = 0;
            this.tvPC.Size = new System.Drawing.Size(257, 315);
            this.tvPC.TabIndex = 1;
            this.tvPC.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvPC_DragDrop);
            this.tvPC.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPC_AfterSelect);
            this.tvPC.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvPC_ItemDrag);
            this.tvPC.DragOver += new System.Windows.Forms.DragEventHandler(this.tvPC_DragOver);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.dgvHELLO);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(363, 315);
            this.splitContainer3.SplitterDistance = 183;
            this.splitContainer3.TabIndex = 1;
            // 
            // dgvHELLO
            // 
            this.dgvHELLO.AllowUserToAddRows = false;
            this.dgvHELLO.AllowUserToDeleteRows = false;
            this.dgvHELLO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHELLO.ColumnHeadersVisible = false;
            this.dgvHELLO.DataMember = "HELLO";
            this.dgvHELLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHELLO.Location = new System.Drawing.Point(0, 0);
            this.dgvHELLO.Name = "dgvHELLO";
            this.dgvHELLO.RowHeadersVisible = false;
            this.dgvHELLO.RowTemplate.Height = 17;
            this.dgvHELLO.Size = new System.Drawing.Size(183, 315);
            this.dgvHELLO.TabIndex = 2;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.dgvFS_INFO);
            this.splitContainer4.Panel2.Controls.Add(this.dgvQUERY);
            this.splitContainer4.Size = new System.Drawing.Size(176, 315);
            this.splitContainer4.SplitterDistance = 136;
            this.splitContainer4.TabIndex = 0;
            // 
            // dgvFS_INFO
            // 
            this.dgvFS_INFO.AllowUserToAddRows = false;
            this.dgvFS_INFO.AllowUserToDeleteRows = false;
            this.dgvFS_INFO.AutoGenerateColumns = false;
            this.dgvFS_INFO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFS_INFO.ColumnHeadersVisible = false;
            this.dgvFS_INFO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nAMEDataGridViewTextBoxColumn,
            this.vALUEDataGridViewTextBoxColumn});
            this.dgvFS_INFO.DataMember = "FS INFO";
            this.dgvFS_INFO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFS_INFO.Location = new System.Drawing.Point(0, 0);
            this.dgvFS_INFO.Name = "dgvFS_INFO";
            this.dgvFS_INFO.RowHeadersVisible = false;
            this.dgvFS_INFO.RowTemplate.Height = 17;
            this.dgvFS_INFO.Size = new System.Drawing.Size(176, 136);
            this.dgvFS_INFO.TabIndex = 1;
            // 
            // nAMEDataGridViewTextBoxColumn
            // 
            this.nAMEDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nAMEDataGridViewTextBoxColumn.DataPropertyName = "NAME";
            this.nAMEDataGridViewTextBoxColumn.HeaderText = "NAME";
            this.nAMEDataGridViewTextBoxColumn.Name = "nAMEDataGridViewTextBoxColumn";
            this.nAMEDataGridViewTextBoxColumn.Width = 5;
            // 
            // vALUEDataGridViewTextBoxColumn
            // 
            this.vALUEDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.vALUEDataGridViewTextBoxColumn.DataPropertyName = "VALUE";
            this.vALUEDataGridViewTextBoxColumn.HeaderText = "VALUE";
            this.vALUEDataGridViewTextBoxColumn.Name = "vALUEDataGridViewTextBoxColumn";
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dtFS_INFO,
            this.dtINFO,
            this.dtQUERY,
            this.dtHELLO});
            // 
            // dtFS_INFO
            // 
            this.dtFS_INFO.Columns.AddRange(new System.Data.DataColumn[] {
            this.dcEFSIINFO_NAME,
            this.dcEFSIINFO_VALUE});
            this.dtFS_INFO.TableName = "FS INFO";
            // 
            // dcEFSIINFO_NAME
            // 
            this.dcEFSIINFO_NAME.ColumnName = "NAME";
            // 
            // dcEFSIINFO_VALUE
            // 
            this.dcEFSIINFO_VALUE.ColumnName = "VALUE";
            // 
            // dtINFO
            // 
            this.dtINFO.Columns.AddRange(new System.Data.DataColumn[] {
            this.dcINFO_TIME,
            this.dcINFO_MESSAGE});
            this.dtINFO.TableName = "INFO";
            // 
            // dcINFO_TIME
            // 
            this.dcINFO_TIME.ColumnName = "TIME";
            // 
            // dcINFO_MESSAGE
            // 
            this.dcINFO_MESSAGE.ColumnName = "MESSAGE";
            // 
            // dtQUERY
            // 
            this.dtQUERY.Columns.AddRange(new System.Data.DataColumn[] {
            this.dcQUERY_NAME,
            this.dcQUERY_VALUE});
            this.dtQUERY.TableName = "QUERY";
            // 
            // dcQUERY_NAME
            // 
            this.dcQUERY_NAME.ColumnName = "NAME";
            // 
            // dcQUERY_VALUE
            // 
            this.dcQUERY_VALUE.ColumnName = "VALUE";
            // 
            // dtHELLO
            // 
            this.dtHELLO.Columns.AddRange(new System.Data.DataColumn[] {
            this.dcHELLO_NAME,
            this.dcHELLO_VALUE});
            this.dtHELLO.TableName = "HELLO";
            // 
            // dcHELLO_NAME
            // 
            this.dcHELLO_NAME.ColumnName = "NAME";
            // 
            // dcHELLO_VALUE
            // 
            this.dcHELLO_VALUE.ColumnName = "VALUE";
            // 
            // dgvQUERY
            // 
            this.dgvQUERY.AllowUserToAddRows = false;
            this.dgvQUERY.AllowUserToDeleteRows = false;
            this.dgvQUERY.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQUERY.ColumnHeadersVisible = false;
            this.dgvQUERY.DataMember = "QUERY";
            this.dgvQUERY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQUERY.Location = new System.Drawing.Point(0, 0);
            this.dgvQUERY.Name = "dgvQUERY";
            this.dgvQUERY.RowHeadersVisible = false;
            this.dgvQUERY.RowTemplate.Height = 17;
            this.dgvQUERY.Size = new System.Drawing.Size(176, 175);
            this.dgvQUERY.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscbFS_TYPE,
            this.toolStripSeparator3,
            this.toolStripLabel3,
            this.tsbHEX_VIEWER,
            this.tsbPC_FOLDER});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(870, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(23, 22);
            this.toolStripLabel1.Text = "FS:";
            // 
            // tscbFS_TYPE
            // 
            this.tscbFS_TYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbFS_TYPE.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tscbFS_TYPE.Name = "tscbFS_TYPE";
            this.tscbFS_TYPE.Size = new System.Drawing.Size(75, 25);
            this.tscbFS_TYPE.SelectedIndexChanged += new System.EventHandler(this.tscbFS_TYPE_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(65, 22);
            this.toolStripLabel3.Text = "Hex viewer:";
            // 
            // tsbHEX_VIEWER
            // 
            this.tsbHEX_VIEWER.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHEX_VIEWER.Image = ((System.Drawing.Image)(resources.GetObject("tsbHEX_VIEWER.Image")));
            this.tsbHEX_VIEWER.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHEX_VIEWER.Name = "tsbHEX_VIEWER";
            this.tsbHEX_VIEWER.Size = new System.Drawing.Size(23, 22);
            this.tsbHEX_VIEWER.Click += new System.EventHandler(this.tsbHEX_VIEWER_Click);
            // 
            // tsbPC_FOLDER
            // 
            this.tsbPC_FOLDER.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPC_FOLDER.Image = ((System.Drawing.Image)(resources.GetObject("tsbPC_FOLDER.Image")));
            this.tsbPC_FOLDER.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPC_FOLDER.Name = "tsbPC_FOLDER";
            this.tsbPC_FOLDER.Size = new System.Drawing.Size(23, 22);
            this.tsbPC_FOLDER.Text = "Select root PC folder";
            this.tsbPC_FOLDER.Click += new System.EventHandler(this.tsbPC_FOLDER_Click);
            // 
            // cmsEFS_FILES
            // 
            this.cmsEFS_FILES.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFILE_READ,
            this.tsmiFILE_SAVE,
            this.tsmiFILE_DELETE,
            this.tsmiFILE_ATTRIBUTE});
            this.cmsEFS_FILES.Name = "cmsFILES";
            this.cmsEFS_FILES.ShowImageMargin = false;
            this.cmsEFS_FILES.Size = new System.Drawing.Size(117, 92);
            // 
            // tsmiFILE_READ
            // 
            this.tsmiFILE_READ.Name = "tsmiFILE_READ";
            this.tsmiFILE_READ.Size = new System.Drawing.Size(116, 22);
            this.tsmiFILE_READ.Text = "Read";
            this.tsmiFILE_READ.ToolTipText = "Read file";
            this.tsmiFILE_READ.Click += new System.EventHandler(this.tsmiFILE_READ_Click);
            // 
            // tsmiFILE_SAVE
            // 
            this.tsmiFILE_SAVE.Name = "tsmiFILE_SAVE";
            this.tsmiFILE_SAVE.Size = new System.Drawing.Size(116, 22);
            this.tsmiFILE_SAVE.Text = "Save...";
            this.tsmiFILE_SAVE.ToolTipText = "Save file to PC";
            this.tsmiFILE_SAVE.Click += new System.EventHandler(this.tsmiFILE_SAVE_Click);
            // 
            // tsmiFILE_DELETE
            // 
            this.tsmiFILE_DELETE.Name = "tsmiFILE_DELETE";
            this.tsmiFILE_DELETE.Size = new System.Drawing.Size(116, 22);
            this.tsmiFILE_DELETE.Text = "Remove";
            this.tsmiFILE_DELETE.ToolTipText = "Delete file";
            this.tsmiFILE_DELETE.Click += new System.EventHandler(this.tsmiFILE_DELETE_Click);
            // 
            // tsmiFILE_ATTRIBUTE
            // 
            this.tsmiFILE_ATTRIBUTE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbFILE_SETATTRIBUTE});
            this.tsmiFILE_ATTRIBUTE.Name = "tsmiFILE_ATTRIBUTE";
            this.tsmiFILE_ATTRIBUTE.Size = new System.Drawing.Size(116, 22);
            this.tsmiFILE_ATTRIBUTE.Text = "Set Attributes";
            this.tsmiFILE_ATTRIBUTE.ToolTipText = "Set file attribute";
            this.tsmiFILE_ATTRIBUTE.Click += new System.EventHandler(this.tsmiFILE_ATTRIBUTE_Click);
            // 
            // tscbFILE_SETATTRIBUTE
            // 
            this.tscbFILE_SETATTRIBUTE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbFILE_SETATTRIBUTE.Name = "tscbFILE_SETATTRIBUTE";
            this.tscbFILE_SETATTRIBUTE.Size = new System.Drawing.Size(121, 21);
            // 
            // cmsEFS_FOLDER
            // 
            this.cmsEFS_FOLDER.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiREAD_FOLDER,
            this.tsmiFOLDER_CREAT,
            this.tsmiFOLDER_REMOVE,
            this.tsmiFOLDER_ADD_FILE,
            this.tsmiFOLDER_SAVE});
            this.cmsEFS_FOLDER.Name = "cmsFOLDER";
            this.cmsEFS_FOLDER.ShowImageMargin = false;
            this.cmsEFS_FOLDER.Size = new System.Drawing.Size(100, 114);
            // 
            // tsmiREAD_FOLDER
            // 
            this.tsmiREAD_FOLDER.Name = "tsmiREAD_FOLDER";
            this.tsmiREAD_FOLDER.Size = new System.Drawing.Size(127, 22);
            this.tsmiREAD_FOLDER.Text = "Read";
            this.tsmiREAD_FOLDER.ToolTipText = "Read folder";
            this.tsmiREAD_FOLDER.Click += new System.EventHandler(this.tsmiFOLDER_READ_Click);
            // 
            // tsmiFOLDER_CREAT
            // 
            this.tsmiFOLDER_CREAT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstbFOLDER_CREAT_NAME});
            this.tsmiFOLDER_CREAT.Name = "tsmiFOLDER_CREAT";
            this.tsmiFOLDER_CREAT.Size = new System.Drawing.Size(127, 22);
            this.tsmiFOLDER_CREAT.Text = "Create";
            this.tsmiFOLDER_CREAT.ToolTipText = "Create new folder";
            this.tsmiFOLDER_CREAT.Click += new System.EventHandler(this.tsmiFOLDER_CREAT_Click);
            // 
            // tstbFOLDER_CREAT_NAME
            // 
            this.tstbFOLDER_CREAT_NAME.Name = "tstbFOLDER_CREAT_NAME";
            this.tstbFOLDER_CREAT_NAME.Size = new System.Drawing.Size(100, 21);
            this.tstbFOLDER_CREAT_NAME.Text = "new_dir_name";
            this.tstbFOLDER_CREAT_NAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tstbFOLDER_CREAT_NAME_KeyPress);
            // 
            // tsmiFOLDER_REMOVE
            // 
            this.tsmiFOLDER_REMOVE.Name = "tsmiFOLDER_REMOVE";
            this.tsmiFOLDER_REMOVE.Size = new System.Drawing.Size(127, 22);
            this.tsmiFOLDER_REMOVE.Text = "Remove";
            this.tsmiFOLDER_REMOVE.ToolTipText = "Remove folder";
            this.tsmiFOLDER_REMOVE.Click += new System.EventHandler(this.tsmiFOLDER_REMOVE_Click);
            // 
            // tsmiFOLDER_ADD_FILE
            // 
            this.tsmiFOLDER_ADD_FILE.Name = "tsmiFOLDER_ADD_FILE";
            this.tsmiFOLDER_ADD_FILE.Size = new System.Drawing.Size(127, 22);
            this.tsmiFOLDER_ADD_FILE.Text = "Add file...";
            this.tsmiFOLDER_ADD_FILE.ToolTipText = "Add new file into folder";
            this.tsmiFOLDER_ADD_FILE.Click += new System.EventHandler(this.tsmiFOLDER_ADD_FILE_Click);
            // 
            // tsmiFOLDER_SAVE
            // 
            this.tsmiFOLDER_SAVE.Name = "tsmiFOLDER_SAVE";
            this.tsmiFOLDER_SAVE.Size = new System.Drawing.Size(127, 22);
            this.tsmiFOLDER_SAVE.Text = "Save as...";
            this.tsmiFOLDER_SAVE.ToolTipText = "Save folder to PC";
            this.tsmiFOLDER_SAVE.Click += new System.EventHandler(this.tsmiFOLDER_SAVE_Click);
            // 
            // UC_EFS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Name = "UC_EFS";
            this.Size = new System.Drawing.Size(870, 343);
            this.Load += new System.EventHandler(this.UC_EFS_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHELLO)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFS_INFO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFS_INFO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtINFO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtQUERY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHELLO)).EndInit();
            // Bound once the data set holds the "FS INFO" table: Mono binds on assignment.
            this.dgvFS_INFO.DataSource = this.dataSet;
            ((System.ComponentModel.ISupportInitialize)(this.dgvQUERY)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmsEFS_FILES.ResumeLayout(false);
            this.cmsEFS_FOLDER.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvEFSI;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.DataGridView dgvQUERY;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tscbFS_TYPE;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton tsbHEX_VIEWER;
        private System.Windows.Forms.ContextMenuStrip cmsEFS_FILES;
        private System.Windows.Forms.ToolStripMenuItem tsmiFILE_READ;
        private System.Windows.Forms.ToolStripMenuItem tsmiFILE_SAVE;
        private System.Windows.Forms.ToolStripMenuItem tsmiFILE_DELETE;
        private System.Windows.Forms.ToolStripMenuItem tsmiFILE_ATTRIBUTE;
        private System.Windows.Forms.ToolStripComboBox tscbFILE_SETATTRIBUTE;
        private System.Windows.Forms.ContextMenuStrip cmsEFS_FOLDER;
        private System.Windows.Forms.ToolStripMenuItem tsmiREAD_FOLDER;
        private System.Windows.Forms.ToolStripMenuItem tsmiFOLDER_CREAT;
        private System.Windows.Forms.ToolStripTextBox tstbFOLDER_CREAT_NAME;
        private System.Windows.Forms.ToolStripMenuItem tsmiFOLDER_REMOVE;
        private System.Windows.Forms.ToolStripMenuItem tsmiFOLDER_ADD_FILE;
        private System.Windows.Forms.ToolStripMenuItem tsmiFOLDER_SAVE;
        private System.Windows.Forms.ImageList ilEFSI;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable dtFS_INFO;
        private System.Data.DataColumn dcEFSIINFO_NAME;
        private System.Data.DataColumn dcEFSIINFO_VALUE;
        private System.Data.DataTable dtINFO;
        private System.Data.DataColumn dcINFO_TIME;
        private System.Data.DataColumn dcINFO_MESSAGE;
        private System.Data.DataTable dtQUERY;
        private System.Data.DataColumn dcQUERY_NAME;
        private System.Data.DataColumn dcQUERY_VALUE;
        private System.Data.DataTable dtHELLO;
        private System.Data.DataColumn dcHELLO_NAME;
        private System.Data.DataColumn dcHELLO_VALUE;
        private System.Windows.Forms.DataGridView dgvFS_INFO;
        private System.Windows.Forms.DataGridViewTextBoxColumn nAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vALUEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridView dgvHELLO;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView tvPC;
        private System.Windows.Forms.ToolStripButton tsbPC_FOLDER;
    }
}
