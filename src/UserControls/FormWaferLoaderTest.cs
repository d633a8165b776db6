using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Picasso.General.Model;

namespace AT.Workflow.UserControls
{
    public  class FormWaferLoaderTest : Form
    {
        private TextBox txtLot1Map;
        private TextBox txtLot2Map;
        private Button btnSet2;
        private Button btnSet1;
        private Label label1;
        private Label label2;
        private Button btnTotalSet1;
        private RadioButton radioInpos1;
        private RadioButton radioNotInPos1;
        private Label label3;
        private ComboBox cbxLotUseState1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private RadioButton radioNormal1;
        private RadioButton radioLug1;
        private GroupBox groupBox3;
        private TextBox txtWaferSlot1;
        private Label label4;
        private Button btnTotalSet2;
        private Label label5;
        private ComboBox cbxLotUseState2;
        private GroupBox groupBox4;
        private RadioButton radioNotInPos2;
        private RadioButton radioInpos2;
        private GroupBox groupBox5;
        private RadioButton radioNormal2;
        private RadioButton radioLug2;
        private GroupBox groupBox6;
        private TextBox txtWaferSlot2;
        private Label label6;
        private Label label7;
        private ComboBox cbxWaferState2;
        private ComboBox cbxWaferState1;
        private Label label8;
        public ucWaferLoaderNew m_waferLoaderContorl = null;
        private IContainer components = null;

        /// <summary>
        /// The control is not checked for null; every Set button dereferences it.
        /// </summary>
        public FormWaferLoaderTest(ucWaferLoaderNew _waferLoadControl)
        {
            InitializeComponent();
            m_waferLoaderContorl = _waferLoadControl;
            // Cleared before filling so each use-state combo lists each enum name exactly once.
            cbxLotUseState1.Items.Clear();
            cbxLotUseState2.Items.Clear();
            cbxLotUseState1.Items.AddRange(Enum.GetNames(typeof(Picasso.General.Model.enLotUseState)));
            cbxLotUseState2.Items.AddRange(Enum.GetNames(typeof(Picasso.General.Model.enLotUseState)));

            cbxWaferState1.Items.AddRange(Enum.GetNames(typeof(Picasso.General.Model.enWaferScanState)));
            cbxWaferState2.Items.AddRange(Enum.GetNames(typeof(Picasso.General.Model.enWaferScanState)));

            cbxWaferState1.SelectedIndex = 0;
            cbxWaferState2.SelectedIndex = 0;
            // Index 1 needs enLotUseState to have at least two members, and index 0 above needs at
            // least one scan state; otherwise the setter throws while the dialog is being built.
            cbxLotUseState1.SelectedIndex = 1;
            cbxLotUseState2.SelectedIndex = 1;
        }

        private void FormWaferLoaderTest_Load(object sender, EventArgs e)
        {

        }

        private void btnSet1_Click(object sender, EventArgs e)
        {
            //配置Lot a 的MAP
            m_waferLoaderContorl.UpdateMappingData(0, 1, txtLot1Map.Text);
        }

        private void btnSet2_Click(object sender, EventArgs e)
        {
            //配置Lot b 的MAP
            m_waferLoaderContorl.UpdateMappingData(0, 2, txtLot2Map.Text);
        }
        public void btnTotalSet1_Click(object sender, EventArgs e)
        {
            LotData lotData = m_waferLoaderContorl.m_LotDataA;
            // The slot is checked before anything is written, so a bad slot leaves the lot as it was.
            int pos;
            if (!int.TryParse(txtWaferSlot1.Text, out pos) || !lotData.Wafers.ContainsKey(pos))
            {
                AT.Misc.MessageService.ShowMessage("片位无效");
                return;
            }
            lotData.LotStandState = (radioInpos1.Checked) ? Picasso.General.Model.enLotStandState.Stand : Picasso.General.Model.enLotStandState.NotStand;
            lotData.LotLugState = (radioLug1.Checked) ? enLugState.PreLug : Picasso.General.Model.enLugState.Normal;
            // The combo is a DropDownList filled from Enum.GetNames, so its text is always an
            // exact enum name and Enum.Parse gets no free-typed input.
            lotData.UseState = (Picasso.General.Model.enLotUseState)Enum.Parse(typeof(Picasso.General.Model.enLotUseState), cbxLotUseState1.Text);;
            // The ID is a prefix plus the time of day, e.g. 14:05:09 gives "A_140509". Two sets in
            // the same second, or at the same time on another day, give the same ID.
            lotData.LotID = "A_" + DateTime.Now.ToString("HHmmss");

            WaferData wafer = lotData.Wafers[pos];
            wafer.ScanState = (Picasso.General.Model.enWaferScanState)Enum.Parse(typeof(Picasso.General.Model.enWaferScanState), cbxWaferState1.Text);
            // The full set sends the current map text too, so one click applies the map and the
            // lot state together.
            m_waferLoaderContorl.UpdateMappingData(0, 1, txtLot1Map.Text);
            m_waferLoaderContorl.UpdateCST(enLotID.A);
        }

