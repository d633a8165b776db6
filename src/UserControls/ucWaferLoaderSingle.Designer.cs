namespace AT.Workflow.UserControls
{
    partial class ucWaferLoaderSingle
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucWaferLoaderControl = new ucWaferLoaderNew();
            this.label55 = new System.Windows.Forms.Label();
            this.txtCmdResult = new System.Windows.Forms.TextBox();
            this.grpStatus = new System.Windows.Forms.GroupBox();
            this.lblStageState = new System.Windows.Forms.Label();
            this.lblTitleStage = new System.Windows.Forms.Label();
            this.lblAlignerState = new System.Windows.Forms.Label();
            this.lblRobotState = new System.Windows.Forms.Label();
            this.lblTitleAlign = new System.Windows.Forms.Label();
            this.lblTitleRobot = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.LoaderGroup = new System.Windows.Forms.GroupBox();
            this.btnWaferID = new Infragistics.Win.Misc.UltraButton();
            this.btnAlignment = new Infragistics.Win.Misc.UltraButton();
            this.btnRun = new Infragistics.Win.Misc.UltraButton();
            this.numSlotNo = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.cbPosition = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbAction = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbArm = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbWaferSize = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnMoveToTest = new Infragistics.Win.Misc.UltraButton();
            this.Btn_Home = new Infragistics.Win.Misc.UltraButton();
            this.btn_UnloadWafer = new Infragistics.Win.Misc.UltraButton();
            this.btn_LoadWafer = new Infragistics.Win.Misc.UltraButton();
            this.btnClear = new Infragistics.Win.Misc.UltraButton();
            this.ckbAlignment = new System.Windows.Forms.CheckBox();
            this.ckbWaferId = new System.Windows.Forms.CheckBox();
            this.grpMainOpr = new System.Windows.Forms.GroupBox();
            this.lbWafer = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.grpStatus.SuspendLayout();
            this.LoaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSlotNo)).BeginInit();
            this.grpMainOpr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucWaferLoaderControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(541, 790);
            this.panel1.TabIndex = 0;
            // 
            // ucWaferLoaderControl
            // 
            this.ucWaferLoaderControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucWaferLoaderControl.Location = new System.Drawing.Point(0, 0);
            this.ucWaferLoaderControl.ManualLoad = false;
            this.ucWaferLoaderControl.Name = "ucWaferLoaderControl";
            this.ucWaferLoaderControl.RunAs = enRunAs.ForInspect;
            this.ucWaferLoaderControl.Size = new System.Drawing.Size(541, 790);
            this.ucWaferLoaderControl.TabIndex = 0;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(550, 200);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(53, 12);
            this.label55.TabIndex = 53;
            this.label55.Text = "输出信息";
            // 
            // txtCmdResult
            // 
            this.txtCmdResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCmdResult.Location = new System.Drawing.Point(547, 218);
            this.txtCmdResult.Multiline = true;
            this.txtCmdResult.Name = "txtCmdResult";
            this.txtCmdResult.ReadOnly = true;
            this.txtCmdResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCmdResult.Size = new System.Drawing.Size(240, 230);
            this.txtCmdResult.TabIndex = 52;
            // 
            // grpStatus
            // 
            this.grpStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStatus.Controls.Add(this.lblStageState);
            this.grpStatus.Controls.Add(this.lblTitleStage);
            this.grpStatus.Controls.Add(this.lblAlignerState);
            this.grpStatus.Controls.Add(this.lblRobotState);
            this.grpStatus.Controls.Add(this.lblTitleAlign);
            this.grpStatus.Controls.Add(this.lblTitleRobot);
            this.grpStatus.Location = new System.Drawing.Point(547, 98);
            this.grpStatus.Name = "grpStatus";
            this.grpStatus.Size = new System.Drawing.Size(244, 96);
            this.grpStatus.TabIndex = 30;
            this.grpStatus.TabStop = false;
            this.grpStatus.Text = "工位状态";
            // 
            // lblStageState
            // 
            this.lblStageState.AutoSize = true;
            this.lblStageState.ForeColor = System.Drawing.Color.Black;
            this.lblStageState.Location = new System.Drawing.Point(68, 68);
            this.lblStageState.Name = "lblStageState";
            this.lblStageState.Size = new System.Drawing.Size(41, 12);
            this.lblStageState.TabIndex = 51;
            this.lblStageState.Text = "无样片";
            this.lblStageState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStageState.Visible = false;
            // 
            // lblTitleStage
            // 
            this.lblTitleStage.AutoSize = true;
            this.lblTitleStage.Location = new System.Drawing.Point(7, 68);
            this.lblTitleStage.Name = "lblTitleStage";
            this.lblTitleStage.Size = new System.Drawing.Size(53, 12);
            this.lblTitleStage.TabIndex = 50;
            this.lblTitleStage.Text = "运动平台";
            this.lblTitleStage.Visible = false;
            // 
            // lblAlignerState
            // 
            this.lblAlignerState.AutoSize = true;
            this.lblAlignerState.ForeColor = System.Drawing.Color.Black;
            this.lblAlignerState.Location = new System.Drawing.Point(68, 45);
            this.lblAlignerState.Name = "lblAlignerState";
            this.lblAlignerState.Size = new System.Drawing.Size(41, 12);
            this.lblAlignerState.TabIndex = 49;
            this.lblAlignerState.Text = "无样片";
            this.lblAlignerState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAlignerState.Visible = false;
            // 
            // lblRobotState
            // 
            this.lblRobotState.AutoSize = true;
            this.lblRobotState.ForeColor = System.Drawing.Color.Black;
            this.lblRobotState.Location = new System.Drawing.Point(46, 21);
            this.lblRobotState.Name = "lblRobotState";
            this.lblRobotState.Size = new System.Drawing.Size(143, 12);
            this.lblRobotState.TabIndex = 40;
            this.lblRobotState.Text = "有样片 Lot=1, SlotNo=20";
            this.lblRobotState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitleAlign
            // 
            this.lblTitleAlign.AutoSize = true;
            this.lblTitleAlign.Location = new System.Drawing.Point(7, 45);
            this.lblTitleAlign.Name = "lblTitleAlign";
            this.lblTitleAlign.Size = new System.Drawing.Size(41, 12);
            this.lblTitleAlign.TabIndex = 38;
            this.lblTitleAlign.Text = "预对准";
            this.lblTitleAlign.Visible = false;
            // 
            // lblTitleRobot
            // 
            this.lblTitleRobot.AutoSize = true;
            this.lblTitleRobot.Location = new System.Drawing.Point(7, 21);
            this.lblTitleRobot.Name = "lblTitleRobot";
            this.lblTitleRobot.Size = new System.Drawing.Size(35, 12);
            this.lblTitleRobot.TabIndex = 38;
            this.lblTitleRobot.Text = "Satge";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // LoaderGroup
            // 
            this.LoaderGroup.Controls.Add(this.lbWafer);
            this.LoaderGroup.Controls.Add(this.btnWaferID);
            this.LoaderGroup.Controls.Add(this.btnAlignment);
            this.LoaderGroup.Controls.Add(this.btnRun);
            this.LoaderGroup.Controls.Add(this.numSlotNo);
            this.LoaderGroup.Controls.Add(this.label5);
            this.LoaderGroup.Controls.Add(this.cbPosition);
            this.LoaderGroup.Controls.Add(this.label4);
            this.LoaderGroup.Controls.Add(this.cbAction);
            this.LoaderGroup.Controls.Add(this.label3);
            this.LoaderGroup.Controls.Add(this.cbArm);
            this.LoaderGroup.Controls.Add(this.label2);
            this.LoaderGroup.Controls.Add(this.cbWaferSize);
            this.LoaderGroup.Controls.Add(this.label1);
            this.LoaderGroup.Controls.Add(this.BtnMoveToTest);
            this.LoaderGroup.Controls.Add(this.Btn_Home);
            this.LoaderGroup.Location = new System.Drawing.Point(547, 456);
            this.LoaderGroup.Name = "LoaderGroup";
            this.LoaderGroup.Size = new System.Drawing.Size(244, 331);
            this.LoaderGroup.TabIndex = 54;
            this.LoaderGroup.TabStop = false;
            this.LoaderGroup.Text = "机械手";
            this.LoaderGroup.Visible = false;
            // 
            // btnWaferID
            // 
            appearance1.BackColor = System.Drawing.Color.Orange;
            this.btnWaferID.Appearance = appearance1;
            this.btnWaferID.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnWaferID.Location = new System.Drawing.Point(132, 261);
            this.btnWaferID.Name = "btnWaferID";
            this.btnWaferID.Size = new System.Drawing.Size(88, 26);
            this.btnWaferID.TabIndex = 41;
            this.btnWaferID.Text = "扫描WaferId";
            this.btnWaferID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnWaferID.Click += new System.EventHandler(this.btnWaferID_Click);
            // 
            // btnAlignment
            // 
            appearance2.BackColor = System.Drawing.Color.Orange;
            this.btnAlignment.Appearance = appearance2;
            this.btnAlignment.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnAlignment.Location = new System.Drawing.Point(9, 219);
            this.btnAlignment.Name = "btnAlignment";
            this.btnAlignment.Size = new System.Drawing.Size(90, 26);
            this.btnAlignment.TabIndex = 40;
            this.btnAlignment.Text = "预对准";
            this.btnAlignment.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnAlignment.Click += new System.EventHandler(this.btnAlignment_Click);
            // 
            // btnRun
            // 
            appearance3.BackColor = System.Drawing.Color.Orange;
            this.btnRun.Appearance = appearance3;
            this.btnRun.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnRun.Location = new System.Drawing.Point(132, 219);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(88, 26);
            this.btnRun.TabIndex = 39;
            this.btnRun.Text = "执行";
            this.btnRun.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // numSlotNo
            // 
            this.numSlotNo.Location = new System.Drawing.Point(99, 183);
            this.numSlotNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSlotNo.Name = "numSlotNo";
            this.numSlotNo.Size = new System.Drawing.Size(120, 21);
            this.numSlotNo.TabIndex = 38;
            this.numSlotNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 187);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 37;
            this.label5.Text = "SlotNo";
            // 
            // cbPosition
            // 
            this.cbPosition.FormattingEnabled = true;
            this.cbPosition.Location = new System.Drawing.Point(99, 150);
            this.cbPosition.Name = "cbPosition";
            this.cbPosition.Size = new System.Drawing.Size(120, 20);
            this.cbPosition.TabIndex = 36;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 35;
            this.label4.Text = "位置";
            // 
            // cbAction
            // 
            this.cbAction.FormattingEnabled = true;
            this.cbAction.Location = new System.Drawing.Point(99, 118);
            this.cbAction.Name = "cbAction";
            this.cbAction.Size = new System.Drawing.Size(120, 20);
            this.cbAction.TabIndex = 34;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 33;
            this.label3.Text = "动作";
            // 
            // cbArm
            // 
            this.cbArm.FormattingEnabled = true;
            this.cbArm.Location = new System.Drawing.Point(99, 86);
            this.cbArm.Name = "cbArm";
            this.cbArm.Size = new System.Drawing.Size(120, 20);
            this.cbArm.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "手臂";
            // 
            // cbWaferSize
            // 
            this.cbWaferSize.FormattingEnabled = true;
            this.cbWaferSize.Location = new System.Drawing.Point(99, 56);
            this.cbWaferSize.Name = "cbWaferSize";
            this.cbWaferSize.Size = new System.Drawing.Size(120, 20);
            this.cbWaferSize.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 29;
            this.label1.Text = "晶圆尺寸";
            // 
            // BtnMoveToTest
            // 
            appearance4.BackColor = System.Drawing.Color.Orange;
            this.BtnMoveToTest.Appearance = appearance4;
            this.BtnMoveToTest.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.BtnMoveToTest.Location = new System.Drawing.Point(132, 20);
            this.BtnMoveToTest.Name = "BtnMoveToTest";
            this.BtnMoveToTest.Size = new System.Drawing.Size(88, 26);
            this.BtnMoveToTest.TabIndex = 28;
            this.BtnMoveToTest.Text = "移动到测试点";
            this.BtnMoveToTest.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnMoveToTest.Click += new System.EventHandler(this.BtnMoveToTest_Click);
            // 
            // Btn_Home
            // 
            appearance5.BackColor = System.Drawing.Color.Orange;
            this.Btn_Home.Appearance = appearance5;
            this.Btn_Home.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.Btn_Home.Location = new System.Drawing.Point(9, 20);
            this.Btn_Home.Name = "Btn_Home";
            this.Btn_Home.Size = new System.Drawing.Size(88, 26);
            this.Btn_Home.TabIndex = 27;
            this.Btn_Home.Text = "Home";
            this.Btn_Home.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn_Home.Click += new System.EventHandler(this.Btn_Home_Click);
            // 
            // btn_UnloadWafer
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btn_UnloadWafer.Appearance = appearance6;
            this.btn_UnloadWafer.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btn_UnloadWafer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_UnloadWafer.Location = new System.Drawing.Point(7, 49);
            this.btn_UnloadWafer.Name = "btn_UnloadWafer";
            this.btn_UnloadWafer.Size = new System.Drawing.Size(80, 28);
            this.btn_UnloadWafer.TabIndex = 47;
            this.btn_UnloadWafer.Tag = "UnLoad";
            this.btn_UnloadWafer.Text = "下片";
            this.btn_UnloadWafer.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_UnloadWafer.Click += new System.EventHandler(this.btn_LoadWafer_Click);
            // 
            // btn_LoadWafer
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btn_LoadWafer.Appearance = appearance7;
            this.btn_LoadWafer.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btn_LoadWafer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_LoadWafer.Location = new System.Drawing.Point(7, 17);
            this.btn_LoadWafer.Name = "btn_LoadWafer";
            this.btn_LoadWafer.Size = new System.Drawing.Size(80, 28);
            this.btn_LoadWafer.TabIndex = 44;
            this.btn_LoadWafer.Tag = "Load";
            this.btn_LoadWafer.Text = "上片";
            this.btn_LoadWafer.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_LoadWafer.Click += new System.EventHandler(this.btn_LoadWafer_Click);
            // 
            // btnClear
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnClear.Appearance = appearance8;
            this.btnClear.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnClear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Location = new System.Drawing.Point(132, 49);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 28);
            this.btnClear.TabIndex = 48;
            this.btnClear.Tag = "Clean";
            this.btnClear.Text = "恢复";
            this.btnClear.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnClear.Click += new System.EventHandler(this.btn_LoadWafer_Click);
            // 
            // ckbAlignment
            // 
            this.ckbAlignment.AutoSize = true;
            this.ckbAlignment.Checked = true;
            this.ckbAlignment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAlignment.Location = new System.Drawing.Point(93, 22);
            this.ckbAlignment.Name = "ckbAlignment";
            this.ckbAlignment.Size = new System.Drawing.Size(60, 16);
            this.ckbAlignment.TabIndex = 49;
            this.ckbAlignment.Text = "预对准";
            this.ckbAlignment.UseVisualStyleBackColor = true;
            // 
            // ckbWaferId
            // 
            this.ckbWaferId.AutoSize = true;
            this.ckbWaferId.Location = new System.Drawing.Point(150, 22);
            this.ckbWaferId.Name = "ckbWaferId";
            this.ckbWaferId.Size = new System.Drawing.Size(90, 16);
            this.ckbWaferId.TabIndex = 50;
            this.ckbWaferId.Text = "扫描WaferId";
            this.ckbWaferId.UseVisualStyleBackColor = true;
            // 
            // grpMainOpr
            // 
            this.grpMainOpr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMainOpr.Controls.Add(this.ckbWaferId);
            this.grpMainOpr.Controls.Add(this.ckbAlignment);
            this.grpMainOpr.Controls.Add(this.btnClear);
            this.grpMainOpr.Controls.Add(this.btn_LoadWafer);
            this.grpMainOpr.Controls.Add(this.btn_UnloadWafer);
            this.grpMainOpr.Location = new System.Drawing.Point(547, 3);
            this.grpMainOpr.Name = "grpMainOpr";
            this.grpMainOpr.Size = new System.Drawing.Size(244, 91);
            this.grpMainOpr.TabIndex = 31;
            this.grpMainOpr.TabStop = false;
            this.grpMainOpr.Text = "常用操作";
            // 
            // lbWafer
            // 
            this.lbWafer.AutoSize = true;
            this.lbWafer.Location = new System.Drawing.Point(15, 293);
            this.lbWafer.Name = "lbWafer";
            this.lbWafer.Size = new System.Drawing.Size(0, 12);
            this.lbWafer.TabIndex = 42;
            // 
            // ucWaferLoaderSingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LoaderGroup);
            this.Controls.Add(this.grpStatus);
            this.Controls.Add(this.grpMainOpr);
            this.Controls.Add(this.label55);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtCmdResult);
            this.MinimumSize = new System.Drawing.Size(794, 574);
            this.Name = "ucWaferLoaderSingle";
            this.Size = new System.Drawing.Size(794, 790);
            this.panel1.ResumeLayout(false);
            this.grpStatus.ResumeLayout(false);
            this.grpStatus.PerformLayout();
            this.LoaderGroup.ResumeLayout(false);
            this.LoaderGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSlotNo)).EndInit();
            this.grpMainOpr.ResumeLayout(false);
            this.grpMainOpr.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtCmdResult;
        private System.Windows.Forms.GroupBox grpStatus;
        private System.Windows.Forms.Label lblRobotState;
        private System.Windows.Forms.Label lblTitleRobot;
        private System.Windows.Forms.Label lblStageState;
        private System.Windows.Forms.Label lblTitleStage;
        private System.Windows.Forms.Label lblAlignerState;
        private System.Windows.Forms.Label lblTitleAlign;
        private System.Windows.Forms.Timer timer1;
        private ucWaferLoaderNew ucWaferLoaderControl;
        private System.Windows.Forms.GroupBox LoaderGroup;
        private Infragistics.Win.Misc.UltraButton BtnMoveToTest;
        private Infragistics.Win.Misc.UltraButton Btn_Home;
        private Infragistics.Win.Misc.UltraButton btn_UnloadWafer;
        private Infragistics.Win.Misc.UltraButton btn_LoadWafer;
        private Infragistics.Win.Misc.UltraButton btnClear;
        private System.Windows.Forms.CheckBox ckbAlignment;
        private System.Windows.Forms.CheckBox ckbWaferId;
        private System.Windows.Forms.GroupBox grpMainOpr;
        private System.Windows.Forms.NumericUpDown numSlotNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbPosition;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbAction;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbArm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbWaferSize;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton btnRun;
        private Infragistics.Win.Misc.UltraButton btnWaferID;
        private Infragistics.Win.Misc.UltraButton btnAlignment;
        private System.Windows.Forms.Label lbWafer;
    }
}
