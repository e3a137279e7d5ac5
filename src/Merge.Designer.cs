namespace ObjecTEXT
{
    partial class Merge
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            // Unchanged is a system brush and stays.
            if (disposing)
            {
                NewColor.Dispose();
                RemovedColor.Dispose();
                ChangedColor.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Merge));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtOSource = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.lOFile = new System.Windows.Forms.Label();
            this.txtVSource = new System.Windows.Forms.ListBox();
            this.lVFile = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.ttipUp = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbtnSync = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnIgnoreSpaces = new System.Windows.Forms.ToolStripButton();
            this.tbtnMergeTool = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 26);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtOSource);
            this.splitContainer1.Panel1.Controls.Add(this.lOFile);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtVSource);
            this.splitContainer1.Panel2.Controls.Add(this.lVFile);
            this.splitContainer1.Size = new System.Drawing.Size(877, 393);
            this.splitContainer1.SplitterDistance = 439;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 0;
            // 
            // txtOSource
            // 
            this.txtOSource.ContextMenuStrip = this.contextMenuStrip1;
            this.txtOSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOSource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtOSource.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOSource.FormattingEnabled = true;
            this.txtOSource.Location = new System.Drawing.Point(0, 17);
            this.txtOSource.Name = "txtOSource";
            this.txtOSource.ScrollAlwaysVisible = true;
            this.txtOSource.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.txtOSource.Size = new System.Drawing.Size(439, 376);
            this.txtOSource.TabIndex = 2;
            this.txtOSource.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.txtOSource_DrawItem);
            this.txtOSource.SelectedIndexChanged += new System.EventHandler(this.txtOSource_SelectedIndexChanged);
            this.txtOSource.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtOSource_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUp,
            this.mnuDown,
            this.toolStripSeparator1,
            this.mnuCopy});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(175, 98);
            // 
            // mnuUp
            // 
            this.mnuUp.Name = "mnuUp";
            this.mnuUp.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.mnuUp.Size = new System.Drawing.Size(174, 22);
            this.mnuUp.Text = "Previous Change";
            this.mnuUp.Click += new System.EventHandler(this.mnuUp_Click);
            // 
            // mnuDown
            // 
            this.mnuDown.Name = "mnuDown";
            this.mnuDown.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.mnuDown.Size = new System.Drawing.Size(174, 22);
            this.mnuDown.Text = "Next Change";
            this.mnuDown.Click += new System.EventHandler(this.mnuDown_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(171, 6);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuCopy.Size = new System.Drawing.Size(174, 22);
            this.mnuCopy.Text = "Copy";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // lOFile
            // 
            this.lOFile.BackColor = System.Drawing.SystemColors.Info;
            this.lOFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lOFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.lOFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lOFile.Location = new System.Drawing.Point(0, 0);
            this.lOFile.Name = "lOFile";
            this.lOFile.Size = new System.Drawing.Size(439, 17);
            this.lOFile.TabIndex = 1;
            this.lOFile.Text = "label1";
            this.lOFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtVSource
            // 
            this.txtVSource.ContextMenuStrip = this.contextMenuStrip1;
            this.txtVSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVSource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtVSource.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtVSource.FormattingEnabled = true;
            this.txtVSource.Location = new System.Drawing.Point(0, 17);
            this.txtVSource.Name = "txtVSource";
            this.txtVSource.ScrollAlwaysVisible = true;
            this.txtVSource.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.txtVSource.Size = new System.Drawing.Size(430, 376);
            this.txtVSource.TabIndex = 2;
            this.txtVSource.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.txtOSource_DrawItem);
            this.txtVSource.SelectedIndexChanged += new System.EventHandler(this.txtOSource_SelectedIndexChanged);
            this.txtVSource.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOSource_KeyUp);
            // 
            // lVFile
            // 
            this.lVFile.BackColor = System.Drawing.SystemColors.Info;
            this.lVFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lVFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.lVFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lVFile.Location = new System.Drawing.Point(0, 0);
            this.lVFile.Name = "lVFile";
            this.lVFile.Size = new System.Drawing.Size(430, 17);
            this.lVFile.TabIndex = 1;
            this.lVFile.Text = "label2";
            this.lVFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 419);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(877, 39);
            this.panel1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(796, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ttipUp
            // 
            this.ttipUp.ToolTipTitle = "Previous Change (F7)";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowMerge = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnSync,
            this.toolStripSeparator2,
            this.tbtnIgnoreSpaces,
            this.tbtnMergeTool});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 3);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(877, 26);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tbtnSync
            // 
            this.tbtnSync.Checked = true;
            this.tbtnSync.CheckOnClick = true;
            this.tbtnSync.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tbtnSync.Image = ((System.Drawing.Image)(resources.GetObject("tbtnSync.Image")));
            this.tbtnSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnSync.Name = "tbtnSync";
            this.tbtnSync.Size = new System.Drawing.Size(92, 20);
            this.tbtnSync.Text = "S&ync Scrolling";
            this.tbtnSync.Click += new System.EventHandler(this.tbtnSync_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // tbtnIgnoreSpaces
            // 
            this.tbtnIgnoreSpaces.CheckOnClick = true;
            this.tbtnIgnoreSpaces.Image = ((System.Drawing.Image)(resources.GetObject("tbtnIgnoreSpaces.Image")));
            this.tbtnIgnoreSpaces.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnIgnoreSpaces.Name = "tbtnIgnoreSpaces";
            this.tbtnIgnoreSpaces.Size = new System.Drawing.Size(136, 20);
            this.tbtnIgnoreSpaces.Text = "Ignore &Leading Spaces";
            this.tbtnIgnoreSpaces.Click += new System.EventHandler(this.tbtnIgnoreSpaces_Click);
            // 
            // tbtnMergeTool
            // 
            this.tbtnMergeTool.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbtnMergeTool.Image = ((System.Drawing.Image)(resources.GetObject("tbtnMergeTool.Image")));
            this.tbtnMergeTool.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tbtnMergeTool.Name = "tbtnMergeTool";
            this.tbtnMergeTool.Size = new System.Drawing.Size(120, 20);
            this.tbtnMergeTool.Text = "&Send to Merge Tool";
            this.tbtnMergeTool.Click += new System.EventHandler(this.tbtnMergeTool_Click);
            // 
            // Merge
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(877, 458);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Merge";
            this.Text = "Merge";
            this.Load += new System.EventHandler(this.Merge_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lOFile;
        private System.Windows.Forms.Label lVFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ListBox txtOSource;
        private System.Windows.Forms.ListBox txtVSource;
        private System.Windows.Forms.ToolTip ttipUp;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuUp;
        private System.Windows.Forms.ToolStripMenuItem mnuDown;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tbtnSync;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbtnIgnoreSpaces;
        private System.Windows.Forms.ToolStripButton tbtnMergeTool;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;

    }
}