        public void btnTotalSet2_Click(object sender, EventArgs e)
        {
            // Same steps as btnTotalSet1_Click, but for m_LotDataB, map index 2 and lot B.
            LotData lotData = m_waferLoaderContorl.m_LotDataB;
            int pos;
            if (!int.TryParse(txtWaferSlot2.Text, out pos) || !lotData.Wafers.ContainsKey(pos))
            {
                AT.Misc.MessageService.ShowMessage("片位无效");
                return;
            }
            lotData.LotStandState = (radioInpos2.Checked) ? Picasso.General.Model.enLotStandState.Stand : Picasso.General.Model.enLotStandState.NotStand;
            lotData.LotLugState = (radioLug2.Checked) ? enLugState.PreLug : Picasso.General.Model.enLugState.Normal;
            lotData.UseState = (Picasso.General.Model.enLotUseState)Enum.Parse(typeof(Picasso.General.Model.enLotUseState), cbxLotUseState2.Text); ;
            lotData.LotID = "B_" + DateTime.Now.ToString("HHmmss");

            WaferData wafer = lotData.Wafers[pos];
            wafer.ScanState = (Picasso.General.Model.enWaferScanState)Enum.Parse(typeof(Picasso.General.Model.enWaferScanState), cbxWaferState2.Text);
            m_waferLoaderContorl.UpdateMappingData(0, 2, txtLot2Map.Text);
            m_waferLoaderContorl.UpdateCST(enLotID.B);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtLot1Map = new System.Windows.Forms.TextBox();
            this.txtLot2Map = new System.Windows.Forms.TextBox();
            this.btnSet2 = new System.Windows.Forms.Button();
            this.btnSet1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTotalSet1 = new System.Windows.Forms.Button();
            this.radioInpos1 = new System.Windows.Forms.RadioButton();
            this.radioNotInPos1 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxLotUseState1 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioNormal1 = new System.Windows.Forms.RadioButton();
            this.radioLug1 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbxWaferState1 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtWaferSlot1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnTotalSet2 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxLotUseState2 = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioNotInPos2 = new System.Windows.Forms.RadioButton();
            this.radioInpos2 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioNormal2 = new System.Windows.Forms.RadioButton();
            this.radioLug2 = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbxWaferState2 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtWaferSlot2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtLot1Map
            // 
            this.txtLot1Map.Location = new System.Drawing.Point(36, 41);
            this.txtLot1Map.Name = "txtLot1Map";
            this.txtLot1Map.Size = new System.Drawing.Size(205, 21);
            this.txtLot1Map.TabIndex = 0;
            this.txtLot1Map.Text = "Mgn251111111111111111111111111";
            // 
            // txtLot2Map
            // 
            this.txtLot2Map.Location = new System.Drawing.Point(376, 41);
            this.txtLot2Map.Name = "txtLot2Map";
            this.txtLot2Map.Size = new System.Drawing.Size(205, 21);
            this.txtLot2Map.TabIndex = 0;
            this.txtLot2Map.Text = "Mgn251111111111111111111111111";
            // 
            // btnSet2
            // 
            this.btnSet2.Location = new System.Drawing.Point(587, 39);
            this.btnSet2.Name = "btnSet2";
            this.btnSet2.Size = new System.Drawing.Size(75, 25);
            this.btnSet2.TabIndex = 1;
            this.btnSet2.Text = "Set";
            this.btnSet2.UseVisualStyleBackColor = true;
            this.btnSet2.Click += new System.EventHandler(this.btnSet2_Click);
            // 
            // btnSet1
            // 
            this.btnSet1.Location = new System.Drawing.Point(247, 39);
            this.btnSet1.Name = "btnSet1";
            this.btnSet1.Size = new System.Drawing.Size(75, 25);
            this.btnSet1.TabIndex = 1;
            this.btnSet1.Text = "Set";
            this.btnSet1.UseVisualStyleBackColor = true;
            this.btnSet1.Click += new System.EventHandler(this.btnSet1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "LOT 1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(374, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "LOT 2";
            // 
            // btnTotalSet1
            // 
            this.btnTotalSet1.Location = new System.Drawing.Point(36, 365);
            this.btnTotalSet1.Name = "btnTotalSet1";
            this.btnTotalSet1.Size = new System.Drawing.Size(75, 25);
            this.btnTotalSet1.TabIndex = 1;
            this.btnTotalSet1.Text = "Set";
            this.btnTotalSet1.UseVisualStyleBackColor = true;
            this.btnTotalSet1.Click += new System.EventHandler(this.btnTotalSet1_Click);
            // 
            // radioInpos1
            // 
            this.radioInpos1.AutoSize = true;
            this.radioInpos1.Checked = true;
            this.radioInpos1.Location = new System.Drawing.Point(28, 20);
            this.radioInpos1.Name = "radioInpos1";
            this.radioInpos1.Size = new System.Drawing.Size(47, 16);
            this.radioInpos1.TabIndex = 3;
            this.radioInpos1.TabStop = true;
            this.radioInpos1.Text = "在位";
            this.radioInpos1.UseVisualStyleBackColor = true;
            // 
            // radioNotInPos1
            // 
            this.radioNotInPos1.AutoSize = true;
            this.radioNotInPos1.Location = new System.Drawing.Point(103, 20);
            this.radioNotInPos1.Name = "radioNotInPos1";
            this.radioNotInPos1.Size = new System.Drawing.Size(59, 16);
            this.radioNotInPos1.TabIndex = 3;
            this.radioNotInPos1.Text = "不在位";
            this.radioNotInPos1.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 187);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "LOT状态";
            // 
            // cbxLotUseState1
            // 
            this.cbxLotUseState1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLotUseState1.FormattingEnabled = true;
            this.cbxLotUseState1.Location = new System.Drawing.Point(87, 184);
            this.cbxLotUseState1.Name = "cbxLotUseState1";
            this.cbxLotUseState1.Size = new System.Drawing.Size(121, 20);
            this.cbxLotUseState1.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioNotInPos1);
            this.groupBox1.Controls.Add(this.radioInpos1);
            this.groupBox1.Location = new System.Drawing.Point(36, 69);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(286, 43);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "在位状态";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioNormal1);
            this.groupBox2.Controls.Add(this.radioLug1);
            this.groupBox2.Location = new System.Drawing.Point(36, 118);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(286, 43);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "凸片状态";
            // 
            // radioNormal1
            // 
            this.radioNormal1.AutoSize = true;
            this.radioNormal1.Checked = true;
            this.radioNormal1.Location = new System.Drawing.Point(103, 20);
            this.radioNormal1.Name = "radioNormal1";
            this.radioNormal1.Size = new System.Drawing.Size(47, 16);
            this.radioNormal1.TabIndex = 3;
            this.radioNormal1.TabStop = true;
            this.radioNormal1.Text = "正常";
            this.radioNormal1.UseVisualStyleBackColor = true;
            // 
            // radioLug1
            // 
            this.radioLug1.AutoSize = true;
            this.radioLug1.Location = new System.Drawing.Point(28, 20);
            this.radioLug1.Name = "radioLug1";
            this.radioLug1.Size = new System.Drawing.Size(47, 16);
            this.radioLug1.TabIndex = 3;
            this.radioLug1.TabStop = true;
            this.radioLug1.Text = "凸片";
            this.radioLug1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbxWaferState1);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtWaferSlot1);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(36, 227);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(286, 119);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "wafer 状态";
            // 
            // cbxWaferState1
            // 
            this.cbxWaferState1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWaferState1.FormattingEnabled = true;
            this.cbxWaferState1.Location = new System.Drawing.Point(77, 63);
            this.cbxWaferState1.Name = "cbxWaferState1";
            this.cbxWaferState1.Size = new System.Drawing.Size(95, 20);
            this.cbxWaferState1.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "Wafer 状态";
            // 
            // txtWaferSlot1
            // 
            this.txtWaferSlot1.Location = new System.Drawing.Point(66, 26);
            this.txtWaferSlot1.Name = "txtWaferSlot1";
            this.txtWaferSlot1.Size = new System.Drawing.Size(106, 21);
            this.txtWaferSlot1.TabIndex = 0;
            this.txtWaferSlot1.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "Slot No.";
            // 
            // btnTotalSet2
            // 
            this.btnTotalSet2.Location = new System.Drawing.Point(376, 366);
            this.btnTotalSet2.Name = "btnTotalSet2";
            this.btnTotalSet2.Size = new System.Drawing.Size(75, 25);
            this.btnTotalSet2.TabIndex = 1;
            this.btnTotalSet2.Text = "Set";
            this.btnTotalSet2.UseVisualStyleBackColor = true;
            this.btnTotalSet2.Click += new System.EventHandler(this.btnTotalSet2_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(374, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "LOT状态";
            // 
            // cbxLotUseState2
            // 
            this.cbxLotUseState2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLotUseState2.FormattingEnabled = true;
            this.cbxLotUseState2.Location = new System.Drawing.Point(427, 185);
            this.cbxLotUseState2.Name = "cbxLotUseState2";
            this.cbxLotUseState2.Size = new System.Drawing.Size(121, 20);
            this.cbxLotUseState2.TabIndex = 4;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioNotInPos2);
            this.groupBox4.Controls.Add(this.radioInpos2);
            this.groupBox4.Location = new System.Drawing.Point(376, 70);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(286, 43);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "在位状态";
            // 
            // radioNotInPos2
            // 
            this.radioNotInPos2.AutoSize = true;
            this.radioNotInPos2.Location = new System.Drawing.Point(103, 20);
            this.radioNotInPos2.Name = "radioNotInPos2";
            this.radioNotInPos2.Size = new System.Drawing.Size(59, 16);
            this.radioNotInPos2.TabIndex = 3;
            this.radioNotInPos2.TabStop = true;
            this.radioNotInPos2.Text = "不在位";
            this.radioNotInPos2.UseVisualStyleBackColor = true;
            // 
            // radioInpos2
            // 
            this.radioInpos2.AutoSize = true;
            this.radioInpos2.Checked = true;
            this.radioInpos2.Location = new System.Drawing.Point(28, 20);
            this.radioInpos2.Name = "radioInpos2";
            this.radioInpos2.Size = new System.Drawing.Size(47, 16);
            this.radioInpos2.TabIndex = 3;
            this.radioInpos2.TabStop = true;
            this.radioInpos2.Text = "在位";
            this.radioInpos2.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioNormal2);
            this.groupBox5.Controls.Add(this.radioLug2);
            this.groupBox5.Location = new System.Drawing.Point(376, 119);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(286, 43);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "凸片状态";
            // 
            // radioNormal2
            // 
            this.radioNormal2.AutoSize = true;
            this.radioNormal2.Checked = true;
            this.radioNormal2.Location = new System.Drawing.Point(103, 20);
            this.radioNormal2.Name = "radioNormal2";
            this.radioNormal2.Size = new System.Drawing.Size(47, 16);
            this.radioNormal2.TabIndex = 3;
            this.radioNormal2.TabStop = true;
            this.radioNormal2.Text = "正常";
            this.radioNormal2.UseVisualStyleBackColor = true;
            // 
            // radioLug2
            // 
            this.radioLug2.AutoSize = true;
            this.radioLug2.Location = new System.Drawing.Point(28, 20);
            this.radioLug2.Name = "radioLug2";
            this.radioLug2.Size = new System.Drawing.Size(47, 16);
            this.radioLug2.TabIndex = 3;
            this.radioLug2.TabStop = true;
            this.radioLug2.Text = "凸片";
            this.radioLug2.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbxWaferState2);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.txtWaferSlot2);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Location = new System.Drawing.Point(376, 228);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(286, 119);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "wafer 状态";
            // 
            // cbxWaferState2
            // 
            this.cbxWaferState2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWaferState2.FormattingEnabled = true;
            this.cbxWaferState2.Location = new System.Drawing.Point(77, 62);
            this.cbxWaferState2.Name = "cbxWaferState2";
            this.cbxWaferState2.Size = new System.Drawing.Size(95, 20);
            this.cbxWaferState2.TabIndex = 7;
            this.cbxWaferState2.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "Wafer 状态";
            // 
            // txtWaferSlot2
            // 
            this.txtWaferSlot2.Location = new System.Drawing.Point(66, 26);
            this.txtWaferSlot2.Name = "txtWaferSlot2";
            this.txtWaferSlot2.Size = new System.Drawing.Size(106, 21);
            this.txtWaferSlot2.TabIndex = 0;
            this.txtWaferSlot2.Text = "1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "Slot No.";
            // 
            // FormWaferLoaderTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 402);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.cbxLotUseState2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbxLotUseState1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnTotalSet2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnTotalSet1);
            this.Controls.Add(this.btnSet1);
            this.Controls.Add(this.btnSet2);
            this.Controls.Add(this.txtLot2Map);
            this.Controls.Add(this.txtLot1Map);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormWaferLoaderTest";
            this.Text = "Lot状态设置";
            this.Load += new System.EventHandler(this.FormWaferLoaderTest_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
