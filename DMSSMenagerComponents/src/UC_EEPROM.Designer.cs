namespace DMSSMenagerComponents
{
    partial class UC_EEPROM
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_EEPROM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbSTART_ADDR = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tscbRANGE = new System.Windows.Forms.ToolStripComboBox();
            this.tsbREAD = new System.Windows.Forms.ToolStripButton();
            this.tsbWRITE_ALL = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLOAD = new System.Windows.Forms.ToolStripButton();
            this.tsbSAVE = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tscbSHOW = new System.Windows.Forms.ToolStripComboBox();
            this.tsbSHOW = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbREBUILD = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvHEX = new System.Windows.Forms.DataGridView();
            this.bsDGV = new System.Windows.Forms.BindingSource(this.components);
            this.dgvHEX_ = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslOFFSET = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslCUR_ADDR = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSPEED = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslREM_TIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmsHEX_VIEW = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHEX_)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscbSTART_ADDR,
            this.toolStripLabel2,
            this.tscbRANGE,
            this.tsbREAD,
            this.tsbWRITE_ALL,
            this.toolStripSeparator3,
            this.tsbLOAD,
            this.tsbSAVE,
            this.toolStripSeparator1,
            this.tscbSHOW,
            this.tsbSHOW,
            this.toolStripSeparator4,
            this.tsbREBUILD});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(803, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(35, 22);
            this.toolStripLabel1.Text = "Start:";
            // 
            // tscbSTART_ADDR
            // 
            this.tscbSTART_ADDR.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tscbSTART_ADDR.Items.AddRange(new object[] {
            "0000",
            "3FFF"});
            this.tscbSTART_ADDR.Name = "tscbSTART_ADDR";
            this.tscbSTART_ADDR.Size = new System.Drawing.Size(75, 25);
            this.tscbSTART_ADDR.Text = "0000";
            this.tscbSTART_ADDR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForHEX);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabel2.Text = "Range:";
            // 
            // tscbRANGE
            // 
            this.tscbRANGE.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tscbRANGE.Items.AddRange(new object[] {
            "3FFF",
            "FFFF"});
            this.tscbRANGE.Name = "tscbRANGE";
            this.tscbRANGE.Size = new System.Drawing.Size(75, 25);
            this.tscbRANGE.Text = "FFFF";
            this.tscbRANGE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForHEX);
            // 
            // tsbREAD
            // 
            this.tsbREAD.Image = ((System.Drawing.Image)(resources.GetObject("tsbREAD.Image")));
            this.tsbREAD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbREAD.Name = "tsbREAD";
            this.tsbREAD.Size = new System.Drawing.Size(52, 22);
            this.tsbREAD.Text = "Read";
            this.tsbREAD.ToolTipText = "Read selected types NVMI";
            this.tsbREAD.Click += new System.EventHandler(this.tsbREAD_Click);
            // 
            // tsbWRITE_ALL
            // 
            this.tsbWRITE_ALL.Image = ((System.Drawing.Image)(resources.GetObject("tsbWRITE_ALL.Image")));
            this.tsbWRITE_ALL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbWRITE_ALL.Name = "tsbWRITE_ALL";
            this.tsbWRITE_ALL.Size = new System.Drawing.Size(53, 22);
            this.tsbWRITE_ALL.Text = "Write";
            this.tsbWRITE_ALL.ToolTipText = "Write current list NVMI";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbLOAD
            // 
            this.tsbLOAD.Image = ((System.Drawing.Image)(resources.GetObject("tsbLOAD.Image")));
            this.tsbLOAD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLOAD.Name = "tsbLOAD";
            this.tsbLOAD.Size = new System.Drawing.Size(50, 22);
            this.tsbLOAD.Text = "Load";
            this.tsbLOAD.ToolTipText = "Load list of NVMI";
            // 
            // tsbSAVE
            // 
            this.tsbSAVE.Image = ((System.Drawing.Image)(resources.GetObject("tsbSAVE.Image")));
            this.tsbSAVE.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSAVE.Name = "tsbSAVE";
            this.tsbSAVE.Size = new System.Drawing.Size(51, 22);
            this.tsbSAVE.Text = "Save";
            this.tsbSAVE.ToolTipText = "Save list of NVMI";
            this.tsbSAVE.Click += new System.EventHandler(this.tsbSAVE_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tscbSHOW
            // 
            this.tscbSHOW.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tscbSHOW.Items.AddRange(new object[] {
            "0000",
            "3FFF"});
            this.tscbSHOW.MaxLength = 4;
            this.tscbSHOW.Name = "tscbSHOW";
            this.tscbSHOW.Size = new System.Drawing.Size(80, 25);
            this.tscbSHOW.Text = "0000";
            this.tscbSHOW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForHEX);
            // 
            // tsbSHOW
            // 
            this.tsbSHOW.Image = ((System.Drawing.Image)(resources.GetObject("tsbSHOW.Image")));
            this.tsbSHOW.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSHOW.Name = "tsbSHOW";
            this.tsbSHOW.Size = new System.Drawing.Size(53, 22);
            this.tsbSHOW.Text = "Show";
            this.tsbSHOW.Click += new System.EventHandler(this.tsbSHOW_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbREBUILD
            // 
            this.tsbREBUILD.Image = ((System.Drawing.Image)(resources.GetObject("tsbREBUILD.Image")));
            this.tsbREBUILD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbREBUILD.Name = "tsbREBUILD";
            this.tsbREBUILD.Size = new System.Drawing.Size(62, 22);
            this.tsbREBUILD.Text = "Rebuild";
            this.tsbREBUILD.Click += new System.EventHandler(this.tsbREBUILD_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvHEX);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvHEX_);
            this.splitContainer1.Size = new System.Drawing.Size(803, 354);
            this.splitContainer1.SplitterDistance = 516;
            this.splitContainer1.TabIndex = 5;
            // 
            // dgvHEX
            // 
            this.dgvHEX.AllowUserToDeleteRows = false;
            this.dgvHEX.AllowUserToResizeColumns = false;
            this.dgvHEX.AllowUserToResizeRows = false;
            this.dgvHEX.AutoGenerateColumns = false;
            this.dgvHEX.BackgroundColor = System.Drawing.Color.Black;
            this.dgvHEX.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvHEX.ColumnHeadersVisible = false;
            this.dgvHEX.DataSource = this.bsDGV;
            this.dgvHEX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHEX.Location = new System.Drawing.Point(0, 0);
            this.dgvHEX.Name = "dgvHEX";
            this.dgvHEX.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHEX.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvHEX.RowHeadersWidth = 100;
            this.dgvHEX.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Lime;
            this.dgvHEX.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvHEX.RowTemplate.Height = 17;
            this.dgvHEX.Size = new System.Drawing.Size(516, 354);
            this.dgvHEX.TabIndex = 0;
            this.dgvHEX.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHEX_CellValueChanged);
            this.dgvHEX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvHEX_KeyDown);
            this.dgvHEX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForHEX);
            // 
            // dgvHEX_
            // 
            this.dgvHEX_.AllowUserToDeleteRows = false;
            this.dgvHEX_.AllowUserToResizeColumns = false;
            this.dgvHEX_.AllowUserToResizeRows = false;
            this.dgvHEX_.AutoGenerateColumns = false;
            this.dgvHEX_.BackgroundColor = System.Drawing.Color.Black;
            this.dgvHEX_.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvHEX_.ColumnHeadersVisible = false;
            this.dgvHEX_.ContextMenuStrip = this.cmsHEX_VIEW;
            this.dgvHEX_.DataSource = this.bsDGV;
            this.dgvHEX_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHEX_.Location = new System.Drawing.Point(0, 0);
            this.dgvHEX_.Name = "dgvHEX_";
            this.dgvHEX_.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHEX_.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvHEX_.RowHeadersVisible = false;
            this.dgvHEX_.RowHeadersWidth = 100;
            this.dgvHEX_.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Lime;
            this.dgvHEX_.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvHEX_.RowTemplate.Height = 17;
            this.dgvHEX_.Size = new System.Drawing.Size(283, 354);
            this.dgvHEX_.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsslOFFSET,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel2,
            this.tsslCUR_ADDR,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel3,
            this.tsslSPEED,
            this.toolStripStatusLabel9,
            this.toolStripStatusLabel7,
            this.toolStripStatusLabel4,
            this.tsslREM_TIME,
            this.toolStripStatusLabel8});
            this.statusStrip1.Location = new System.Drawing.Point(0, 357);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(803, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(42, 17);
            this.toolStripStatusLabel1.Text = "Offset:";
            // 
            // tsslOFFSET
            // 
            this.tsslOFFSET.Name = "tsslOFFSET";
            this.tsslOFFSET.Size = new System.Drawing.Size(31, 17);
            this.tsslOFFSET.Text = "0000";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel5.Text = "|";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(89, 17);
            this.toolStripStatusLabel2.Text = "Current address:";
            // 
            // tsslCUR_ADDR
            // 
            this.tsslCUR_ADDR.Name = "tsslCUR_ADDR";
            this.tsslCUR_ADDR.Size = new System.Drawing.Size(31, 17);
            this.tsslCUR_ADDR.Text = "0000";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel6.Text = "|";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(41, 17);
            this.toolStripStatusLabel3.Text = "Speed:";
            // 
            // tsslSPEED
            // 
            this.tsslSPEED.Name = "tsslSPEED";
            this.tsslSPEED.Size = new System.Drawing.Size(13, 17);
            this.tsslSPEED.Text = "0";
            // 
            // toolStripStatusLabel9
            // 
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            this.toolStripStatusLabel9.Size = new System.Drawing.Size(49, 17);
            this.toolStripStatusLabel9.Text = "byte/sec";
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel7.Text = "|";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(81, 17);
            this.toolStripStatusLabel4.Text = "Remaning time:";
            // 
            // tsslREM_TIME
            // 
            this.tsslREM_TIME.Name = "tsslREM_TIME";
            this.tsslREM_TIME.Size = new System.Drawing.Size(13, 17);
            this.tsslREM_TIME.Text = "0";
            // 
            // toolStripStatusLabel8
            // 
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            this.toolStripStatusLabel8.Size = new System.Drawing.Size(23, 17);
            this.toolStripStatusLabel8.Text = "min";
            // 
            // cmsHEX_VIEW
            // 
            this.cmsHEX_VIEW.Name = "cmsHEX_VIEW";
            this.cmsHEX_VIEW.Size = new System.Drawing.Size(61, 4);
            this.cmsHEX_VIEW.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsHEX_VIEW_ItemClicked);
            // 
            // UC_EEPROM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "UC_EEPROM";
            this.Size = new System.Drawing.Size(803, 379);
            this.Load += new System.EventHandler(this.UC_EEPROM_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHEX_)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tscbSTART_ADDR;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tscbRANGE;
        private System.Windows.Forms.ToolStripButton tsbREAD;
        private System.Windows.Forms.ToolStripButton tsbWRITE_ALL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbSAVE;
        private System.Windows.Forms.ToolStripButton tsbLOAD;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox tscbSHOW;
        private System.Windows.Forms.ToolStripButton tsbSHOW;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgvHEX;
        private System.Windows.Forms.DataGridView dgvHEX_;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsslOFFSET;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel tsslCUR_ADDR;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel tsslSPEED;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel9;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel tsslREM_TIME;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel8;
        private System.Windows.Forms.BindingSource bsDGV;
        private System.Windows.Forms.ToolStripButton tsbREBUILD;
        private System.Windows.Forms.ContextMenuStrip cmsHEX_VIEW;
    }
}
