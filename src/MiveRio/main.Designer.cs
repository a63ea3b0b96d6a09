namespace MiveRio
{
    partial class main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.NotifyIcon nfi_action;
        private System.Windows.Forms.Timer tmr_popup;
        private System.Windows.Forms.Timer tmr_close;
        private System.Windows.Forms.Timer tmr_blink;
        private System.Windows.Forms.Timer tmr_leave;
        private System.Windows.Forms.ContextMenuStrip cms_menu;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cms_copytext;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.DataGridView dgv_clipboard;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_clipboard;
        private System.Windows.Forms.TabControl tbc_clipboards;
        private System.Windows.Forms.TabPage tbp_temporary;
        private System.Windows.Forms.TabPage tbp_permanent;
        private System.Windows.Forms.DataGridView dgv_permanent;
        private System.Windows.Forms.PictureBox pbx_logo;
        private System.Windows.Forms.ToolStripMenuItem moveToPermanentPaneToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cms_copytext_p;
        private System.Windows.Forms.ToolStripMenuItem removeSelectedPerm;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_permanent;
        private DMSoft.SkinCrafter skinCrafter1;
        
        public string st_curr_dir;
        public System.Threading.Mutex mt_mutex;
        public bool bl_disable_form1;
        public bool bl_close;
        public bool bl_cms_menu;
        private System.Drawing.Icon ic_normal;
        private System.Drawing.Icon ic_blink;
        private System.Drawing.Point pt_iconpos; 
        public bool bl_onlyone = true;
        
        public control _control;
        public control _controlorg;
        public control _controledit;
        public clipboard _clipboard;
        public clipboardline _clipboardline;

        public System.Windows.Forms.ListBox lbx_new_first_temp = new System.Windows.Forms.ListBox();
        public System.Windows.Forms.ListBox lbx_new_first_perm = new System.Windows.Forms.ListBox();

        private string st_copytext_t = "";
        private string st_copytext_p = "";
        public int in_total_number = 0;
        private int in_size_width = 333;
        private int in_size_height = 516;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.nfi_action = new System.Windows.Forms.NotifyIcon(this.components);
            this.cms_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmr_popup = new System.Windows.Forms.Timer(this.components);
            this.tmr_close = new System.Windows.Forms.Timer(this.components);
            this.tmr_blink = new System.Windows.Forms.Timer(this.components);
            this.tmr_leave = new System.Windows.Forms.Timer(this.components);
            this.cms_copytext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToPermanentPaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgv_clipboard = new System.Windows.Forms.DataGridView();
            this.col_clipboard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbc_clipboards = new System.Windows.Forms.TabControl();
            this.tbp_temporary = new System.Windows.Forms.TabPage();
            this.tbp_permanent = new System.Windows.Forms.TabPage();
            this.dgv_permanent = new System.Windows.Forms.DataGridView();
            this.col_permanent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms_copytext_p = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeSelectedPerm = new System.Windows.Forms.ToolStripMenuItem();
            this.pbx_logo = new System.Windows.Forms.PictureBox();
            this.skinCrafter1 = new DMSoft.SkinCrafter();
            this.cms_menu.SuspendLayout();
            this.cms_copytext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_clipboard)).BeginInit();
            this.tbc_clipboards.SuspendLayout();
            this.tbp_temporary.SuspendLayout();
            this.tbp_permanent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_permanent)).BeginInit();
            this.cms_copytext_p.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // nfi_action
            // 
            this.nfi_action.ContextMenuStrip = this.cms_menu;
            this.nfi_action.Icon = ((System.Drawing.Icon)(resources.GetObject("nfi_action.Icon")));
            this.nfi_action.Visible = true;
            this.nfi_action.MouseMove += new System.Windows.Forms.MouseEventHandler(this.nfi_action_MouseMove);
            this.nfi_action.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nfi_action_Click);
            // 
            // cms_menu
            // 
            this.cms_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.saveAllToolStripMenuItem,
            this.clearAllToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.cms_menu.Name = "cms_menu";
            this.cms_menu.Size = new System.Drawing.Size(189, 92);
            this.cms_menu.Opened += new System.EventHandler(this.cms_menu_Opened);
            this.cms_menu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cms_menu_Closed);
            this.cms_menu.Opening += new System.ComponentModel.CancelEventHandler(this.cms_menu_Opening);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settingsToolStripMenuItem.Image")));
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // saveAllToolStripMenuItem
            // 
            this.saveAllToolStripMenuItem.Enabled = false;
            this.saveAllToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAllToolStripMenuItem.Image")));
            this.saveAllToolStripMenuItem.Name = "saveAllToolStripMenuItem";
            this.saveAllToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.saveAllToolStripMenuItem.Text = "Save all";
            this.saveAllToolStripMenuItem.Click += new System.EventHandler(this.saveAllToolStripMenuItem_Click);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Enabled = false;
            this.clearAllToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("clearAllToolStripMenuItem.Image")));
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.clearAllToolStripMenuItem.Text = "Clear temporary pane";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // tmr_popup
            // 
            this.tmr_popup.Interval = 1000;
            this.tmr_popup.Tick += new System.EventHandler(this.tmr_popup_Tick);
            // 
            // tmr_close
            // 
            this.tmr_close.Interval = 2000;
            this.tmr_close.Tick += new System.EventHandler(this.tmr_close_Tick);
            // 
            // tmr_blink
            // 
            this.tmr_blink.Interval = 200;
            this.tmr_blink.Tick += new System.EventHandler(this.tmr_blink_Tick);
            // 
            // tmr_leave
            // 
            this.tmr_leave.Interval = 200;
            this.tmr_leave.Tick += new System.EventHandler(this.tmr_leave_Tick);
            // 
            // cms_copytext
            // 
            this.cms_copytext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem,
            this.moveToPermanentPaneToolStripMenuItem});
            this.cms_copytext.Name = "cms_copytext";
            this.cms_copytext.Size = new System.Drawing.Size(209, 48);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeToolStripMenuItem.Image")));
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.removeToolStripMenuItem.Text = "Remove selected";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // moveToPermanentPaneToolStripMenuItem
            // 
            this.moveToPermanentPaneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("moveToPermanentPaneToolStripMenuItem.Image")));
            this.moveToPermanentPaneToolStripMenuItem.Name = "moveToPermanentPaneToolStripMenuItem";
            this.moveToPermanentPaneToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.moveToPermanentPaneToolStripMenuItem.Text = "Move to permanent pane";
            this.moveToPermanentPaneToolStripMenuItem.Click += new System.EventHandler(this.moveToPermanentPaneToolStripMenuItem_Click);
            // 
            // dgv_clipboard
            // 
            this.dgv_clipboard.AllowUserToAddRows = false;
            this.dgv_clipboard.AllowUserToDeleteRows = false;
            this.dgv_clipboard.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_clipboard.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_clipboard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_clipboard.ColumnHeadersVisible = false;
            this.dgv_clipboard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_clipboard});
            this.dgv_clipboard.ContextMenuStrip = this.cms_copytext;
            this.dgv_clipboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_clipboard.Location = new System.Drawing.Point(3, 3);
            this.dgv_clipboard.Name = "dgv_clipboard";
            this.dgv_clipboard.ReadOnly = true;
            this.dgv_clipboard.RowHeadersVisible = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_clipboard.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_clipboard.Size = new System.Drawing.Size(300, 412);
            this.dgv_clipboard.TabIndex = 2;
            this.dgv_clipboard.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.clipboard_CellMouseDown);
            this.dgv_clipboard.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.clipboard_CellClick);
            this.dgv_clipboard.SelectionChanged += new System.EventHandler(this.clipboard_SelectionChanged);
            this.dgv_clipboard.MouseEnter += new System.EventHandler(this.clipboard_MouseEnter);
            // 
            // col_clipboard
            // 
            this.col_clipboard.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_clipboard.HeaderText = "";
            this.col_clipboard.Name = "col_clipboard";
            this.col_clipboard.ReadOnly = true;
            this.col_clipboard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // tbc_clipboards
            // 
            this.tbc_clipboards.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbc_clipboards.Controls.Add(this.tbp_temporary);
            this.tbc_clipboards.Controls.Add(this.tbp_permanent);
            this.tbc_clipboards.Location = new System.Drawing.Point(0, 38);
            this.tbc_clipboards.Name = "tbc_clipboards";
            this.tbc_clipboards.SelectedIndex = 0;
            this.tbc_clipboards.ShowToolTips = true;
            this.tbc_clipboards.Size = new System.Drawing.Size(314, 444);
            this.tbc_clipboards.TabIndex = 3;
            this.tbc_clipboards.MouseEnter += new System.EventHandler(this.clipboard_MouseEnter);
            // 
            // tbp_temporary
            // 
            this.tbp_temporary.Controls.Add(this.dgv_clipboard);
            this.tbp_temporary.Location = new System.Drawing.Point(4, 22);
            this.tbp_temporary.Name = "tbp_temporary";
            this.tbp_temporary.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_temporary.Size = new System.Drawing.Size(306, 418);
            this.tbp_temporary.TabIndex = 0;
            this.tbp_temporary.Text = "Temporary";
            this.tbp_temporary.UseVisualStyleBackColor = true;
            // 
            // tbp_permanent
            // 
            this.tbp_permanent.Controls.Add(this.dgv_permanent);
            this.tbp_permanent.Location = new System.Drawing.Point(4, 22);
            this.tbp_permanent.Name = "tbp_permanent";
            this.tbp_permanent.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_permanent.Size = new System.Drawing.Size(306, 418);
            this.tbp_permanent.TabIndex = 1;
            this.tbp_permanent.Text = "Permanent";
            this.tbp_permanent.UseVisualStyleBackColor = true;
            // 
            // dgv_permanent
            // 
            this.dgv_permanent.AllowUserToAddRows = false;
            this.dgv_permanent.AllowUserToDeleteRows = false;
            this.dgv_permanent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_permanent.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_permanent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_permanent.ColumnHeadersVisible = false;
            this.dgv_permanent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_permanent});
            this.dgv_permanent.ContextMenuStrip = this.cms_copytext_p;
            this.dgv_permanent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_permanent.Location = new System.Drawing.Point(3, 3);
            this.dgv_permanent.Name = "dgv_permanent";
            this.dgv_permanent.ReadOnly = true;
            this.dgv_permanent.RowHeadersVisible = false;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_permanent.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_permanent.Size = new System.Drawing.Size(300, 412);
            this.dgv_permanent.TabIndex = 3;
            this.dgv_permanent.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.clipboard_CellMouseDown);
            this.dgv_permanent.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.clipboard_CellClick);
            this.dgv_permanent.SelectionChanged += new System.EventHandler(this.clipboard_SelectionChanged);
            this.dgv_permanent.MouseEnter += new System.EventHandler(this.clipboard_MouseEnter);
            // 
            // col_permanent
            // 
            this.col_permanent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_permanent.HeaderText = "";
            this.col_permanent.Name = "col_permanent";
            this.col_permanent.ReadOnly = true;
            this.col_permanent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // cms_copytext_p
            // 
            this.cms_copytext_p.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeSelectedPerm});
            this.cms_copytext_p.Name = "cms_copytext_p";
            this.cms_copytext_p.Size = new System.Drawing.Size(164, 26);
            // 
            // removeSelectedPerm
            // 
            this.removeSelectedPerm.Image = ((System.Drawing.Image)(resources.GetObject("removeSelectedPerm.Image")));
            this.removeSelectedPerm.Name = "removeSelectedPerm";
            this.removeSelectedPerm.Size = new System.Drawing.Size(163, 22);
            this.removeSelectedPerm.Text = "Remove selected";
            this.removeSelectedPerm.Click += new System.EventHandler(this.removeSelectedPerm_Click);
            // 
            // pbx_logo
            // 
            this.pbx_logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbx_logo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbx_logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbx_logo.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbx_logo.ErrorImage")));
            this.pbx_logo.Image = ((System.Drawing.Image)(resources.GetObject("pbx_logo.Image")));
            this.pbx_logo.Location = new System.Drawing.Point(142, 12);
            this.pbx_logo.Name = "pbx_logo";
            this.pbx_logo.Size = new System.Drawing.Size(159, 36);
            this.pbx_logo.TabIndex = 14;
            this.pbx_logo.TabStop = false;
            this.pbx_logo.Click += new System.EventHandler(this.pbx_logo_Click);
            this.pbx_logo.MouseEnter += new System.EventHandler(this.clipboard_MouseEnter);
            // 
            // skinCrafter1
            // 
            this.skinCrafter1.Company = null;
            this.skinCrafter1.Email = "info@vendor.example";
            this.skinCrafter1.InitializeDecoration = true;
            this.skinCrafter1.LicenKey = "YOUR_LICENSE_KEY";
            this.skinCrafter1.RegName = "Jane Doe";
            this.skinCrafter1.SkinFile = "SCPOLYCOPY.DAT";
            // 
            // main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 482);
            this.Controls.Add(this.pbx_logo);
            this.Controls.Add(this.tbc_clipboards);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(-50, 0);
            this.MinimumSize = new System.Drawing.Size(170, 200);
            this.Name = "main";
            this.ShowInTaskbar = false;
            this.Text = "DranoLix PolyCopy";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.MouseEnter += new System.EventHandler(this.clipboard_MouseEnter);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.cms_menu.ResumeLayout(false);
            this.cms_copytext.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_clipboard)).EndInit();
            this.tbc_clipboards.ResumeLayout(false);
            this.tbp_temporary.ResumeLayout(false);
            this.tbp_permanent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_permanent)).EndInit();
            this.cms_copytext_p.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbx_logo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
