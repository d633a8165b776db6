namespace AT.Workflow.Forms
{
    partial class FormExposureLogManagement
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("array");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("time");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("name");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("size");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("treePopup");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("array");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("open");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("time");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("name");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("size");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("open");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExposureLogManagement));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSelFolder = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeFiles = new Infragistics.Win.UltraWinTree.UltraTree();
            this.panel8 = new System.Windows.Forms.Panel();
            this.statusAllFile = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.txtContent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel6 = new System.Windows.Forms.Panel();
            this.statusFileInfo = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this._UCLogManage_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tool = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCLogManage_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCLogManage_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCLogManage_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeFiles)).BeginInit();
            this.panel8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tool)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(4, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(773, 23);
            this.panel1.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txtFolder);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(748, 23);
            this.panel5.TabIndex = 1;
            // 
            // txtFolder
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.txtFolder.Appearance = appearance1;
            this.txtFolder.BackColor = System.Drawing.Color.White;
            this.txtFolder.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.txtFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFolder.Location = new System.Drawing.Point(0, 0);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(748, 21);
            this.txtFolder.TabIndex = 0;
            this.txtFolder.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFolder_KeyUp);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSelFolder);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(748, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(25, 23);
            this.panel4.TabIndex = 0;
            // 
            // btnSelFolder
            // 
            appearance2.Image = global::AT.Workflow.Properties.Resources.打开;
            this.btnSelFolder.Appearance = appearance2;
            this.btnSelFolder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.btnSelFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelFolder.Location = new System.Drawing.Point(0, 0);
            this.btnSelFolder.Name = "btnSelFolder";
            this.btnSelFolder.Size = new System.Drawing.Size(25, 23);
            this.btnSelFolder.TabIndex = 1;
            this.btnSelFolder.Click += new System.EventHandler(this.btnSelFolder_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeFiles);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(257, 492);
            this.panel2.TabIndex = 1;
            // 
            // treeFiles
            // 
            this.treeFiles.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.treeFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeFiles.Location = new System.Drawing.Point(0, 0);
            this.treeFiles.Name = "treeFiles";
            this.treeFiles.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.ShowIfNeeded;
            this.treeFiles.Size = new System.Drawing.Size(257, 468);
            this.treeFiles.TabIndex = 1;
            this.treeFiles.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treeFiles_AfterSelect);
            this.treeFiles.DoubleClick += new System.EventHandler(this.treeFiles_DoubleClick);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.statusAllFile);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 468);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(257, 24);
            this.panel8.TabIndex = 2;
            // 
            // statusAllFile
            // 
            this.statusAllFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusAllFile.Location = new System.Drawing.Point(0, 0);
            this.statusAllFile.Name = "statusAllFile";
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel1.Width = 150;
            ultraStatusPanel2.Width = 90;
            this.statusAllFile.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2});
            this.statusAllFile.Size = new System.Drawing.Size(257, 24);
            this.statusAllFile.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(512, 492);
            this.panel3.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.txtContent);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(512, 468);
            this.panel7.TabIndex = 1;
            // 
            // txtContent
            // 
            this.txtContent.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.txtContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContent.Location = new System.Drawing.Point(0, 0);
            this.txtContent.MaxLength = 210000000;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.txtContent.Size = new System.Drawing.Size(512, 468);
            this.txtContent.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.statusFileInfo);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 468);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(512, 24);
            this.panel6.TabIndex = 0;
            // 
            // statusFileInfo
            // 
            this.statusFileInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusFileInfo.Location = new System.Drawing.Point(0, 0);
            this.statusFileInfo.Name = "statusFileInfo";
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel3.Width = 390;
            ultraStatusPanel4.Width = 120;
            ultraStatusPanel5.Width = 90;
            this.statusFileInfo.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel3,
            ultraStatusPanel4,
            ultraStatusPanel5});
            this.statusFileInfo.Size = new System.Drawing.Size(512, 24);
            this.statusFileInfo.TabIndex = 1;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(582, 548);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // _UCLogManage_Toolbars_Dock_Area_Left
            // 
            this._UCLogManage_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCLogManage_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._UCLogManage_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCLogManage_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCLogManage_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._UCLogManage_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 31);
            this._UCLogManage_Toolbars_Dock_Area_Left.Name = "_UCLogManage_Toolbars_Dock_Area_Left";
            this._UCLogManage_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 515);
            this._UCLogManage_Toolbars_Dock_Area_Left.ToolbarsManager = this.tool;
            // 
            // tool
            // 
            this.tool.DesignerFlags = 1;
            this.tool.DockWithinContainer = this;
            this.tool.DockWithinContainerBaseType = typeof(AT.Workflow.WinForms.FormBase);
            this.tool.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.RoundedSizable;
            this.tool.ShowFullMenusDelay = 500;
            popupMenuTool1.SharedProps.Caption = "Array";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            popupMenuTool2.SharedProps.Caption = "TreePopup";
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool3,
            buttonTool4,
            buttonTool5});
            buttonTool6.SharedProps.Caption = "Time";
            buttonTool7.SharedProps.Caption = "Name";
            buttonTool8.SharedProps.Caption = "Filter..";
            buttonTool9.SharedProps.Caption = "Size";
            buttonTool10.SharedProps.Caption = "Open";
            this.tool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            this.tool.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tool_ToolClick);
            // 
            // _UCLogManage_Toolbars_Dock_Area_Right
            // 
            this._UCLogManage_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCLogManage_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._UCLogManage_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCLogManage_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCLogManage_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._UCLogManage_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(777, 31);
            this._UCLogManage_Toolbars_Dock_Area_Right.Name = "_UCLogManage_Toolbars_Dock_Area_Right";
            this._UCLogManage_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 515);
            this._UCLogManage_Toolbars_Dock_Area_Right.ToolbarsManager = this.tool;
            // 
            // _UCLogManage_Toolbars_Dock_Area_Top
            // 
            this._UCLogManage_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCLogManage_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._UCLogManage_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCLogManage_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCLogManage_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCLogManage_Toolbars_Dock_Area_Top.Name = "_UCLogManage_Toolbars_Dock_Area_Top";
            this._UCLogManage_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(781, 31);
            this._UCLogManage_Toolbars_Dock_Area_Top.ToolbarsManager = this.tool;
            // 
            // _UCLogManage_Toolbars_Dock_Area_Bottom
            // 
            this._UCLogManage_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCLogManage_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._UCLogManage_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCLogManage_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCLogManage_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._UCLogManage_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 546);
            this._UCLogManage_Toolbars_Dock_Area_Bottom.Name = "_UCLogManage_Toolbars_Dock_Area_Bottom";
            this._UCLogManage_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(781, 4);
            this._UCLogManage_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tool;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "2.ico");
            this.imageList.Images.SetKeyName(1, "ChildFolder.ico");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(4, 54);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Size = new System.Drawing.Size(773, 492);
            this.splitContainer1.SplitterDistance = 257;
            this.splitContainer1.TabIndex = 7;
            // 
            // FormExposureLogManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 550);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._UCLogManage_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCLogManage_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCLogManage_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._UCLogManage_Toolbars_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormExposureLogManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.UCExposureLogManagement_Load);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeFiles)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tool)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFolder;
        private Infragistics.Win.Misc.UltraButton btnSelFolder;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinTree.UltraTree treeFiles;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tool;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCLogManage_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCLogManage_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCLogManage_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCLogManage_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel panel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtContent;
        private System.Windows.Forms.Panel panel6;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusFileInfo;
        private System.Windows.Forms.Panel panel8;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusAllFile;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
