namespace SelmeRex
{
    partial class frmMain
    {
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DataGridView dgvTerminals;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Install;
        private System.Windows.Forms.DataGridViewTextBoxColumn BrokerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalPath;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAddLocation;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.CheckBox cbProvider;
        private System.Windows.Forms.CheckBox cbClient;
        private System.Windows.Forms.Label lSelectTools;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvTerminals = new System.Windows.Forms.DataGridView();
            this.Install = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.BrokerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAddLocation = new System.Windows.Forms.Button();
            this.btnInstall = new System.Windows.Forms.Button();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.cbProvider = new System.Windows.Forms.CheckBox();
            this.cbClient = new System.Windows.Forms.CheckBox();
            this.lSelectTools = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminals)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Info;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(727, 48);
            this.label3.TabIndex = 10;
            this.label3.Text = "This application allow you to install RalsaNix Analyzer in selected MetaTrader 4 t" +
                "erminals";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(78, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(557, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "The following MetaTrader 4 terminals were found. Specify in which you want to inst" +
                "all RalsaNix Analyzer";
            // 
            // dgvTerminals
            // 
            this.dgvTerminals.AllowUserToAddRows = false;
            this.dgvTerminals.AllowUserToDeleteRows = false;
            this.dgvTerminals.AllowUserToOrderColumns = true;
            this.dgvTerminals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTerminals.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTerminals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTerminals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Install,
            this.BrokerName,
            this.TerminalPath});
            this.dgvTerminals.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTerminals.GridColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvTerminals.Location = new System.Drawing.Point(24, 104);
            this.dgvTerminals.Name = "dgvTerminals";
            this.dgvTerminals.RowHeadersVisible = false;
            this.dgvTerminals.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTerminals.Size = new System.Drawing.Size(679, 227);
            this.dgvTerminals.TabIndex = 12;
            this.dgvTerminals.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTerminals_ColumnHeaderMouseClick);
            // 
            // Install
            // 
            this.Install.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Install.DataPropertyName = "Install";
            this.Install.HeaderText = "Install";
            this.Install.Name = "Install";
            this.Install.Width = 40;
            // 
            // BrokerName
            // 
            this.BrokerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.BrokerName.DataPropertyName = "BrokerName";
            this.BrokerName.HeaderText = "Broker Name";
            this.BrokerName.Name = "BrokerName";
            this.BrokerName.Width = 94;
            // 
            // TerminalPath
            // 
            this.TerminalPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TerminalPath.DataPropertyName = "TerminalPath";
            this.TerminalPath.HeaderText = "Location";
            this.TerminalPath.Name = "TerminalPath";
            this.TerminalPath.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnAddLocation);
            this.groupBox1.Location = new System.Drawing.Point(383, 337);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 90);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 16);
            this.label2.MaximumSize = new System.Drawing.Size(320, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(304, 26);
            this.label2.TabIndex = 11;
            this.label2.Text = "If you do not see the MetaTrader 4 location in which you would like to install F" +
                "xCraft Trade Manager you can can it manually";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAddLocation
            // 
            this.btnAddLocation.Location = new System.Drawing.Point(10, 59);
            this.btnAddLocation.Name = "btnAddLocation";
            this.btnAddLocation.Size = new System.Drawing.Size(304, 23);
            this.btnAddLocation.TabIndex = 10;
            this.btnAddLocation.Text = "Add Location";
            this.btnAddLocation.UseVisualStyleBackColor = true;
            this.btnAddLocation.Click += new System.EventHandler(this.btnAddLocation_Click);
            // 
            // btnInstall
            // 
            this.btnInstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInstall.Location = new System.Drawing.Point(383, 434);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(320, 40);
            this.btnInstall.TabIndex = 14;
            this.btnInstall.Text = "Install";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(24, 450);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(344, 23);
            this.pbProgress.TabIndex = 15;
            this.pbProgress.Visible = false;
            // 
            // cbProvider
            // 
            this.cbProvider.AutoSize = true;
            this.cbProvider.Checked = true;
            this.cbProvider.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbProvider.Location = new System.Drawing.Point(24, 395);
            this.cbProvider.Name = "cbProvider";
            this.cbProvider.Size = new System.Drawing.Size(108, 17);
            this.cbProvider.TabIndex = 18;
            this.cbProvider.Text = "Analyzer Provider";
            this.cbProvider.UseVisualStyleBackColor = true;
            // 
            // cbClient
            // 
            this.cbClient.AutoSize = true;
            this.cbClient.Checked = true;
            this.cbClient.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbClient.Location = new System.Drawing.Point(24, 372);
            this.cbClient.Name = "cbClient";
            this.cbClient.Size = new System.Drawing.Size(95, 17);
            this.cbClient.TabIndex = 17;
            this.cbClient.Text = "Analyzer Client";
            this.cbClient.UseVisualStyleBackColor = true;
            // 
            // lSelectTools
            // 
            this.lSelectTools.AutoSize = true;
            this.lSelectTools.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lSelectTools.Location = new System.Drawing.Point(21, 348);
            this.lSelectTools.Name = "lSelectTools";
            this.lSelectTools.Size = new System.Drawing.Size(204, 15);
            this.lSelectTools.TabIndex = 16;
            this.lSelectTools.Text = "Select tools which you want to install";
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnInstall;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 481);
            this.Controls.Add(this.cbProvider);
            this.Controls.Add(this.cbClient);
            this.Controls.Add(this.lSelectTools);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgvTerminals);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "RalsaNix Analyzer Installer";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminals)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
