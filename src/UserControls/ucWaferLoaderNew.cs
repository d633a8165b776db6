/*
 * Shows and drives two wafer cassettes, A and B, as side-by-side panels, each with a 25-row slot
 * grid and a lot status area. The panels are bound to the LotData objects that WaferInspector
 * exposes. A 500 ms timer calls UpdateCST for A and then for B. Each call repaints the slot rows
 * from the wafer states (UpdateWafers), then recomputes completion and repaints the lot panel
 * (UpdateLotState). Button handlers change the shared lot and wafer state directly: register, map,
 * stop, select all, clear all and set the start number. The next timer tick shows those changes
 * and writes the matching register-lot command to the PLC. UpdateLotFinished raises
 * EventLotFinished once per lot, using the m_lotsFinshedExe set to remember lots it has already
 * reported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AT.Workflow.WinForms;
using AT.Kernel;
using AT.Misc;
using AT.Products.Arithmetic;
using AT.Products.Devices;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Picasso.Auto.Device;
using Picasso.Auto.WorkFlow;
using Picasso.General.Model;
using WP.inssl.Source;

namespace AT.Workflow.UserControls
{
    /// <summary>
    /// Every handler picks lot A or lot B from a tag of "1" or "2", or from an enLotID, and
    /// otherwise runs the same code for both cassettes. The WinForms timer ticks on the UI thread,
    /// so repaints and clicks never run at the same time.
    /// </summary>
    public class ucWaferLoaderNew : AT.Workflow.UserControls.ControlBase
    {
        /// <summary>
        /// Fetched from the plugin provider; the Load handler only checks that it exists and is
        /// initialized and reports it otherwise.
        /// </summary>
        private IWaferStage m_stage;
        private IAutoAlignment m_alignment;
        private IActiveFocus m_hardwareFocus;
        /// <summary>
        /// Built by InitDataTable with a composite primary key of cassette number and slot number,
        /// so each (cassette, slot) pair can appear in at most one row.
        /// </summary>
        private DataTable m_tableInspectTask;
        /// <summary>
        /// Holds the object that WaferInspector.Instance.CassetteA returned. State set here, such
        /// as UseState, LotID or Selected, is read by the inspector through that same object.
        /// </summary>
        public LotData m_LotDataA = null;
        public LotData m_LotDataB = null;
        /// <summary>
        /// Slot rows per cassette grid. The grids are numbered from the top down, so grid row 1 is
        /// slot 25 and grid row 25 is slot 1.
        /// </summary>
        private const int CST_SLOT_COUNT = 25;
        /// <summary>
        /// Index 0 is shown while the lot is not in place and index 1 while it stands in place;
        /// UpdateLotState picks between them.
        /// </summary>
        private Image[] m_lotStateImg;
        /// <summary>
        /// May be null when the plugin is absent, so calls on it use ?. or check Initialized first.
        /// </summary>
        private ISwitch m_plc;
        private System.Threading.Thread m_ThdQueryPLC = null;

        /// <summary>
        /// ForInspect by default, so inspection-only buttons and labels stay visible until RunAs is
        /// set to something else.
        /// </summary>
        private enRunAs m_runAs = enRunAs.ForInspect;

        /// <summary>
        /// InitializeComponent must run first, because InitCstControl copies anchor, size and
        /// colour from the designer's slot-25 controls to build the other 24 rows.
        /// </summary>
        public ucWaferLoaderNew()
        {
            InitializeComponent();
            InitCstControl();
            InitDataTable();
            // Image 0 is shown while the lot is not in position, image 1 while it is.
            m_lotStateImg = new Image[] { global::AT.Workflow.Properties.Resources.LOT, global::AT.Workflow.Properties.Resources.LOT2 };
            // Plugins are looked up once here. A missing plugin leaves the field null, and the
            // Load handler then reports it.
            m_stage = PluginProvider.QueryPlugin<IWaferStage>();
            m_plc = PluginProvider.QueryPlugin<ISwitch>();
            // Both lots are taken from the inspector singleton, so this control and the inspection
            // workflow share one set of lot state.
            m_LotDataA = WaferInspector.Instance.CassetteA;
            m_LotDataB = WaferInspector.Instance.CassetteB;
        }

        /// <summary>
        /// In manual load, lot A's register button turns green and asks for a Wafer ID. Turning
        /// manual load off copies button 2's text and prompt back onto button 1, so the two panels
        /// look the same again.
        /// </summary>
        public bool ManualLoad
        {
            get => m_bManualLoad;
            set
            {
                m_bManualLoad = value;
                if (m_bManualLoad)
                {
                    btnReg_Lot1.Text = "登记";
                    btnReg_Lot1.Appearance.BackColor = Color.LimeGreen;
                    txtInputLotID_1.NullText = "请输入Wafer ID";
                }
                else
                {
                    btnReg_Lot1.Text = btnReg_Lot2.Text;
                    btnReg_Lot1.Appearance.BackColor = Color.White;
                    txtInputLotID_1.NullText = txtInputLotID_2.NullText;
                }
            }
        }

        /// <summary>
        /// Shows the scan time, progress, stop, select and register controls only for ForInspect.
        /// UpdateWafers and UpdateLotState also branch on this value, and in ForLoad they skip most
        /// lot status text.
        /// </summary>
        public enRunAs RunAs
        {
            get => m_runAs;
            set
            {
                m_runAs = value;
                btnCleanAll1.Visible = m_runAs == enRunAs.ForInspect;
                btnCleanAll2.Visible = m_runAs == enRunAs.ForInspect;
                btnSelectAll1.Visible = m_runAs == enRunAs.ForInspect;
                btnSelectAll2.Visible = m_runAs == enRunAs.ForInspect;

                lblScanTime_Lot2.Visible = m_runAs == enRunAs.ForInspect;
                lblScanTime_Lot1.Visible = m_runAs == enRunAs.ForInspect;

                lblFinshed_all_Lot2.Visible = m_runAs == enRunAs.ForInspect;
                lblFinshed_all_Lot1.Visible = m_runAs == enRunAs.ForInspect;

                lblReamining_Lot1.Visible = m_runAs == enRunAs.ForInspect;
                lblReamining_Lot2.Visible = m_runAs == enRunAs.ForInspect;
                label62.Visible = m_runAs == enRunAs.ForInspect;
                label63.Visible = m_runAs == enRunAs.ForInspect;
                label67.Visible = m_runAs == enRunAs.ForInspect;
                label52.Visible = m_runAs == enRunAs.ForInspect;
                label51.Visible = m_runAs == enRunAs.ForInspect;
                label56.Visible = m_runAs == enRunAs.ForInspect;

                btnStopLot1.Visible = m_runAs == enRunAs.ForInspect;
                btnStopLot2.Visible = m_runAs == enRunAs.ForInspect;

                txtInputLotID_1.Visible =  m_runAs == enRunAs.ForInspect;
                txtInputLotID_2.Visible =  m_runAs == enRunAs.ForInspect;
                btnReg_Lot1.Visible =  m_runAs == enRunAs.ForInspect;
                btnReg_Lot2.Visible =  m_runAs == enRunAs.ForInspect;
            }
        }

        /// <summary>
        /// Wafer rows are repainted before the lot panel. UpdateLotState may change UseState
        /// through UpdateLotFinished, and that change is painted on this same pass.
        /// </summary>
        public void UpdateCST(enLotID _lotID)
        {
            UpdateWafers(_lotID);
            UpdateLotState(_lotID);
        }


        /// <summary>
        /// The designer supplies a header row and one slot row (slot 25) per grid. This adds the
        /// other 24 rows by copying those template controls, giving 26 rows in total.
        /// </summary>
        private void InitCstControl()
        {
            // DoubleBuffered is protected on Control, so it is set through reflection to reduce
            // flicker when the many row labels repaint.
            tableLayoutPanelCST1.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(tableLayoutPanelCST1, true, null);
            tableLayoutPanelCST2.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(tableLayoutPanelCST2, true, null);

            // Layout is suspended while 72 controls per grid are added, so the panel lays out once
            // at the end instead of after every Add.
            tableLayoutPanelCST1.SuspendLayout();
            tableLayoutPanelCST2.SuspendLayout();

            //增加一行控制SelectAll/Clean All 按键
            tableLayoutPanelCST1.RowCount = CST_SLOT_COUNT + 1;
            // One header row plus 25 slot rows.
            tableLayoutPanelCST2.RowCount = CST_SLOT_COUNT + 1;

            // Fixed height for the fully built grid; the panel around it has AutoScroll, so the
            // rows scroll when space is short.
            tableLayoutPanelCST1.Size = new Size(tableLayoutPanelCST1.Width, 548);
            tableLayoutPanelCST2.Size = new Size(tableLayoutPanelCST1.Width - 1, 548);

            // The slot-25 position labels start hidden; UpdateWafers later shows them for slots
            // where a wafer exists.
            lblCST1_INPOS_25.Visible = false;
            lblCST2_INPOS_25.Visible = false;
            lbl_CST1_Stat.Visible = true;
            lbl_CST2_Stat.Visible = true;

            // Tags have the form "cassette-slot". Wafer_CheckedChanged splits them on '-' to find
            // the wafer, so every slot checkbox must carry one.
            chkCST1_25.Tag = "1-25";
            chkCST2_25.Tag = "2-25";

            chkCST1_25.CheckedChanged += Wafer_CheckedChanged;
            chkCST2_25.CheckedChanged += Wafer_CheckedChanged;

            // i runs from 0 to 23 and builds slot 25 - i - 1 in grid row i + 2. For example, i = 0
            // gives slot 24 in row 2, and i = 23 gives slot 1 in row 25. So row r holds slot 26 -
            // r, the same mapping UpdateWafers uses.
            for (int i = 0; i < CST_SLOT_COUNT - 1; i++)
            {
                var chkCST1 = new CheckBox();
                chkCST1.Anchor = chkCST1_25.Anchor;
                chkCST1.AutoSize = chkCST1_25.AutoSize;
                // Runtime names follow a different pattern from the designer's chkCST1_25. Code
                // that looks controls up by name would need to match both patterns, but the shown
                // code finds cells by grid position instead.
                chkCST1.Name = string.Format("chk_CST1_{0}", CST_SLOT_COUNT - i - 1);
                chkCST1.Size = new Size(chkCST1_25.Width, chkCST1_25.Height);
                // "D2" pads the slot number to two digits, so slot 3 shows as "03", matching the
                // width of "25".
                chkCST1.Text = (CST_SLOT_COUNT - i - 1).ToString("D2");
                chkCST1.UseVisualStyleBackColor = true;
                chkCST1.Tag = string.Format("1-{0}", CST_SLOT_COUNT - i - 1);
                // Every generated checkbox shares one handler; the Tag set just above tells it
                // which cassette and slot changed.
                chkCST1.CheckedChanged += Wafer_CheckedChanged;


                var chkCST2 = new CheckBox();
                chkCST2.Anchor = chkCST2_25.Anchor;
                chkCST2.AutoSize = chkCST2_25.AutoSize;
                chkCST2.Name = string.Format("chk_CST2_{0}", CST_SLOT_COUNT - i - 1);
                chkCST2.Size = new Size(chkCST2_25.Width, chkCST2_25.Height);
                chkCST2.Text = (CST_SLOT_COUNT - i - 1).ToString("D2");
                chkCST2.UseVisualStyleBackColor = true;
                chkCST1.Visible = true; //管控显示与隐藏
                chkCST2.Visible = true;
                chkCST2.Tag = string.Format("2-{0}", CST_SLOT_COUNT - i - 1);
                chkCST2.CheckedChanged += Wafer_CheckedChanged;


                // Column 1 label, styled like the slot-25 template. UpdateWafers fills it with the
                // displayed wafer number and colours it by scan state.
                var lblCST1 = new Label();
                lblCST1.AutoSize = lblCST1_INPOS_25.AutoSize;
                lblCST1.BackColor = lblCST1_INPOS_25.BackColor;
                lblCST1.Dock = lblCST1_INPOS_25.Dock;
                lblCST1.ForeColor = lblCST1_INPOS_25.ForeColor;
                lblCST1.Margin = new Padding(6, 3, 6, 3);
                lblCST1.Name = string.Format("lblCST1_INPOS_{0}", CST_SLOT_COUNT - i - 1);
                lblCST1.TextAlign = ContentAlignment.MiddleCenter;

                var lblCST2 = new Label();
                lblCST2.AutoSize = lblCST2_INPOS_25.AutoSize;
                lblCST2.BackColor = lblCST2_INPOS_25.BackColor;
                lblCST2.Dock = lblCST2_INPOS_25.Dock;
                lblCST2.ForeColor = lblCST2_INPOS_25.ForeColor;
                lblCST2.Margin = new Padding(6, 3, 6, 3);
                lblCST2.Name = string.Format("lblCST2_INPOS_{0}", CST_SLOT_COUNT - i - 1);
                lblCST2.TextAlign = ContentAlignment.MiddleCenter;

                lblCST1.Visible = true;
                lblCST2.Visible = true;


                // Column 2 label. It shows "--" until UpdateWafers writes the scan state text.
                var lblSt1 = new Label();
                lblSt1.Anchor = lblCST1_Stat25.Anchor;
                lblSt1.AutoSize = lblCST1_Stat25.AutoSize;
                lblSt1.Name = string.Format("lblCST1_Stat{0}", CST_SLOT_COUNT - i - 1);
                lblSt1.Text = "--";
                lblSt1.BackColor = lblCST1_Stat25.BackColor;
                lblSt1.ForeColor = lblCST1_Stat25.ForeColor;
                lblSt1.TextAlign = ContentAlignment.MiddleCenter;

                var lblSt2 = new Label();
                lblSt2.Anchor = lblCST2_Stat25.Anchor;
                lblSt2.AutoSize = lblCST2_Stat25.AutoSize;
                lblSt2.Name = string.Format("lblCST2_Stat{0}", CST_SLOT_COUNT - i - 1);
                lblSt2.Text = "--";
                lblSt2.BackColor = lblCST2_Stat25.BackColor;
                lblSt2.ForeColor = lblCST2_Stat25.ForeColor;
                lblSt2.TextAlign = ContentAlignment.MiddleCenter;

                lblSt1.Visible = true;
                lblSt2.Visible = true;



                // Column 0 is the checkbox, column 1 the number label and column 2 the state
                // label. UpdateWafers reads the cells back by these same column indexes.
                tableLayoutPanelCST1.Controls.Add(chkCST1, 0, i + 2);
                tableLayoutPanelCST1.Controls.Add(lblCST1, 1, i + 2);
                tableLayoutPanelCST1.Controls.Add(lblSt1, 2, i + 2);

                tableLayoutPanelCST2.Controls.Add(chkCST2, 0, i + 2);
                tableLayoutPanelCST2.Controls.Add(lblCST2, 1, i + 2);
                tableLayoutPanelCST2.Controls.Add(lblSt2, 2, i + 2);


                // Each added row gets the same 20-pixel absolute height as the designer rows, so
                // all 26 rows stay evenly spaced.
                tableLayoutPanelCST1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
                tableLayoutPanelCST2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            }

            // ResumeLayout(false) skips an immediate layout; PerformLayout then applies one layout
            // pass for all the added rows.
            tableLayoutPanelCST1.ResumeLayout(false);
            tableLayoutPanelCST2.ResumeLayout(false);
            tableLayoutPanelCST1.PerformLayout();
            tableLayoutPanelCST2.PerformLayout();
        }

        /// <summary>
        /// Copies a checkbox state into the wafer's Selected flag. For example, tag "2-7" selects
        /// m_LotDataB.Wafers[7]. When UpdateWafers sets Checked in code, this handler also runs and
        /// writes the value back. When a row is forced unchecked in an error state, this clears
        /// Selected on an existing wafer.
        /// </summary>
        private void Wafer_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            string[] waferSlots = chk.Tag.ToString().Split('-');
            // A tag without a '-' gives a single part and is ignored.
            if (waferSlots.Length < 2) return;

            int cstNo = int.Parse(waferSlots[0]);
            int slotNo = int.Parse(waferSlots[1]);

            // Any cassette number other than 1 selects lot B.
            LotData lot = cstNo == 1 ? m_LotDataA : m_LotDataB;
            WaferData wafer = lot.Wafers[slotNo];
            // Slots with no wafer never become selected, even if their box is ticked.
            if (wafer != null && wafer.Exist)
            {
                wafer.Selected = chk.Checked;
            }
        }

        /// <summary>
        /// Task table with cassette, slot, size, group, status and a reserved text column.
        /// </summary>
        private void InitDataTable()
        {
            m_tableInspectTask = new DataTable();
            m_tableInspectTask.Columns.Add(new DataColumn("casette_no", typeof(int)));
            m_tableInspectTask.Columns.Add(new DataColumn("slot_no", typeof(int)));
            m_tableInspectTask.Columns.Add(new DataColumn("wafer_size", typeof(string)));
            m_tableInspectTask.Columns.Add(new DataColumn("group_no", typeof(int)));
            m_tableInspectTask.Columns.Add(new DataColumn("status", typeof(string)));
            m_tableInspectTask.Columns.Add(new DataColumn("reserved", typeof(string)));
            m_tableInspectTask.PrimaryKey = new DataColumn[] { m_tableInspectTask.Columns["casette_no"], m_tableInspectTask.Columns["slot_no"] };
        }

        /// <summary>
        /// A locked lot shows an orange button offering to unlock; an unlocked lot shows a white
        /// button offering to lock. The registration handler calls this with true right after a lot
        /// is registered.
        /// </summary>
        public void UpdateLockerUI(enLotID _lotID, bool bLocked)
        {
            var btnTarget = _lotID == enLotID.A ? btnLockDoor_Lot1 : btnLockDoor_Lot2;
            if (bLocked)
            {
                btnTarget.Appearance.BackColor = Color.FromArgb(255, 128, 0);
                btnTarget.Text = "解锁仓门";
            }
            else
            {
                btnTarget.Appearance.BackColor = Color.White;
                btnTarget.Text = "加锁仓门";
            }
        }

        /// <summary>
        /// Repaints the slot rows of one cassette from its wafer data. Each row's number and state
        /// label is shown only when a wafer exists, and its colour and text come from ScanState.
        /// </summary>
        private void UpdateWafers(enLotID _lotID)
        {
            var lotData = _lotID == enLotID.A ? m_LotDataA : m_LotDataB;
            // A missing lot leaves the grid as it was.
            if (lotData == null) return;

            TableLayoutPanel tlp = _lotID == enLotID.A ? tableLayoutPanelCST1 : tableLayoutPanelCST2;

            Control chkBox = null;
            Control lblPadding = null;
            Control lblState = null;

            // Rows 1 through Wafers.Count are visited; row 0 is the header. With 25 wafers this
            // covers every slot row.
            int totalRowInTLP = lotData.Wafers.Count;

            // This always targets cassette 1's grid, whichever lot is being updated.
            tableLayoutPanelCST1.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(tableLayoutPanelCST1, true, null);

            tlp.SuspendLayout();
            for (int i = 1; i <= totalRowInTLP; i++)
            {
                chkBox = tlp.GetControlFromPosition(0, i);
                lblPadding = tlp.GetControlFromPosition(1, i);
                lblState = tlp.GetControlFromPosition(2, i);
                // Visits only rows holding a checkbox and two labels, the layout InitCstControl
                // builds.
                if (chkBox is CheckBox && lblPadding is Label && lblState is Label)
                {
                    // Converts the row to a slot number: row 1 reads slot 25 and row 25 reads slot
                    // 1, matching the order in which the rows were built.
                    var wafer = lotData.Wafers[CST_SLOT_COUNT - i + 1];
                    if (wafer == null) continue;

                    // While inspecting, the checkbox can be toggled only in manual inspect mode.
                    // In load mode it is always enabled. The state branches below may disable it
                    // again.
                    if (RunAs == enRunAs.ForInspect)
                    {
                        chkBox.Visible = true;
                        chkBox.Enabled = (WaferInspector.Instance.InspectMode == enInspectMode.Manual);
                        ((CheckBox)chkBox).Checked = wafer.Selected;
                    }
                    else if (RunAs == enRunAs.ForLoad)
                    {
                        chkBox.Visible = true;
                        chkBox.Enabled = true;
                        ((CheckBox)chkBox).Checked = wafer.Selected;
                    }

                    // Absent wafers keep their checkbox but hide the number and state labels.
                    lblPadding.Visible = wafer.Exist;
                    lblState.Visible = wafer.Exist;

                    // Exactly one state branch applies per wafer. States not listed here keep
                    // whatever colours and text the label already had.
                    if (wafer.ScanState == enWaferScanState.None)
                    {
                        ((Label)lblPadding).ForeColor = Color.White;
                        ((Label)lblPadding).BackColor = Color.DimGray;

                        lblState.Text = "";
                        lblState.ForeColor = Color.Black;
                    }
                    else if (wafer.ScanState == enWaferScanState.InError)
                    {
                        // Error rows are disabled and unticked. Unticking goes through
                        // Wafer_CheckedChanged, so the wafer also drops out of the selection.
                        chkBox.Enabled = false;
                        ((CheckBox)chkBox).Checked = false;

                        ((Label)lblPadding).ForeColor = Color.White;
                        ((Label)lblPadding).BackColor = Color.Red;

                        lblState.ForeColor = Color.Red;
                        lblState.Text = "异常";

                        // The error text is refined by the slot state. Normal keeps the plain
                        // error text, and any state not listed falls back to "other".
                        switch (wafer.SlotState)
                        {
                            case WaferLoader.SlotState.CrossSlot:
                                lblState.Text = "异常:斜片";
                                break;
                            case WaferLoader.SlotState.DoubleSlot:
                                lblState.Text = "异常:过厚/叠片";
                                break;
                            case WaferLoader.SlotState.ThinSlot:
                                lblState.Text = "异常:过薄";
                                break;
                            case WaferLoader.SlotState.Normal:
                                break;
                            default:
                                lblState.Text = "异常:其它";
                                break;
                        }
                    }
                    else if (wafer.ScanState == enWaferScanState.PickupFailed || wafer.ScanState == enWaferScanState.Inspected_FailPick)
                    {
                        // A failed pick, before or after inspection, is handled like a mapping
                        // error: the row is locked and unselected.
                        chkBox.Enabled = false;
                        ((CheckBox)chkBox).Checked = false;

                        ((Label)lblPadding).ForeColor = Color.White;
                        ((Label)lblPadding).BackColor = Color.Red;

                        lblState.ForeColor = Color.Red;
                        lblState.Text = "取片失败";
                    }
                    else if (wafer.ScanState == enWaferScanState.PreAlignFailed)
                    {
                        // A failed pre-alignment also locks and unselects the row.
                        chkBox.Enabled = false;
                        ((CheckBox)chkBox).Checked = false;

                        ((Label)lblPadding).ForeColor = Color.White;
                        ((Label)lblPadding).BackColor = Color.Red;

                        lblState.ForeColor = Color.Red;
                        lblState.Text = "预对准失败";
                    }
                    else if (wafer.ScanState == enWaferScanState.Inspectting)
                    {
                        ((Label)lblPadding).ForeColor = Color.White;
                        ((Label)lblPadding).BackColor = Color.Red;

                        lblState.ForeColor = Color.Black;
                        // "P0" shows the progress fraction as a whole percentage, so 0.42 reads as
                        // 42 percent.
                        lblState.Text = "扫描中..." + wafer.ScanPercent.ToString("P0");

                        // Elapsed time is measured from ScanBegin1 to now. The colons are escaped
                        // because a custom TimeSpan format treats ':' as an unknown literal. For
                        // example, 3725 seconds reads "01:02:05".
                        UpdateCurWaferScantime(wafer, (DateTime.Now.Subtract(wafer.ScanBegin1)).ToString(@"hh\:mm\:ss"),
                            wafer.RemainingTime.ToString(@"hh\:mm\:ss"));
                    }
                    else if (wafer.ScanState == enWaferScanState.Inspected_OK)
                    {
                        ((Label)lblPadding).ForeColor = Color.Black;
                        ((Label)lblPadding).BackColor = Color.MediumAquamarine;

                        lblState.ForeColor = Color.Black;
                        lblState.Text = "完成";

                        if (RunAs == enRunAs.ForInspect)
                        {
                            //手动显示花费时间
                            TimeSpan ts = new TimeSpan(wafer.ScanEnd1.Ticks - wafer.ScanBegin1.Ticks);
                            lblState.Text = "完成 " + ts.ToString(@"hh\:mm\:ss");
                        }

                        // A finished wafer resets the lot's time labels to placeholders, but only
                        // in manual load, because UpdateCurWaferScantime filters on that.
                        UpdateCurWaferScantime(wafer, "-:-:-", "-:-:-");
                    }
                    else if (wafer.ScanState == enWaferScanState.Inspected_FailInspect)
                    {
                        ((Label)lblPadding).ForeColor = Color.White;
                        ((Label)lblPadding).BackColor = Color.Red;

                        lblState.ForeColor = Color.Red;
                        lblState.Text = "出错/中止";
                        // Failed or aborted inspections also reset the time labels.
                        UpdateCurWaferScantime(wafer, "-:-:-", "-:-:-");
                    }
                    else if (wafer.ScanState == enWaferScanState.Inspected_NoMapFile)
                    {
                        ((Label)lblPadding).ForeColor = Color.White;
                        ((Label)lblPadding).BackColor = Color.Red;

                        lblState.ForeColor = Color.Red;
                        lblState.Text = "Map不存在跳过";
                        UpdateCurWaferScantime(wafer, "-:-:-", "-:-:-");
                    }
                    else if (wafer.ScanState == enWaferScanState.Inspected_ReadIDFail)
                    {
                        ((Label)lblPadding).ForeColor = Color.White;
                        ((Label)lblPadding).BackColor = Color.Red;

                        lblState.ForeColor = Color.Red;
                        lblState.Text = "读取WID失败";
                    }

                    // Displayed number = lot SlotBegin + slot - 1. With SlotBegin 101, slot 3
                    // shows 103; with the default of 1, the slot number shows as is.
                    lblPadding.Text = ((wafer.ParentLot.SlotBegin) + wafer.SlotNo - 1).ToString();
                }
            }
            // ResumeLayout(true) lays out the grid once after all rows have changed.
            tlp.ResumeLayout(true);
        }

        /// <summary>
        /// Writes one wafer's times into its lot's labels, but only for manual load while
        /// inspecting; in that mode UpdateLotState leaves these labels alone during scanning. The
        /// 0.01 check keeps the previous values until the wafer is more than 1 percent scanned.
        /// </summary>
        private void UpdateCurWaferScantime(WaferData _curWafer, string strScanTime, string strReaminingTime)
        {
            if (ManualLoad && RunAs == enRunAs.ForInspect)
            {
                // The wafer's parent lot picks the panel, so the call works for either cassette.
                var lblScanTime = _curWafer.ParentLot.LotPosID == enLotID.A ? lblScanTime_Lot1 : lblScanTime_Lot2;
                var lblFinshedAll = _curWafer.ParentLot.LotPosID == enLotID.A ? lblFinshed_all_Lot1 : lblFinshed_all_Lot2;
                var lblRemaining = _curWafer.ParentLot.LotPosID == enLotID.A ? lblReamining_Lot1 : lblReamining_Lot2;

                if (_curWafer.ScanPercent > 0.01)
                {
                    lblScanTime.Text = strScanTime;
                    lblFinshedAll.Text = "-/-";
                    lblRemaining.Text = strReaminingTime;
                }
            }
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it queues itself with BeginInvoke and
        /// returns before the controls change.
        /// </summary>
        public void UpdateRegButtonState(enLotID _lotID, bool bVisible, bool bEnable)
        {
            if (InvokeRequired)
            {
                Action<enLotID, bool, bool> act = UpdateRegButtonState;
                BeginInvoke(act, _lotID, bVisible, bEnable);
            }
            else
            {
                if (_lotID == enLotID.A)
                {
                    txtInputLotID_1.Visible = bVisible;
                    txtInputLotID_1.Enabled = bEnable;
                    btnReg_Lot1.Visible = bVisible;
                    btnReg_Lot1.Enabled = bEnable;
                }
                else if (_lotID == enLotID.B)
                {
                    txtInputLotID_2.Visible = bVisible;
                    txtInputLotID_2.Enabled = bEnable;
                    btnReg_Lot2.Visible = bVisible;
                    btnReg_Lot2.Enabled = bEnable;
                }
            }
        }
        /// <summary>
        /// Changes only the enabled state and does not marshal, so it must be called on the UI
        /// thread.
        /// </summary>
        public void UpdateRegButtonState(enLotID _lotID, bool bEnable)
        {
            if (_lotID == enLotID.A)
            {
                txtInputLotID_1.Enabled = bEnable;
                btnReg_Lot1.Enabled = bEnable;
            }
            else if (_lotID == enLotID.B)
            {
                txtInputLotID_2.Enabled = bEnable;
                btnReg_Lot2.Enabled = bEnable;
            }
        }

        /// <summary>
        /// Repaints one lot panel from the lot's stand state, use state and lug state. In some
        /// states it also writes the lot's register command to the PLC on every timer tick.
        /// </summary>
        private void UpdateLotState(enLotID _lotID)
        {
            var lotData = _lotID == enLotID.A ? m_LotDataA : m_LotDataB;
            if (lotData == null) return;

            //连接控件
            Label lbl_CST_LOTID = null;
            Label lbl_CST_Stat = null;
            Label lbl_Lug_CST = null;
            UltraButton btnClearAll = null;
            UltraButton btnSelectAll = null;
            Label lblScanTime = null;
            Label lblFinshed = null;
            Label lblRemaining = null;
            PictureBox picLotState = null;
            Panel panelCST = null;
            Label lblMsg = null;
            UltraButton btnMap = null;
            UltraButton btnLock = null;
            UltraButton btnStop = null;
            Label lblLotBRole = null;
            UltraTextEditor txtInput = null;
            UltraButton btnReg = null;
            UltraButton btnSetStart = null;
            Label lblBeginVal = null;
            Label lblMsgExt = null;
            if (_lotID == enLotID.A)
            {
                lbl_CST_LOTID = this.lbl_CST1_LOTID;
                lbl_CST_Stat = this.lbl_CST1_Stat;
                lbl_Lug_CST = this.lbl_Lug_CST1;
                btnClearAll = this.btnCleanAll1;
                btnSelectAll = this.btnSelectAll1;
                lblScanTime = this.lblScanTime_Lot1;
                lblFinshed = this.lblFinshed_all_Lot1;
                lblRemaining = this.lblReamining_Lot1;
                picLotState = this.picLotState1;
                panelCST = this.panelCST1;
                lblMsg = this.lbl_Msg_Lot1;
                btnMap = this.btnMap_Lot1;
                btnLock = this.btnLockDoor_Lot1;
                btnStop = this.btnStopLot1;
                lblLotBRole = this.lblLotA;
                txtInput = this.txtInputLotID_1;
                btnReg = this.btnReg_Lot1;
                btnSetStart = this.btnSetStartNo1;
                lblBeginVal = this.lblSlotBeginVal1;
                lblMsgExt = this.lb_Msg_Ext_1;
            }
            else
            {
                lbl_CST_LOTID = this.lbl_CST2_LOTID;
                lbl_CST_Stat = this.lbl_CST2_Stat;
                lbl_Lug_CST = this.lbl_Lug_CST2;
                btnClearAll = this.btnCleanAll2;
                btnSelectAll = this.btnSelectAll2;
                lblScanTime = this.lblScanTime_Lot2;
                lblFinshed = this.lblFinshed_all_Lot2;
                lblRemaining = this.lblReamining_Lot2;
                picLotState = this.picLotState2;
                panelCST = this.panelCST2;
                lblMsg = this.lbl_Msg_Lot2;
                btnMap = this.btnMap_Lot2;
                btnLock = this.btnLockDoor_Lot2;
                btnStop = this.btnStopLot2;
                lblLotBRole = this.lblLotB;
                txtInput = this.txtInputLotID_2;
                btnReg = this.btnReg_Lot2;
                btnSetStart = this.btnSetStartNo2;
                lblBeginVal = this.lblSlotBeginVal2;
                lblMsgExt = this.lb_Msg_Ext_2;
            }

            // Runs first so that a lot that just finished is already Scan_Finished when the
            // branches below read UseState.
            UpdateLotFinished(lotData);

            lbl_CST_LOTID.Text = lotData.LotID;
            lblBeginVal.Text = lotData.SlotBegin.ToString();

            // A lot that is not in place shows as absent, whatever its use state.
            if (lotData.LotStandState == enLotStandState.NotStand)
            {
                //LOT不在位且已检测完成时清除该LOT的信息
                if (lotData.UseState == enLotUseState.Scan_Finished)
                {
                    AT.Logging.Log.Info(this, string.Format("lotData Initialize，m_bManualLoad：{0}", m_bManualLoad));
                    if (!m_bManualLoad)
                    {
                        lotData.Initialize();
                        m_lotsFinshedExe.Remove(lotData);
                        txtInput.Text = "";
                    }
                }

                lbl_CST_Stat.ForeColor = Color.White;
                lbl_CST_Stat.Text = "不在位";
                lbl_CST_Stat.BackColor = Color.DimGray;

                btnClearAll.Visible = false;
                btnSelectAll.Visible = false;

                btnMap.Visible = false;
                btnStop.Visible = false;

                lblScanTime.Text = "-:-:-";
                lblFinshed.Text = "-/-";
                lblRemaining.Text = "-:-:-";
                picLotState.Image = m_lotStateImg[0];
                lblMsg.Text = "LOT未放置";
                lblMsg.ForeColor = Color.Black;
                lblMsg.BackColor = Color.Transparent;
                lblMsgExt.Visible = false;

                // While absent, the size is dropped and only the cassette letter is shown.
                lblLotBRole.Text = (lotData.LotPosID == enLotID.A) ? "片库:A" : "片库:B";

                //启用设置起始SlotNO
                btnSetStart.Enabled = true;

                // Registration is offered while the cassette is empty, but the button is enabled
                // only in manual load.
                if (ManualLoad)
                {
                    UpdateRegButtonState(_lotID, true, true);
                }
                else
                {
                    UpdateRegButtonState(_lotID, true, false);
                }
            }
            else
            {
                // A lot standing in place shows its map, stop and select controls, and the lock
                // button stays hidden.
                btnClearAll.Visible = true;
                btnSelectAll.Visible = true;

                btnMap.Visible = true;
                btnStop.Visible = true;
                btnLock.Visible = false;

                // Select-all and clear-all respond only in manual inspect mode.
                btnClearAll.Enabled = (WaferInspector.Instance.InspectMode == enInspectMode.Manual);
                btnSelectAll.Enabled = (WaferInspector.Instance.InspectMode == enInspectMode.Manual);

                lbl_CST_Stat.ForeColor = Color.White;
                lbl_CST_Stat.Text = "在位";
                lbl_CST_Stat.BackColor = Color.ForestGreen;
                lbl_CST_Stat.Visible = true;
                picLotState.Image = m_lotStateImg[1];

                // Starts at "4", so a size outside the listed cases is labelled 4 inch.
                var strSizeLbl = "4";
                switch (lotData.WaferSize)
                {
                    case WaferSize.WS_4Inch:
                        strSizeLbl = "4";
                        break;
                    case WaferSize.WS_6Inch:
                        strSizeLbl = "6";
                        break;
                    case WaferSize.WS_8Inch:
                        strSizeLbl = "8";
                        break;
                    case WaferSize.WS_12Inch:
                        strSizeLbl = "12";
                        break;
                    default:
                        break;
                }

                if (lotData.LotPosID == enLotID.A)
                {
                    lblLotBRole.Text = "片库:A 尺寸:" + strSizeLbl + "\"";
                }
                else
                {
                    lblLotBRole.Text = "片库:B 尺寸:" + strSizeLbl + "\"";
                }

                txtInput.Visible = true;
                btnReg.Visible = true;

                // An in-place lot that has not been registered. The register controls are enabled
                // here only in auto mode while an inspection runs; otherwise they keep their
                // previous enabled state.
                if (lotData.UseState == enLotUseState.Unknown)
                {
                    if (RunAs == enRunAs.ForInspect)
                    {
                        lbl_CST_Stat.ForeColor = Color.White;
                        lbl_CST_Stat.Text = "未登记";
                        lbl_CST_Stat.BackColor = Color.ForestGreen;

                        lblScanTime.Text = "-:-:-";
                        lblFinshed.Text = "-/-";
                        lblRemaining.Text = "-:-:-";

                        lblMsg.Text = "LOT在位,未登记";
                        lblMsg.ForeColor = Color.Black;
                        lblMsg.BackColor = Color.Transparent;
                        lblMsgExt.Visible = false;

                        panelCST.BackColor = SystemColors.Control;

                        if (WaferInspector.Instance.InspectMode == enInspectMode.Auto)
                        {
                            if (Global.IsInspecting)
                            {
                                txtInput.Enabled = true;
                                btnReg.Enabled = true;
                            }
                        }
                    }
                }
                else if (lotData.UseState == enLotUseState.MapScanning)
                {
                    lbl_CST_Stat.ForeColor = Color.White;
                    lbl_CST_Stat.Text = "扫描片库";
                    lbl_CST_Stat.BackColor = Color.ForestGreen;

                    lblScanTime.Text = "-:-:-";
                    lblFinshed.Text = "-/-";
                    lblRemaining.Text = "-:-:-";

                    panelCST.BackColor = SystemColors.Control;
                    lblMsg.Text = "片库扫描中...";
                    lblMsg.ForeColor = Color.Black;
                    lblMsg.BackColor = Color.Transparent;
                    lblMsgExt.Visible = false;
                }
                else if (lotData.UseState == enLotUseState.Registered)
                {
                    // On each tick while registered, input is locked and the PLC receives the
                    // register command with true.
                    if (RunAs == enRunAs.ForInspect)
                    {
                        lbl_CST_Stat.ForeColor = Color.White;
                        lbl_CST_Stat.Text = "已登记";
                        lbl_CST_Stat.BackColor = Color.ForestGreen;
                        lblScanTime.Text = "-:-:-";
                        lblFinshed.Text = "-/-";
                        lblRemaining.Text = "-:-:-";

                        panelCST.BackColor = SystemColors.Control;

                        lblMsg.Text = "LOT登记成功";
                        lblMsg.ForeColor = Color.Black;
                        lblMsg.BackColor = Color.Transparent;
                        lblMsgExt.Visible = false;

                        txtInput.Enabled = false;
                        btnReg.Enabled = false;
                        btnSetStart.Enabled = false;

                        //设置Load Finished
                        if (_lotID == enLotID.A)
                        {
                            m_plc?.WriteDeviceCmd(PLCCmdCode.RegLot1Wafer_OFF, true);
                        }
                        else if (_lotID == enLotID.B)
                        {
                            m_plc?.WriteDeviceCmd(PLCCmdCode.RegLot2Wafer_OFF, true);
                        }
                    }
                }
                else if (lotData.UseState == enLotUseState.InspectScanning)
                {
                    // While scanning, selection and registration are locked. The register command
                    // keeps being written as true.
                    if (RunAs == enRunAs.ForInspect)
                    {
                        lbl_CST_Stat.ForeColor = Color.White;
                        lbl_CST_Stat.Text = "扫描中";
                        lbl_CST_Stat.BackColor = Color.ForestGreen;

                        panelCST.BackColor = Color.FromArgb(255, 128, 128);

                        //手动加载模式下不更新
                        if (!ManualLoad)
                        {
                            // Lot-level times come from the lot's own ScanBegin and TimeRemaining.
                            // In manual load, UpdateCurWaferScantime writes these labels per wafer
                            // instead.
                            lblScanTime.Text = (DateTime.Now.Subtract(lotData.ScanBegin)).ToString(@"hh\:mm\:ss");
                            lblFinshed.Text = lotData.ScanedWafers.ToString() + "/" + lotData.TotalWafers.ToString();
                            lblRemaining.Text = lotData.TimeRemaining.ToString(@"hh\:mm\:ss");
                        }

                        btnClearAll.Enabled = false;
                        btnSelectAll.Enabled = false;

                        lblMsg.Text = "正在检测该LOT...";
                        lblMsg.ForeColor = Color.Black;
                        lblMsg.BackColor = Color.Transparent;
                        lblMsgExt.Visible = false;

                        txtInput.Enabled = false;
                        btnReg.Enabled = false;
                        btnSetStart.Enabled = false;

                        if (_lotID == enLotID.A)
                        {
                            m_plc?.WriteDeviceCmd(PLCCmdCode.RegLot1Wafer_OFF, true);
                        }
                        else if (_lotID == enLotID.B)
                        {
                            m_plc?.WriteDeviceCmd(PLCCmdCode.RegLot2Wafer_OFF, true);
                        }

                        // A scanning lot is dropped from the finished set, so once this scan
                        // completes, UpdateLotFinished can report it again.
                        m_lotsFinshedExe.Remove(lotData);
                    }
                } else if (lotData.UseState == enLotUseState.Scan_Finished)
                {
                    if (RunAs == enRunAs.ForInspect)
                    {
                        lbl_CST_Stat.ForeColor = Color.White;
                        lbl_CST_Stat.Text = "完成";
                        lbl_CST_Stat.BackColor = Color.ForestGreen;

                        panelCST.BackColor = Color.MediumAquamarine;
                        if (!ManualLoad)
                        {
                            lblFinshed.Text = lotData.ScanedWafers.ToString() + "/" + lotData.TotalWafers.ToString();
                        }
                        else
                        {
                            // Manual load shows the scanned count without a total.
                            lblFinshed.Text = lotData.ScanedWafers.ToString() + "/" + "-";
                        }

                        lblRemaining.Text = "0:0:0";

                        // CalLotYield also recolours lblMsg and fills lblMsgExt, so it must get
                        // this lot's labels.
                        lblMsg.Text = "LOT检测完成 " + CalLotYield(lotData, lblMsg, lblMsgExt);

                        txtInput.Enabled = true;
                        btnReg.Enabled = true;

                        txtInput.Visible = true;
                        btnReg.Visible = true;
                        btnSetStart.Enabled = true;

                        if (_lotID == enLotID.A)
                        {
                            m_plc?.WriteDeviceCmd(PLCCmdCode.RegLot1Wafer_OFF, false);
                        }
                        else if (_lotID == enLotID.B)
                        {
                            m_plc?.WriteDeviceCmd(PLCCmdCode.RegLot2Wafer_OFF, false);
                        }
                    }
                }
                else if (lotData.UseState == enLotUseState.Stopped)
                {
                    lbl_CST_Stat.ForeColor = Color.White;
                    lbl_CST_Stat.Text = "停用";
                    lbl_CST_Stat.BackColor = Color.FromArgb(192, 0, 0);

                    panelCST.BackColor = SystemColors.Control;

                    lblMsg.Text = "LOT停用";
                    lblMsg.ForeColor = Color.Black;
                    lblMsg.BackColor = Color.Transparent;
                    lblMsgExt.Visible = false;

                    txtInput.Enabled = true;
                    btnReg.Enabled = true;

                    txtInput.Visible = true;
                    btnReg.Visible = true;
                    btnSetStart.Enabled = true;

                    if (_lotID == enLotID.A)
                    {
                        m_plc?.WriteDeviceCmd(PLCCmdCode.RegLot1Wafer_OFF, false);
                    }
                    else if (_lotID == enLotID.B)
                    {
                        m_plc?.WriteDeviceCmd(PLCCmdCode.RegLot2Wafer_OFF, false);
                    }
                }
            }

            // A protruding-wafer alarm shows whatever the stand or use state is; the select-all
            // and register handlers refuse such a lot.
            if (lotData.LotLugState == enLugState.PreLug)
            {
                lbl_Lug_CST.Visible = true;
                lbl_Lug_CST.ForeColor = Color.White;
                lbl_Lug_CST.Text = "凸片";
                lbl_Lug_CST.BackColor = Color.FromArgb(192, 0, 0);
            }
            else
            {
                lbl_Lug_CST.Visible = false;
            }
        }
        
        /// <summary>
        /// Yield = sum of (Item2 - Item3) / sum of Item2, over Inspected_OK wafers whose Tag is a
        /// Tuple&lt;float,int,int,string,string&gt;. For example, (100, 5) and (200, 10) give 285 /
        /// 300 = 0.95, shown as 95%. The target Item1 comes from the last wafer counted. Below
        /// target, lblMsg turns orange-red; otherwise the normal colours return. Any exception is
        /// logged and yields an empty string.
        /// </summary>
        string CalLotYield(LotData _lotData, Label lbl_Msg_Output, Label lbMsgExt)
        {
            try
            {
                string strRet = "良率：";
                int iHoloPosAll = 0;
                int iWaterCnt = 0;
                int iTotalWater = 0;
                int iActWater = 0;
                float fRetTarge = 0;
                string fPrefix = "";

                var strFormat = "共{0}片,完成{1}片,良率不包含未完成检测晶圆";

                iTotalWater = _lotData.TotalWafers;
                foreach (KeyValuePair<int, WaferData> kvp in _lotData.Wafers)
                {
                    if (kvp.Value.ScanState != enWaferScanState.Inspected_OK)
                    {
                        continue;
                    }

                    object _objLot = kvp.Value.Tag;
                    if (_objLot == null)
                    {
                        continue;
                    }

                    // Wafers whose Tag is another type are skipped without error, like wafers
                    // without a Tag.
                    Tuple<float, int, int, string, string> _objInfo = _objLot as Tuple<float, int, int, string, string>;
                    if (_objInfo == null)
                        continue;
                    iHoloPosAll += _objInfo.Item2 - _objInfo.Item3;
                    iWaterCnt += _objInfo.Item2;
                    fRetTarge = _objInfo.Item1;
                    fPrefix = _objInfo.Item5;
                    ++iActWater;
                }
                // If no wafer was counted, both sums are 0 and the float division gives NaN. A NaN
                // comparison is false, so the normal colours are used.
                float fRetCorr = (float)iHoloPosAll / (float)iWaterCnt;
                strRet += (fRetCorr * 100).ToString() + "%";

                if (fRetCorr < fRetTarge)
                {
                    lbl_Msg_Output.ForeColor = Color.White;
                    lbl_Msg_Output.BackColor = Color.FromArgb(237, 64, 20);
                }
                else
                {
                    lbl_Msg_Output.ForeColor = Color.Black;
                    lbl_Msg_Output.BackColor = Color.Transparent;
                }
                lbMsgExt.Visible = true;
                // Shows the lot's TotalWafers next to the number of wafers that were counted into
                // the yield.
                lbMsgExt.Text = string.Format(strFormat, iTotalWater,
iActWater);

                return strRet;
            }
            catch (Exception libe)
            {
                AT.Logging.Log.Error(this, "ucWaferLoaderNew CalLotYield() error", libe);
                return "";
            }
        }

        ///<summary>
        ///走到这一步说明Job执行过程中出现了异常,需要做一些收尾的工作
        ///</summary>
        public void OnFailed()
        {
            // Rolls lot state back after a failed job: Registered returns to Unknown so the lot
            // must be registered again, and InspectScanning becomes Scan_Finished. All other
            // states are left as they are. A null lot is skipped.
            LotData[] lotsToProcess = { m_LotDataA, m_LotDataB };
            foreach (var lot in lotsToProcess)
            {
                if (lot == null) continue;
                switch (lot.UseState)
                {
                    case enLotUseState.Unknown:
                        break;
                    case enLotUseState.Registered:
                        lot.UseState = enLotUseState.Unknown;
                        break;
                    case enLotUseState.InspectScanning:
                        lot.UseState = enLotUseState.Scan_Finished;
                        break;
                    case enLotUseState.Scan_Finished:
                        break;
                    case enLotUseState.Stopped:
                        break;
                    case enLotUseState.MapScanning:
                        break;
                    case enLotUseState.InspectPausing:
                        break;
                    case enLotUseState.Disable:
                        break;
                    default:
                        break;
                }
            }
            // Both register commands are written as false, but only when the PLC is present and
            // initialized.
            if (m_plc != null && m_plc.Initialized)
            {
                m_plc.WriteDeviceCmd(PLCCmdCode.RegLot1Wafer_OFF, false);
                m_plc.WriteDeviceCmd(PLCCmdCode.RegLot2Wafer_OFF, false);
            }
        }

        #region 该LOT完成处理流程
        //检查该LOT是否已经完成,如果已完成则执行一次完成后续动作,如果未完成则返回。
        //以下几个情形下都会尝试执行EventLotFinished:
        //1、放入登记LOT
        //2、删除一片以上的Wafer(任意LOT)
        //3、LOT 扫描完成
        //4、手动停止该lOT
        //软件重启后第一次检查到LOT已经完成,则执行一次
        private readonly HashSet<LotData> m_lotsFinshedExe = new HashSet<LotData>();
        
        /// <summary>
        /// Backing field of ManualLoad. UpdateLotState reads it directly, both when logging and
        /// when deciding whether to reset a removed lot.
        /// </summary>
        private bool m_bManualLoad = false;

        /// <summary>
        /// Set to true after a manual-load registration succeeds, and to false when the operator
        /// declines the generated Wafer ID.
        /// </summary>
        public bool bRegisteredWaferID;

        /// <summary>
        /// When true, registering a lot in auto mode and calling ShowOCRSetting both open the OCR
        /// dialog.
        /// </summary>
        public bool hasOCRLayer = false;
        /// <summary>
        /// OCR strings per lot, keyed by the LotID in effect when they were stored.
        /// </summary>
        public Dictionary<string, string[]> lotOCRString = new Dictionary<string, string[]>();
        /// <summary>
        /// A lot counts as finished when every selected, existing wafer is in a terminal scan state
        /// and back at the loader position. For example, with 3 selected wafers, 2 of them done and
        /// at the loader, and 1 still inspecting, 2 is not 3 and nothing happens. Lots that are
        /// neither scanning nor finished are skipped at once.
        /// </summary>
        private void UpdateLotFinished(LotData _lotData)
        {
            if (_lotData.UseState != enLotUseState.InspectScanning && _lotData.UseState != enLotUseState.Scan_Finished)
                return;

            int finished = 0;
            int total = 0;
            foreach (WaferData wd in _lotData.Wafers.Values)
            {
                if (wd.Selected && wd.Exist)
                {
                    total++;
                    // A wafer with a terminal result but still away from the loader does not count
                    // yet, so the event waits until the wafer has been returned.
                    if ((wd.ScanState == enWaferScanState.Inspected_OK ||
                         wd.ScanState == enWaferScanState.Inspected_FailInspect ||
                         wd.ScanState == enWaferScanState.Inspected_FailPick ||
                         wd.ScanState == enWaferScanState.Inspected_NoMapFile ||
                         wd.ScanState == enWaferScanState.Inspected_ReadIDFail ||
                         wd.ScanState == enWaferScanState.PickupFailed ||
                         wd.ScanState == enWaferScanState.PreAlignFailed) &&
                        wd.WaferPosition == enWaferPosition.Loader)
                        finished++;

                }
            }
            // total > 0 keeps a lot with no selected wafers from ever counting as finished.
            if (finished == total && total > 0)
            {
                // HashSet.Add returns false when the lot is already present, so the event fires
                // once until the lot is removed from the set again.
                if (m_lotsFinshedExe.Add(_lotData))
                {
                    // The state is set before the event is raised, so handlers already see
                    // Scan_Finished.
                    _lotData.UseState = enLotUseState.Scan_Finished;
                    // The finished LotData is passed as the sender.
                    EventLotFinished?.Invoke(_lotData, EventArgs.Empty);
                    AT.Logging.Log.Error(this, "ucWaferLoaderNew", "Execute EventLotFinished handle.");
                }
            }
        }

        /// <summary>
        /// Raised from UpdateLotFinished on the UI thread during a timer tick.
        /// </summary>
        public event EventHandler EventLotFinished;
        #endregion

        /// <summary>
        /// Left empty; all refreshing is done by timer1.
        /// </summary>
        protected override void TranslateUI()
        {
        }
        public override void UpdateUI()
        {
        }

         /// <summary>
         /// Runs every 500 ms, the designer interval, and refreshes cassette A and then cassette B.
         /// </summary>
         void timer1_Tick(object sender, EventArgs e)
        {
            UpdateCST(enLotID.A);
            UpdateCST(enLotID.B);
        }

        /// <summary>
        /// In the designer this returns early, so no error dialog appears and no refresh timer
        /// runs. At run time a missing or uninitialized stage or PLC is reported in one message,
        /// but the timer still starts.
        /// </summary>
        void ucWaferLoader_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;

            var strMsg = @"";
            if (m_stage == null || !m_stage.Initialized)
            {
                strMsg += "运动平台";
            }
            if (m_plc == null || !m_plc.Initialized)
            {
                strMsg += "PLC";
            }
            if (!string.IsNullOrEmpty(strMsg))
            {
                MessageService.ShowError("以下部件不存在或未被初始化:\r\n" + strMsg);
            }

            timer1.Start();
        }

        /// <summary>
        /// The sender's Tag holds the cassette number. Every enabled slot checkbox takes the
        /// sender's state, and each change reaches the wafers through Wafer_CheckedChanged.
        /// Disabled error rows stay unticked.
        /// </summary>
        private void OnSelectAllChanged(object sender, EventArgs e)
        {
            CheckBox chkAll = sender as CheckBox;
            if (chkAll.Tag == null) return;
            int cstNo = int.Parse(chkAll.Tag.ToString());
            TableLayoutPanel tlp = cstNo == 1 ? this.tableLayoutPanelCST1 : this.tableLayoutPanelCST2;

            Control chkBox = null;

            for (int i = 1; i <= CST_SLOT_COUNT; i++)
            {
                chkBox = tlp.GetControlFromPosition(0, i);
                if (chkBox is CheckBox && chkBox.Enabled)
                {
                    ((CheckBox)chkBox).Checked = chkAll.Checked;
                }
            }
        }

        /// <summary>
        /// Both select-all buttons use this handler and tell cassettes apart by their Tag of "1" or
        /// "2". Every existing wafer is marked selected, whatever state its row is in, and then the
        /// grid is repainted.
        /// </summary>
        private void btnSelectAll2_Click(object sender, EventArgs e)
        {
            var curBtn = sender as UltraButton;
            string cstNo = curBtn.Tag.ToString();

            LotData lot = cstNo == "1" ? m_LotDataA : m_LotDataB;
            if (lot == null) return;

            if (lot.LotStandState == enLotStandState.NotStand) return;
            // A lot with a protruding wafer is refused and an error is shown.
            if (lot.LotLugState == enLugState.PreLug)
            {
                MessageService.ShowError("当前LOT凸片,请检测后重新放置");
                return;
            }
            foreach (KeyValuePair<int, WaferData> kvp in lot.Wafers)
            {
                WaferData wafer = kvp.Value;
                if(wafer.Exist) wafer.Selected = true;
            }
            var lotID = (cstNo == "1") ? enLotID.A : enLotID.B;
            UpdateWafers(lotID);
        }

        /// <summary>
        /// Both clear-all buttons use this handler. Unlike select-all it has no lug check, so
        /// deselecting is allowed on a lot with a protruding wafer.
        /// </summary>
        private void btnCleanAll1_Click(object sender, EventArgs e)
        {
            var curBtn = sender as UltraButton;
            string cstNo = curBtn.Tag.ToString();
            LotData lot = cstNo == "1" ? m_LotDataA : m_LotDataB;
            if (lot == null) return;

            if (lot.LotStandState == enLotStandState.NotStand) return;
            foreach (KeyValuePair<int, WaferData> kvp in lot.Wafers)
            {
                WaferData wafer = kvp.Value;
                if (wafer.Exist) wafer.Selected = false;
            }
            var lotID = (cstNo == "1") ? enLotID.A : enLotID.B;
            UpdateWafers(lotID);
        }

        /// <summary>
        /// Return codes: 1 for an empty map, 2 for no lot, 3 for a lot not in place, 0 after the
        /// slots are applied. Characters 3 and 4 give the slot count n. For slot i, the character
        /// at index n + 5 - i is read, so with n = 25, slot 1 is index 29 (the last character) and
        /// slot 25 is index 5. The string must hold at least n + 5 characters, or Substring throws.
        /// </summary>
        public int UpdateMappingData(int grpNo, int cstNo, string strMapping)
        {
            //Mgn252000000000000000000000001
            //B_Lot1_20201201_180741
            if (string.IsNullOrEmpty(strMapping)) return 1;

            var strMap = strMapping;
            LotData lot = cstNo == 1 ? m_LotDataA : m_LotDataB;
            if (lot == null) return 2;
            if (lot.LotStandState == enLotStandState.NotStand) return 3;

            int iStart = Convert.ToInt32(strMap.Substring(3, 2));

            // Only slots 1 through n are touched; with n below 25, the higher slots keep their
            // previous Exist and ScanState.
            for (int i = 1; i <= iStart; i++)
            {
                var strMapResult = strMap.Substring(iStart + 5 - i, 1);
                WaferData waferData = lot.Wafers[i];
                if (waferData == null) continue;

                // "0" or "*" marks the slot empty and "1" marks it occupied. Any other character
                // marks it occupied and in error, so UpdateWafers shows it red and locks its row.
                switch (strMapResult)
                {
                    case "0":
                    case "*":
                        waferData.Exist = false;
                        break;
                    case "1":
                        waferData.Exist = true;
                        break;
                    default:
                        //异常MapIndex时处理
                        waferData.Exist = true;
                        waferData.ScanState = enWaferScanState.InError;
                        break;
                }
            }

            return 0;
        }

        /// <summary>
        /// Starts a mapping run for one lot on the main wafer job. The run is asynchronous, so this
        /// returns at once. Failures are shown to the operator and logged by the error handler. The
        /// registration handler also calls this in manual inspect mode.
        /// </summary>
        private void btnMap_Lot2_Click(object sender, EventArgs e)
        {
            var curBtn = sender as UltraButton;
            string cstNo = curBtn.Tag.ToString();

            LotData lot = cstNo == "1" ? m_LotDataA : m_LotDataB;
            if (lot == null) return;
            if (lot.LotStandState == enLotStandState.NotStand)
            {
                MessageService.ShowError("未放置LOT,请检查");
                return;
            }
            if (lot.LotLugState == enLugState.PreLug)
            {
                // On a lot with a protruding wafer, mapping goes ahead only after the operator
                // confirms.
                if (!MessageService.AskQuestion("当前LOT凸片,执行Mapping可能会损坏样片,确认是否执行?", "确认"))
                    return;
            }

            // Mapped is cleared before the run starts.
            lot.Mapped = false;

            var mainJob = Vinci.Auto.Job.GetMainJob(JobRegister.WaferJobKey) as IWaferWorkFlow;
            // The options carry no wafer list, only this lot and its wafer size.
            var opt = new ModelRunOptionBuilder().
                WithData((List<WaferData>)null, new List<LotData> { lot }).
                WithWaferSize(lot.WaferSize).ErrorHandler(new Action<Exception>((ex) =>
                {
                    ex = ExceptionHelper.GetRealException(ex);
                    AT.Misc.MessageService.ShowError(ex.Message);
                    AT.Logging.Log.Error(this, ex);
                }));
            mainJob.RunAsync(FlowActor.Wafer, opt);
        }

        /// <summary>
        /// Requires the PLC. A button showing the lock text returns at once. For unlocking, a lot
        /// under inspection is refused with a message.
        /// </summary>
        private void btnLockDoor_Lot1_Click(object sender, EventArgs e)
        {
            var curBtn = sender as UltraButton;
            string cstNo = curBtn.Tag.ToString();

            LotData lotData = cstNo == "1" ? m_LotDataA : m_LotDataB;
            if (lotData == null) return;

            if (m_plc == null || !m_plc.Initialized)
            {
                return;
            }
            if (curBtn.Text == "加锁仓门")
            {
                return;
            }
            else
            {
                if (lotData.UseState == enLotUseState.InspectScanning)
                {
                    MessageService.ShowMessage("当前LOT正在检测中,不允许解锁仓门");
                    return;
                }
            }
        }

        /// <summary>
        /// Only a registered or scanning lot is stopped; the state is set to Stopped before the
        /// inspector is told to stop that cassette. The next tick paints the stopped state and
        /// clears the PLC register command.
        /// </summary>
        private void btnStopLot2_Click(object sender, EventArgs e)
        {
            var curBtn = sender as UltraButton;
            string cstNo = curBtn.Tag.ToString();

            LotData lot = cstNo == "1" ? m_LotDataA : m_LotDataB;
            if (lot == null) return;
            if (lot.LotStandState == enLotStandState.NotStand) return;
            if (lot.UseState == enLotUseState.Registered || lot.UseState == enLotUseState.InspectScanning)
            {
                lot.UseState = enLotUseState.Stopped;
                WaferInspector.Instance.StopCassette(lot);
            }
        }

        public event LotStopedHandle LotStopedEvent;
        /// <summary>
        /// Both register buttons use this handler. In manual load it always registers lot A from
        /// the Wafer ID box, whichever button was pressed. Otherwise it registers the lot named by
        /// the sender's Tag, using the LOT ID typed into that lot's box.
        /// </summary>
        public void btnReg_Lot1_Click(object sender, EventArgs e)
        {
            if (ManualLoad)
            {
                string waferid = txtInputLotID_1.Text.Trim();
                if (string.IsNullOrEmpty(waferid))
                {
                    // An empty Wafer ID is replaced by "W" plus the hour, minute and second, so
                    // 14:03:07 gives "W140307", if the operator accepts it.
                    waferid = "W" + DateTime.Now.ToString("HHmmss");
                    if (!MessageService.AskQuestion("未输入Wafer ID,是否使用系统生成的缺省值:" + waferid, "确认"))
                    {
                        bRegisteredWaferID = false;
                        return;
                    }
                }

                // Manual load builds the lot state itself: in place, no lug alarm, registered,
                // with an ID of "A_" plus the current date.
                m_LotDataA.LotStandState = enLotStandState.Stand;
                m_LotDataA.LotLugState = enLugState.Normal;
                m_LotDataA.UseState = enLotUseState.Registered;
                m_LotDataA.LotID = "A_" + System.DateTime.Now.ToString("yyyyMMdd");

                int waferno = 1;
                // The Wafer ID goes into slot 1, which is reset and selected.
                WaferData wd = m_LotDataA.Wafers[waferno];
                wd.WaferID = waferid;
                wd.ScanState = enWaferScanState.None;
                wd.Selected = true;

                // This map gives n = 25 with only the last character set to "1", so slot 1 is
                // occupied and slots 2 to 25 are marked empty.
                UpdateMappingData(0, 1, "Mgn250000000000000000000000001");

                // Repainted at once rather than waiting for the next tick.
                UpdateCST(enLotID.A);

                bRegisteredWaferID = true;
            }
            else
            {
                var curBtn = sender as UltraButton;
                string cstNo = curBtn.Tag.ToString();
                LotData lot = cstNo == "1" ? m_LotDataA : m_LotDataB;
                var txtLotId = cstNo == "1" ? txtInputLotID_1 : txtInputLotID_2;
                var mapBtn = cstNo == "1" ? btnMap_Lot1 : btnMap_Lot2;
                if (lot == null) return;

                if (lot.LotStandState == enLotStandState.NotStand) return;
                if (lot.LotLugState == enLugState.PreLug)
                {
                    MessageService.ShowError("当前LOT凸片,请检测后重新放置");
                    return;
                }
                // Re-registering a lot under inspection is refused; the state guards before this
                // return silently or show their own message.
                if (lot.UseState == enLotUseState.InspectScanning)
                {
                    MessageService.ShowError("当前LOT在检测中,不允许重新登记");
                    return;
                }

                var strLotId = txtLotId.Text;

                if (string.IsNullOrEmpty(strLotId))
                {
                    MessageService.ShowError("LOT ID不能为空");
                    return;
                }

                // Initialize runs before the new state and ID are set, so the values set next are
                // what remains.
                lot.Initialize();

                lot.UseState = enLotUseState.Registered;
                lot.LotID = strLotId;

                // The lock button then offers unlocking; the door handler refuses that while the
                // lot is scanning.
                UpdateLockerUI(lot.LotPosID, true);
                //在手动模式下，点击Map
                if (WaferInspector.Instance.InspectMode == enInspectMode.Manual)
                {
                    btnMap_Lot2_Click(mapBtn, EventArgs.Empty);
                }
                else
                {
                    WaferInspector.Instance.AddCassette(lot);
                    // Any older OCR entry for this lot ID is dropped first, so cancelling the
                    // dialog leaves the lot with no entry.
                    if (lotOCRString.ContainsKey(lot.LotID)) lotOCRString.Remove(lot.LotID);
                    if (hasOCRLayer)
                    {
                        var form = new FormOCRView();
                        // The last accepted OCR strings are offered as defaults.
                        if(ocrStr.Length != 0) form.OCRString = ocrStr;
                        form.TopMost = true;
                        form.StartPosition = FormStartPosition.CenterScreen;
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            ocrStr = form.OCRString;
                            // The accepted strings are remembered for the next dialog and stored
                            // under this lot's ID.
                            ocrDicRegister(lot, ocrStr);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// LOT登记按钮点击过程中判断条件
        /// </summary>
        /// <param name="_lotID"></param>
        /// <returns></returns>
        public int OnRegLot4ManualMode(enLotID _lotID)
        {
            // Returns 0 when there is nothing to do or registration succeeded, 1 for no lot, 2 for
            // a lot not in place and 3 for a lot under inspection. Manual load skips all checks
            // and returns 0.
            if (ManualLoad) return 0;

            var lot = _lotID == enLotID.A ? m_LotDataA : m_LotDataB;
            if (lot == null) return 1;
            if (lot.LotStandState == enLotStandState.NotStand) return 2;
            if (lot.UseState == enLotUseState.InspectScanning)
            {
                MessageService.ShowError("当前LOT在检测中,不允许重新登记");
                return 3;
            }

            // With no wafer selected, the lot is not registered and 0 is still returned.
            var selected = lot.Wafers.Where(p => p.Value.Selected).Count() > 0;
            if (!selected) return 0;

            
            
            var strMsg = (_lotID == enLotID.A) ? "请输入LOT A ID或接受默认值" : "请输入LOT B ID或接受默认值";
            var strLotId = "";

            // The prompt offers a 12-digit timestamp ID in yyMMddHHmmss form. It repeats with a
            // fresh timestamp until a non-empty ID comes back.
            while (true)
            {
                strLotId = DateTime.Now.ToString("yyMMddHHmmss");
                strLotId = MessageService.ShowInputBox("提示", strMsg, strLotId);

                if (!string.IsNullOrEmpty(strLotId))
                {
                    break;
                }
            }

            // Only UseState and LotID change; unlike the register button, the lot is not
            // initialized first.
            lot.UseState = enLotUseState.Registered;
            lot.LotID = strLotId;

            return 0;
        }

        /// <summary>
        /// Asks for the lot's first wafer number until a whole number from 1 to 9000 is entered or
        /// the box is cancelled (a null result). For example, "0" or "abc" re-prompts, and "150"
        /// stores 150, so UpdateWafers then shows slot 1 as 150 and slot 2 as 151.
        /// </summary>
        private void OnSetSlotBegin(object sender, EventArgs e)
        {
            var curBtn = sender as UltraButton;
            string cstNo = curBtn.Tag.ToString();

            var lot = cstNo == "1" ? m_LotDataA : m_LotDataB;
            if (lot == null) return;
            var lbl_Val = cstNo == "1" ? lblSlotBeginVal1 : lblSlotBeginVal2;

            int iNumVal = 1;

            while (true)
            {
                string strVal = MessageService.ShowInputBox("提示", "请输入该Lot中Wafer的起始编号(1-9000):","1");

                if (strVal == null) //Cancel
                {
                    break;
                }

                if (int.TryParse(strVal, out iNumVal) == true)
                {
                    if (iNumVal <= 0 || iNumVal > 9000)
                    {
                        MessageService.ShowMessage("输入值非法,请重新输入", "提示");
                    }
                    else
                    {
                        lot.SlotBegin = iNumVal;
                        lbl_Val.Text = iNumVal.ToString();

                        break;
                    }
                }
                else
                {
                    MessageService.ShowMessage("输入值非法,请重新输入", "提示");
                }
            }
        }
        /// <summary>
        /// Replaces any entry under the lot's current ID.
        /// </summary>
        public void ocrDicRegister(LotData lot, string[] ocrString)
        {
            if (lotOCRString.ContainsKey(lot.LotID)) lotOCRString.Remove(lot.LotID);
            lotOCRString.Add(lot.LotID, ocrString);
        }
        /// <summary>
        /// Starts empty, so the first OCR dialog opens without preset strings.
        /// </summary>
        private string[] ocrStr { get; set; } = new string[0];
        /// <summary>
        /// Clears every stored entry, then stores the accepted strings under both lots' current
        /// IDs. Cancelling therefore leaves no entries at all.
        /// </summary>
        public void ShowOCRSetting()
        {
            if (hasOCRLayer)
            {
                lotOCRString.Clear();
                var form = new FormOCRView();
                if (ocrStr.Length != 0) form.OCRString = ocrStr;
                form.TopMost = true;
                form.StartPosition = FormStartPosition.CenterScreen;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ocrStr = form.OCRString;
                    ocrDicRegister(m_LotDataA, ocrStr);
                    ocrDicRegister(m_LotDataB, ocrStr);
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer container; it owns timer1 and is disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components when disposing, then lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 2 x 2 table holds the two slot grids above the two lot panels. Each
        /// grid has a header row and a slot-25 row, which InitCstControl copies. Paired buttons
        /// share handlers and are told apart by their Tag, and timer1 is set to a 500 ms interval.
        /// </summary>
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
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.tableLayoutPanelCST1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblState = new System.Windows.Forms.Label();
            this.lbl_InPos = new System.Windows.Forms.Label();
            this.chkCST1_25 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCST1_INPOS_25 = new System.Windows.Forms.Label();
            this.lblCST1_Stat25 = new System.Windows.Forms.Label();
            this.btnSelectAll1 = new Infragistics.Win.Misc.UltraButton();
            this.btnCleanAll1 = new Infragistics.Win.Misc.UltraButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnSelectAll2 = new Infragistics.Win.Misc.UltraButton();
            this.btnCleanAll2 = new Infragistics.Win.Misc.UltraButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelLOT1_Inner = new System.Windows.Forms.Panel();
            this.lblLotA = new System.Windows.Forms.Label();
            this.lbl_CST1_LOTID = new System.Windows.Forms.Label();
            this.panelCST1 = new System.Windows.Forms.Panel();
            this.lblSlotBeginVal1 = new System.Windows.Forms.Label();
            this.lblWaferIDSeq = new System.Windows.Forms.Label();
            this.btnSetStartNo1 = new Infragistics.Win.Misc.UltraButton();
            this.lb_Msg_Ext_1 = new System.Windows.Forms.Label();
            this.lbl_Msg_Lot1 = new System.Windows.Forms.Label();
            this.btnReg_Lot1 = new Infragistics.Win.Misc.UltraButton();
            this.txtInputLotID_1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_Lug_CST1 = new System.Windows.Forms.Label();
            this.lbl_CST1_Stat = new System.Windows.Forms.Label();
            this.picLotState1 = new System.Windows.Forms.PictureBox();
            this.lblReamining_Lot1 = new System.Windows.Forms.Label();
            this.btnStopLot1 = new Infragistics.Win.Misc.UltraButton();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.btnMap_Lot1 = new Infragistics.Win.Misc.UltraButton();
            this.btnLockDoor_Lot1 = new Infragistics.Win.Misc.UltraButton();
            this.lblScanTime_Lot1 = new System.Windows.Forms.Label();
            this.lblFinshed_all_Lot1 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.panelLOT2_Inner = new System.Windows.Forms.Panel();
            this.tableLayoutPanelCST2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCST2_INPOS_25 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkCST2_25 = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblCST2_Stat25 = new System.Windows.Forms.Label();
            this.lblLotB = new System.Windows.Forms.Label();
            this.lbl_CST2_LOTID = new System.Windows.Forms.Label();
            this.panelCST2 = new System.Windows.Forms.Panel();
            this.lblSlotBeginVal2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSetStartNo2 = new Infragistics.Win.Misc.UltraButton();
            this.lb_Msg_Ext_2 = new System.Windows.Forms.Label();
            this.lbl_CST2_Stat = new System.Windows.Forms.Label();
            this.lbl_Msg_Lot2 = new System.Windows.Forms.Label();
            this.btnReg_Lot2 = new Infragistics.Win.Misc.UltraButton();
            this.lbl_Lug_CST2 = new System.Windows.Forms.Label();
            this.txtInputLotID_2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.picLotState2 = new System.Windows.Forms.PictureBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.lblFinshed_all_Lot2 = new System.Windows.Forms.Label();
            this.lblScanTime_Lot2 = new System.Windows.Forms.Label();
            this.btnStopLot2 = new Infragistics.Win.Misc.UltraButton();
            this.label67 = new System.Windows.Forms.Label();
            this.lblReamining_Lot2 = new System.Windows.Forms.Label();
            this.btnMap_Lot2 = new Infragistics.Win.Misc.UltraButton();
            this.btnLockDoor_Lot2 = new Infragistics.Win.Misc.UltraButton();
            this.tableLayoutPanelCST1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelLOT1_Inner.SuspendLayout();
            this.panelCST1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputLotID_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLotState1)).BeginInit();
            this.panelLOT2_Inner.SuspendLayout();
            this.tableLayoutPanelCST2.SuspendLayout();
            this.panelCST2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputLotID_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLotState2)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelCST1
            // 
            this.tableLayoutPanelCST1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelCST1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelCST1.ColumnCount = 3;
            this.tableLayoutPanelCST1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelCST1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelCST1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCST1.Controls.Add(this.lblState, 2, 0);
            this.tableLayoutPanelCST1.Controls.Add(this.lbl_InPos, 1, 0);
            this.tableLayoutPanelCST1.Controls.Add(this.chkCST1_25, 0, 1);
            this.tableLayoutPanelCST1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelCST1.Controls.Add(this.lblCST1_INPOS_25, 1, 1);
            this.tableLayoutPanelCST1.Controls.Add(this.lblCST1_Stat25, 2, 1);
            this.tableLayoutPanelCST1.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tableLayoutPanelCST1.Location = new System.Drawing.Point(0, 22);
            this.tableLayoutPanelCST1.Name = "tableLayoutPanelCST1";
            this.tableLayoutPanelCST1.RowCount = 2;
            this.tableLayoutPanelCST1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCST1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCST1.Size = new System.Drawing.Size(246, 48);
            this.tableLayoutPanelCST1.TabIndex = 27;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblState.Location = new System.Drawing.Point(146, 1);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(96, 20);
            this.lblState.TabIndex = 61;
            this.lblState.Text = "状态";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_InPos
            // 
            this.lbl_InPos.AutoSize = true;
            this.lbl_InPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_InPos.Location = new System.Drawing.Point(55, 1);
            this.lbl_InPos.Name = "lbl_InPos";
            this.lbl_InPos.Size = new System.Drawing.Size(84, 20);
            this.lbl_InPos.TabIndex = 60;
            this.lbl_InPos.Text = "在位";
            this.lbl_InPos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkCST1_25
            // 
            this.chkCST1_25.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkCST1_25.AutoSize = true;
            this.chkCST1_25.Location = new System.Drawing.Point(8, 27);
            this.chkCST1_25.Name = "chkCST1_25";
            this.chkCST1_25.Size = new System.Drawing.Size(36, 15);
            this.chkCST1_25.TabIndex = 45;
            this.chkCST1_25.Text = "25";
            this.chkCST1_25.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(4, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 20);
            this.label1.TabIndex = 59;
            this.label1.Text = "Slot";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCST1_INPOS_25
            // 
            this.lblCST1_INPOS_25.AutoSize = true;
            this.lblCST1_INPOS_25.BackColor = System.Drawing.Color.DimGray;
            this.lblCST1_INPOS_25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCST1_INPOS_25.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCST1_INPOS_25.ForeColor = System.Drawing.Color.White;
            this.lblCST1_INPOS_25.Location = new System.Drawing.Point(58, 25);
            this.lblCST1_INPOS_25.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lblCST1_INPOS_25.Name = "lblCST1_INPOS_25";
            this.lblCST1_INPOS_25.Size = new System.Drawing.Size(78, 19);
            this.lblCST1_INPOS_25.TabIndex = 62;
            this.lblCST1_INPOS_25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCST1_Stat25
            // 
            this.lblCST1_Stat25.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCST1_Stat25.AutoSize = true;
            this.lblCST1_Stat25.Location = new System.Drawing.Point(146, 22);
            this.lblCST1_Stat25.Name = "lblCST1_Stat25";
            this.lblCST1_Stat25.Size = new System.Drawing.Size(96, 25);
            this.lblCST1_Stat25.TabIndex = 63;
            this.lblCST1_Stat25.Text = "--";
            this.lblCST1_Stat25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelectAll1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.btnSelectAll1.Appearance = appearance1;
            this.btnSelectAll1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnSelectAll1.Location = new System.Drawing.Point(138, 6);
            this.btnSelectAll1.Name = "btnSelectAll1";
            this.btnSelectAll1.Size = new System.Drawing.Size(36, 22);
            this.btnSelectAll1.TabIndex = 41;
            this.btnSelectAll1.Tag = "1";
            this.btnSelectAll1.Text = "All";
            this.btnSelectAll1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSelectAll1.Click += new System.EventHandler(this.btnSelectAll2_Click);
            // 
            // btnCleanAll1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.btnCleanAll1.Appearance = appearance2;
            this.btnCleanAll1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnCleanAll1.Location = new System.Drawing.Point(100, 6);
            this.btnCleanAll1.Name = "btnCleanAll1";
            this.btnCleanAll1.Size = new System.Drawing.Size(36, 22);
            this.btnCleanAll1.TabIndex = 40;
            this.btnCleanAll1.Tag = "1";
            this.btnCleanAll1.Text = "C";
            this.btnCleanAll1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCleanAll1.Click += new System.EventHandler(this.btnCleanAll1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnSelectAll2
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.btnSelectAll2.Appearance = appearance3;
            this.btnSelectAll2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnSelectAll2.Location = new System.Drawing.Point(137, 6);
            this.btnSelectAll2.Name = "btnSelectAll2";
            this.btnSelectAll2.Size = new System.Drawing.Size(36, 22);
            this.btnSelectAll2.TabIndex = 41;
            this.btnSelectAll2.Tag = "2";
            this.btnSelectAll2.Text = "All";
            this.btnSelectAll2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSelectAll2.Click += new System.EventHandler(this.btnSelectAll2_Click);
            // 
            // btnCleanAll2
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.btnCleanAll2.Appearance = appearance4;
            this.btnCleanAll2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnCleanAll2.Location = new System.Drawing.Point(98, 6);
            this.btnCleanAll2.Name = "btnCleanAll2";
            this.btnCleanAll2.Size = new System.Drawing.Size(36, 22);
            this.btnCleanAll2.TabIndex = 40;
            this.btnCleanAll2.Tag = "2";
            this.btnCleanAll2.Text = "C";
            this.btnCleanAll2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCleanAll2.Click += new System.EventHandler(this.btnCleanAll1_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panelLOT1_Inner, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelCST1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelCST2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelLOT2_Inner, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 216F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(504, 698);
            this.tableLayoutPanel1.TabIndex = 51;
            // 
            // panelLOT1_Inner
            // 
            this.panelLOT1_Inner.AutoScroll = true;
            this.panelLOT1_Inner.Controls.Add(this.tableLayoutPanelCST1);
            this.panelLOT1_Inner.Controls.Add(this.lblLotA);
            this.panelLOT1_Inner.Controls.Add(this.lbl_CST1_LOTID);
            this.panelLOT1_Inner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLOT1_Inner.Location = new System.Drawing.Point(3, 3);
            this.panelLOT1_Inner.Name = "panelLOT1_Inner";
            this.panelLOT1_Inner.Size = new System.Drawing.Size(246, 476);
            this.panelLOT1_Inner.TabIndex = 2;
            // 
            // lblLotA
            // 
            this.lblLotA.AutoSize = true;
            this.lblLotA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLotA.ForeColor = System.Drawing.Color.Black;
            this.lblLotA.Location = new System.Drawing.Point(6, 7);
            this.lblLotA.Name = "lblLotA";
            this.lblLotA.Size = new System.Drawing.Size(12, 12);
            this.lblLotA.TabIndex = 52;
            this.lblLotA.Text = "A";
            this.lblLotA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_CST1_LOTID
            // 
            this.lbl_CST1_LOTID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_CST1_LOTID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CST1_LOTID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lbl_CST1_LOTID.Location = new System.Drawing.Point(74, 6);
            this.lbl_CST1_LOTID.Name = "lbl_CST1_LOTID";
            this.lbl_CST1_LOTID.Size = new System.Drawing.Size(169, 12);
            this.lbl_CST1_LOTID.TabIndex = 52;
            this.lbl_CST1_LOTID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelCST1
            // 
            this.panelCST1.BackColor = System.Drawing.SystemColors.Control;
            this.panelCST1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCST1.Controls.Add(this.lblSlotBeginVal1);
            this.panelCST1.Controls.Add(this.lblWaferIDSeq);
            this.panelCST1.Controls.Add(this.btnSetStartNo1);
            this.panelCST1.Controls.Add(this.lb_Msg_Ext_1);
            this.panelCST1.Controls.Add(this.lbl_Msg_Lot1);
            this.panelCST1.Controls.Add(this.btnReg_Lot1);
            this.panelCST1.Controls.Add(this.btnSelectAll1);
            this.panelCST1.Controls.Add(this.btnCleanAll1);
            this.panelCST1.Controls.Add(this.txtInputLotID_1);
            this.panelCST1.Controls.Add(this.lbl_Lug_CST1);
            this.panelCST1.Controls.Add(this.lbl_CST1_Stat);
            this.panelCST1.Controls.Add(this.picLotState1);
            this.panelCST1.Controls.Add(this.lblReamining_Lot1);
            this.panelCST1.Controls.Add(this.btnStopLot1);
            this.panelCST1.Controls.Add(this.label51);
            this.panelCST1.Controls.Add(this.label52);
            this.panelCST1.Controls.Add(this.btnMap_Lot1);
            this.panelCST1.Controls.Add(this.btnLockDoor_Lot1);
            this.panelCST1.Controls.Add(this.lblScanTime_Lot1);
            this.panelCST1.Controls.Add(this.lblFinshed_all_Lot1);
            this.panelCST1.Controls.Add(this.label56);
            this.panelCST1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCST1.Location = new System.Drawing.Point(3, 485);
            this.panelCST1.Name = "panelCST1";
            this.panelCST1.Size = new System.Drawing.Size(246, 210);
            this.panelCST1.TabIndex = 0;
            // 
            // lblSlotBeginVal1
            // 
            this.lblSlotBeginVal1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.lblSlotBeginVal1.ForeColor = System.Drawing.Color.White;
            this.lblSlotBeginVal1.Location = new System.Drawing.Point(176, 100);
            this.lblSlotBeginVal1.Name = "lblSlotBeginVal1";
            this.lblSlotBeginVal1.Size = new System.Drawing.Size(38, 22);
            this.lblSlotBeginVal1.TabIndex = 58;
            this.lblSlotBeginVal1.Text = "1";
            this.lblSlotBeginVal1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaferIDSeq
            // 
            this.lblWaferIDSeq.AutoSize = true;
            this.lblWaferIDSeq.Location = new System.Drawing.Point(77, 105);
            this.lblWaferIDSeq.Name = "lblWaferIDSeq";
            this.lblWaferIDSeq.Size = new System.Drawing.Size(65, 12);
            this.lblWaferIDSeq.TabIndex = 57;
            this.lblWaferIDSeq.Text = "Wafer 起始";
            this.lblWaferIDSeq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSetStartNo1
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnSetStartNo1.Appearance = appearance5;
            this.btnSetStartNo1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnSetStartNo1.Location = new System.Drawing.Point(176, 6);
            this.btnSetStartNo1.Name = "btnSetStartNo1";
            this.btnSetStartNo1.Size = new System.Drawing.Size(64, 22);
            this.btnSetStartNo1.TabIndex = 55;
            this.btnSetStartNo1.Tag = "1";
            this.btnSetStartNo1.Text = "起始编号";
            this.btnSetStartNo1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSetStartNo1.Click += new System.EventHandler(this.OnSetSlotBegin);
            // 
            // lb_Msg_Ext_1
            // 
            this.lb_Msg_Ext_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_Msg_Ext_1.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Msg_Ext_1.Location = new System.Drawing.Point(6, 195);
            this.lb_Msg_Ext_1.Name = "lb_Msg_Ext_1";
            this.lb_Msg_Ext_1.Size = new System.Drawing.Size(234, 12);
            this.lb_Msg_Ext_1.TabIndex = 54;
            this.lb_Msg_Ext_1.Text = "共{0}片,完成{1}片,良率不包含未完成检测晶圆";
            // 
            // lbl_Msg_Lot1
            // 
            this.lbl_Msg_Lot1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Msg_Lot1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Msg_Lot1.Location = new System.Drawing.Point(7, 178);
            this.lbl_Msg_Lot1.Name = "lbl_Msg_Lot1";
            this.lbl_Msg_Lot1.Size = new System.Drawing.Size(234, 12);
            this.lbl_Msg_Lot1.TabIndex = 54;
            this.lbl_Msg_Lot1.Text = "提示信息";
            // 
            // btnReg_Lot1
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.btnReg_Lot1.Appearance = appearance6;
            this.btnReg_Lot1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnReg_Lot1.Location = new System.Drawing.Point(171, 127);
            this.btnReg_Lot1.Name = "btnReg_Lot1";
            this.btnReg_Lot1.Size = new System.Drawing.Size(70, 24);
            this.btnReg_Lot1.TabIndex = 53;
            this.btnReg_Lot1.Tag = "1";
            this.btnReg_Lot1.Text = "登记";
            this.btnReg_Lot1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnReg_Lot1.Click += new System.EventHandler(this.btnReg_Lot1_Click);
            // 
            // txtInputLotID_1
            // 
            this.txtInputLotID_1.Location = new System.Drawing.Point(7, 153);
            this.txtInputLotID_1.Name = "txtInputLotID_1";
            this.txtInputLotID_1.NullText = "请输入LOT ID";
            appearance7.ForeColor = System.Drawing.Color.Silver;
            this.txtInputLotID_1.NullTextAppearance = appearance7;
            this.txtInputLotID_1.Size = new System.Drawing.Size(234, 21);
            this.txtInputLotID_1.TabIndex = 51;
            // 
            // lbl_Lug_CST1
            // 
            this.lbl_Lug_CST1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_Lug_CST1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Lug_CST1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Lug_CST1.ForeColor = System.Drawing.Color.White;
            this.lbl_Lug_CST1.Location = new System.Drawing.Point(56, 6);
            this.lbl_Lug_CST1.Name = "lbl_Lug_CST1";
            this.lbl_Lug_CST1.Size = new System.Drawing.Size(38, 21);
            this.lbl_Lug_CST1.TabIndex = 46;
            this.lbl_Lug_CST1.Text = "凸片";
            this.lbl_Lug_CST1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CST1_Stat
            // 
            this.lbl_CST1_Stat.BackColor = System.Drawing.Color.ForestGreen;
            this.lbl_CST1_Stat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CST1_Stat.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CST1_Stat.ForeColor = System.Drawing.Color.White;
            this.lbl_CST1_Stat.Location = new System.Drawing.Point(7, 6);
            this.lbl_CST1_Stat.Name = "lbl_CST1_Stat";
            this.lbl_CST1_Stat.Size = new System.Drawing.Size(47, 21);
            this.lbl_CST1_Stat.TabIndex = 46;
            this.lbl_CST1_Stat.Text = "检测中";
            this.lbl_CST1_Stat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picLotState1
            // 
            this.picLotState1.Image = global::AT.Workflow.Properties.Resources.LOT2;
            this.picLotState1.Location = new System.Drawing.Point(7, 33);
            this.picLotState1.Name = "picLotState1";
            this.picLotState1.Size = new System.Drawing.Size(65, 64);
            this.picLotState1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLotState1.TabIndex = 44;
            this.picLotState1.TabStop = false;
            // 
            // lblReamining_Lot1
            // 
            this.lblReamining_Lot1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReamining_Lot1.AutoSize = true;
            this.lblReamining_Lot1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReamining_Lot1.ForeColor = System.Drawing.Color.Black;
            this.lblReamining_Lot1.Location = new System.Drawing.Point(147, 81);
            this.lblReamining_Lot1.Name = "lblReamining_Lot1";
            this.lblReamining_Lot1.Size = new System.Drawing.Size(35, 12);
            this.lblReamining_Lot1.TabIndex = 48;
            this.lblReamining_Lot1.Text = "-:-:-";
            this.lblReamining_Lot1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStopLot1
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.btnStopLot1.Appearance = appearance8;
            this.btnStopLot1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnStopLot1.Location = new System.Drawing.Point(101, 127);
            this.btnStopLot1.Name = "btnStopLot1";
            this.btnStopLot1.Size = new System.Drawing.Size(64, 24);
            this.btnStopLot1.TabIndex = 39;
            this.btnStopLot1.Tag = "1";
            this.btnStopLot1.Text = "停用";
            this.btnStopLot1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnStopLot1.Click += new System.EventHandler(this.btnStopLot2_Click);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(101, 59);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(41, 12);
            this.label51.TabIndex = 8;
            this.label51.Text = "已完成";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(89, 37);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(53, 12);
            this.label52.TabIndex = 8;
            this.label52.Text = "扫描时长";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMap_Lot1
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.btnMap_Lot1.Appearance = appearance9;
            this.btnMap_Lot1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnMap_Lot1.Location = new System.Drawing.Point(8, 127);
            this.btnMap_Lot1.Name = "btnMap_Lot1";
            this.btnMap_Lot1.Size = new System.Drawing.Size(64, 24);
            this.btnMap_Lot1.TabIndex = 36;
            this.btnMap_Lot1.Tag = "1";
            this.btnMap_Lot1.Text = "扫描片库";
            this.btnMap_Lot1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnMap_Lot1.Click += new System.EventHandler(this.btnMap_Lot2_Click);
            // 
            // btnLockDoor_Lot1
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.btnLockDoor_Lot1.Appearance = appearance10;
            this.btnLockDoor_Lot1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnLockDoor_Lot1.Location = new System.Drawing.Point(8, 102);
            this.btnLockDoor_Lot1.Name = "btnLockDoor_Lot1";
            this.btnLockDoor_Lot1.Size = new System.Drawing.Size(64, 24);
            this.btnLockDoor_Lot1.TabIndex = 38;
            this.btnLockDoor_Lot1.Tag = "1";
            this.btnLockDoor_Lot1.Text = "加锁仓门";
            this.btnLockDoor_Lot1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnLockDoor_Lot1.Visible = false;
            this.btnLockDoor_Lot1.Click += new System.EventHandler(this.btnLockDoor_Lot1_Click);
            // 
            // lblScanTime_Lot1
            // 
            this.lblScanTime_Lot1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblScanTime_Lot1.AutoSize = true;
            this.lblScanTime_Lot1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScanTime_Lot1.ForeColor = System.Drawing.Color.Black;
            this.lblScanTime_Lot1.Location = new System.Drawing.Point(147, 37);
            this.lblScanTime_Lot1.Name = "lblScanTime_Lot1";
            this.lblScanTime_Lot1.Size = new System.Drawing.Size(35, 12);
            this.lblScanTime_Lot1.TabIndex = 11;
            this.lblScanTime_Lot1.Text = "-:-:-";
            this.lblScanTime_Lot1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFinshed_all_Lot1
            // 
            this.lblFinshed_all_Lot1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFinshed_all_Lot1.AutoSize = true;
            this.lblFinshed_all_Lot1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFinshed_all_Lot1.ForeColor = System.Drawing.Color.Black;
            this.lblFinshed_all_Lot1.Location = new System.Drawing.Point(147, 59);
            this.lblFinshed_all_Lot1.Name = "lblFinshed_all_Lot1";
            this.lblFinshed_all_Lot1.Size = new System.Drawing.Size(23, 12);
            this.lblFinshed_all_Lot1.TabIndex = 11;
            this.lblFinshed_all_Lot1.Text = "-/-";
            this.lblFinshed_all_Lot1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(89, 81);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(53, 12);
            this.label56.TabIndex = 10;
            this.label56.Text = "剩余时长";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelLOT2_Inner
            // 
            this.panelLOT2_Inner.AutoScroll = true;
            this.panelLOT2_Inner.Controls.Add(this.tableLayoutPanelCST2);
            this.panelLOT2_Inner.Controls.Add(this.lblLotB);
            this.panelLOT2_Inner.Controls.Add(this.lbl_CST2_LOTID);
            this.panelLOT2_Inner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLOT2_Inner.Location = new System.Drawing.Point(255, 3);
            this.panelLOT2_Inner.Name = "panelLOT2_Inner";
            this.panelLOT2_Inner.Size = new System.Drawing.Size(246, 476);
            this.panelLOT2_Inner.TabIndex = 3;
            // 
            // tableLayoutPanelCST2
            // 
            this.tableLayoutPanelCST2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelCST2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelCST2.ColumnCount = 3;
            this.tableLayoutPanelCST2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelCST2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelCST2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCST2.Controls.Add(this.lblCST2_INPOS_25, 1, 1);
            this.tableLayoutPanelCST2.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanelCST2.Controls.Add(this.label7, 1, 0);
            this.tableLayoutPanelCST2.Controls.Add(this.chkCST2_25, 0, 1);
            this.tableLayoutPanelCST2.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanelCST2.Controls.Add(this.lblCST2_Stat25, 2, 1);
            this.tableLayoutPanelCST2.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tableLayoutPanelCST2.Location = new System.Drawing.Point(0, 22);
            this.tableLayoutPanelCST2.Name = "tableLayoutPanelCST2";
            this.tableLayoutPanelCST2.RowCount = 2;
            this.tableLayoutPanelCST2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCST2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCST2.Size = new System.Drawing.Size(243, 48);
            this.tableLayoutPanelCST2.TabIndex = 56;
            // 
            // lblCST2_INPOS_25
            // 
            this.lblCST2_INPOS_25.AutoSize = true;
            this.lblCST2_INPOS_25.BackColor = System.Drawing.Color.DimGray;
            this.lblCST2_INPOS_25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCST2_INPOS_25.ForeColor = System.Drawing.Color.White;
            this.lblCST2_INPOS_25.Location = new System.Drawing.Point(58, 25);
            this.lblCST2_INPOS_25.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lblCST2_INPOS_25.Name = "lblCST2_INPOS_25";
            this.lblCST2_INPOS_25.Size = new System.Drawing.Size(78, 19);
            this.lblCST2_INPOS_25.TabIndex = 64;
            this.lblCST2_INPOS_25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(146, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 20);
            this.label4.TabIndex = 61;
            this.label4.Text = "状态";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(55, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 20);
            this.label7.TabIndex = 60;
            this.label7.Text = "在位";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkCST2_25
            // 
            this.chkCST2_25.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkCST2_25.AutoSize = true;
            this.chkCST2_25.Location = new System.Drawing.Point(8, 27);
            this.chkCST2_25.Name = "chkCST2_25";
            this.chkCST2_25.Size = new System.Drawing.Size(36, 15);
            this.chkCST2_25.TabIndex = 45;
            this.chkCST2_25.Text = "25";
            this.chkCST2_25.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(4, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 20);
            this.label8.TabIndex = 59;
            this.label8.Text = "Slot";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCST2_Stat25
            // 
            this.lblCST2_Stat25.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCST2_Stat25.AutoSize = true;
            this.lblCST2_Stat25.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCST2_Stat25.Location = new System.Drawing.Point(146, 22);
            this.lblCST2_Stat25.Name = "lblCST2_Stat25";
            this.lblCST2_Stat25.Size = new System.Drawing.Size(93, 25);
            this.lblCST2_Stat25.TabIndex = 65;
            this.lblCST2_Stat25.Text = "--";
            this.lblCST2_Stat25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLotB
            // 
            this.lblLotB.AutoSize = true;
            this.lblLotB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLotB.ForeColor = System.Drawing.Color.Black;
            this.lblLotB.Location = new System.Drawing.Point(4, 7);
            this.lblLotB.Name = "lblLotB";
            this.lblLotB.Size = new System.Drawing.Size(12, 12);
            this.lblLotB.TabIndex = 52;
            this.lblLotB.Text = "B";
            this.lblLotB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_CST2_LOTID
            // 
            this.lbl_CST2_LOTID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_CST2_LOTID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CST2_LOTID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lbl_CST2_LOTID.Location = new System.Drawing.Point(77, 6);
            this.lbl_CST2_LOTID.Name = "lbl_CST2_LOTID";
            this.lbl_CST2_LOTID.Size = new System.Drawing.Size(169, 12);
            this.lbl_CST2_LOTID.TabIndex = 55;
            this.lbl_CST2_LOTID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelCST2
            // 
            this.panelCST2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCST2.Controls.Add(this.lblSlotBeginVal2);
            this.panelCST2.Controls.Add(this.label2);
            this.panelCST2.Controls.Add(this.btnSetStartNo2);
            this.panelCST2.Controls.Add(this.lb_Msg_Ext_2);
            this.panelCST2.Controls.Add(this.lbl_CST2_Stat);
            this.panelCST2.Controls.Add(this.lbl_Msg_Lot2);
            this.panelCST2.Controls.Add(this.btnSelectAll2);
            this.panelCST2.Controls.Add(this.btnCleanAll2);
            this.panelCST2.Controls.Add(this.btnReg_Lot2);
            this.panelCST2.Controls.Add(this.lbl_Lug_CST2);
            this.panelCST2.Controls.Add(this.txtInputLotID_2);
            this.panelCST2.Controls.Add(this.picLotState2);
            this.panelCST2.Controls.Add(this.label62);
            this.panelCST2.Controls.Add(this.label63);
            this.panelCST2.Controls.Add(this.lblFinshed_all_Lot2);
            this.panelCST2.Controls.Add(this.lblScanTime_Lot2);
            this.panelCST2.Controls.Add(this.btnStopLot2);
            this.panelCST2.Controls.Add(this.label67);
            this.panelCST2.Controls.Add(this.lblReamining_Lot2);
            this.panelCST2.Controls.Add(this.btnMap_Lot2);
            this.panelCST2.Controls.Add(this.btnLockDoor_Lot2);
            this.panelCST2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCST2.Location = new System.Drawing.Point(255, 485);
            this.panelCST2.Name = "panelCST2";
            this.panelCST2.Size = new System.Drawing.Size(246, 210);
            this.panelCST2.TabIndex = 1;
            // 
            // lblSlotBeginVal2
            // 
            this.lblSlotBeginVal2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.lblSlotBeginVal2.ForeColor = System.Drawing.Color.White;
            this.lblSlotBeginVal2.Location = new System.Drawing.Point(176, 100);
            this.lblSlotBeginVal2.Name = "lblSlotBeginVal2";
            this.lblSlotBeginVal2.Size = new System.Drawing.Size(38, 22);
            this.lblSlotBeginVal2.TabIndex = 59;
            this.lblSlotBeginVal2.Text = "1";
            this.lblSlotBeginVal2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(77, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 57;
            this.label2.Text = "Wafer 起始";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSetStartNo2
            // 
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnSetStartNo2.Appearance = appearance11;
            this.btnSetStartNo2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnSetStartNo2.Location = new System.Drawing.Point(176, 6);
            this.btnSetStartNo2.Name = "btnSetStartNo2";
            this.btnSetStartNo2.Size = new System.Drawing.Size(64, 22);
            this.btnSetStartNo2.TabIndex = 56;
            this.btnSetStartNo2.Tag = "2";
            this.btnSetStartNo2.Text = "起始编号";
            this.btnSetStartNo2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSetStartNo2.Click += new System.EventHandler(this.OnSetSlotBegin);
            // 
            // lb_Msg_Ext_2
            // 
            this.lb_Msg_Ext_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_Msg_Ext_2.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Msg_Ext_2.Location = new System.Drawing.Point(7, 195);
            this.lb_Msg_Ext_2.Name = "lb_Msg_Ext_2";
            this.lb_Msg_Ext_2.Size = new System.Drawing.Size(234, 12);
            this.lb_Msg_Ext_2.TabIndex = 54;
            this.lb_Msg_Ext_2.Text = "共{0}片,完成{1}片,良率不包含未完成检测晶圆";
            // 
            // lbl_CST2_Stat
            // 
            this.lbl_CST2_Stat.BackColor = System.Drawing.Color.DimGray;
            this.lbl_CST2_Stat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CST2_Stat.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CST2_Stat.ForeColor = System.Drawing.Color.White;
            this.lbl_CST2_Stat.Location = new System.Drawing.Point(5, 6);
            this.lbl_CST2_Stat.Name = "lbl_CST2_Stat";
            this.lbl_CST2_Stat.Size = new System.Drawing.Size(47, 21);
            this.lbl_CST2_Stat.TabIndex = 55;
            this.lbl_CST2_Stat.Text = "不在位";
            this.lbl_CST2_Stat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Msg_Lot2
            // 
            this.lbl_Msg_Lot2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Msg_Lot2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Msg_Lot2.ForeColor = System.Drawing.Color.Black;
            this.lbl_Msg_Lot2.Location = new System.Drawing.Point(8, 178);
            this.lbl_Msg_Lot2.Name = "lbl_Msg_Lot2";
            this.lbl_Msg_Lot2.Size = new System.Drawing.Size(231, 12);
            this.lbl_Msg_Lot2.TabIndex = 55;
            this.lbl_Msg_Lot2.Text = "提示信息";
            // 
            // btnReg_Lot2
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.btnReg_Lot2.Appearance = appearance12;
            this.btnReg_Lot2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnReg_Lot2.Location = new System.Drawing.Point(169, 127);
            this.btnReg_Lot2.Name = "btnReg_Lot2";
            this.btnReg_Lot2.Size = new System.Drawing.Size(70, 24);
            this.btnReg_Lot2.TabIndex = 53;
            this.btnReg_Lot2.Tag = "2";
            this.btnReg_Lot2.Text = "登记";
            this.btnReg_Lot2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnReg_Lot2.Click += new System.EventHandler(this.btnReg_Lot1_Click);
            // 
            // lbl_Lug_CST2
            // 
            this.lbl_Lug_CST2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_Lug_CST2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Lug_CST2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Lug_CST2.ForeColor = System.Drawing.Color.White;
            this.lbl_Lug_CST2.Location = new System.Drawing.Point(53, 6);
            this.lbl_Lug_CST2.Name = "lbl_Lug_CST2";
            this.lbl_Lug_CST2.Size = new System.Drawing.Size(39, 21);
            this.lbl_Lug_CST2.TabIndex = 46;
            this.lbl_Lug_CST2.Text = "凸片";
            this.lbl_Lug_CST2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtInputLotID_2
            // 
            this.txtInputLotID_2.Location = new System.Drawing.Point(8, 154);
            this.txtInputLotID_2.Name = "txtInputLotID_2";
            this.txtInputLotID_2.NullText = "请输入LOT ID";
            appearance13.ForeColor = System.Drawing.Color.Silver;
            this.txtInputLotID_2.NullTextAppearance = appearance13;
            this.txtInputLotID_2.Size = new System.Drawing.Size(231, 21);
            this.txtInputLotID_2.TabIndex = 51;
            // 
            // picLotState2
            // 
            this.picLotState2.Image = global::AT.Workflow.Properties.Resources.LOT;
            this.picLotState2.Location = new System.Drawing.Point(5, 33);
            this.picLotState2.Name = "picLotState2";
            this.picLotState2.Size = new System.Drawing.Size(65, 64);
            this.picLotState2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLotState2.TabIndex = 43;
            this.picLotState2.TabStop = false;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(101, 59);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(41, 12);
            this.label62.TabIndex = 8;
            this.label62.Text = "已完成";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(89, 81);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(53, 12);
            this.label63.TabIndex = 10;
            this.label63.Text = "剩余时长";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFinshed_all_Lot2
            // 
            this.lblFinshed_all_Lot2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFinshed_all_Lot2.AutoSize = true;
            this.lblFinshed_all_Lot2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFinshed_all_Lot2.Location = new System.Drawing.Point(145, 59);
            this.lblFinshed_all_Lot2.Name = "lblFinshed_all_Lot2";
            this.lblFinshed_all_Lot2.Size = new System.Drawing.Size(23, 12);
            this.lblFinshed_all_Lot2.TabIndex = 11;
            this.lblFinshed_all_Lot2.Text = "-/-";
            this.lblFinshed_all_Lot2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScanTime_Lot2
            // 
            this.lblScanTime_Lot2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblScanTime_Lot2.AutoSize = true;
            this.lblScanTime_Lot2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScanTime_Lot2.Location = new System.Drawing.Point(144, 38);
            this.lblScanTime_Lot2.Name = "lblScanTime_Lot2";
            this.lblScanTime_Lot2.Size = new System.Drawing.Size(35, 12);
            this.lblScanTime_Lot2.TabIndex = 11;
            this.lblScanTime_Lot2.Text = "-:-:-";
            this.lblScanTime_Lot2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStopLot2
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.btnStopLot2.Appearance = appearance14;
            this.btnStopLot2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnStopLot2.Location = new System.Drawing.Point(100, 127);
            this.btnStopLot2.Name = "btnStopLot2";
            this.btnStopLot2.Size = new System.Drawing.Size(64, 24);
            this.btnStopLot2.TabIndex = 39;
            this.btnStopLot2.Tag = "2";
            this.btnStopLot2.Text = "停用";
            this.btnStopLot2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnStopLot2.Click += new System.EventHandler(this.btnStopLot2_Click);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(89, 37);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(53, 12);
            this.label67.TabIndex = 8;
            this.label67.Text = "扫描时长";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReamining_Lot2
            // 
            this.lblReamining_Lot2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReamining_Lot2.AutoSize = true;
            this.lblReamining_Lot2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReamining_Lot2.Location = new System.Drawing.Point(144, 81);
            this.lblReamining_Lot2.Name = "lblReamining_Lot2";
            this.lblReamining_Lot2.Size = new System.Drawing.Size(35, 12);
            this.lblReamining_Lot2.TabIndex = 48;
            this.lblReamining_Lot2.Text = "-:-:-";
            this.lblReamining_Lot2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMap_Lot2
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.btnMap_Lot2.Appearance = appearance15;
            this.btnMap_Lot2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnMap_Lot2.Location = new System.Drawing.Point(8, 127);
            this.btnMap_Lot2.Name = "btnMap_Lot2";
            this.btnMap_Lot2.Size = new System.Drawing.Size(64, 24);
            this.btnMap_Lot2.TabIndex = 36;
            this.btnMap_Lot2.Tag = "2";
            this.btnMap_Lot2.Text = "扫描片库";
            this.btnMap_Lot2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnMap_Lot2.Click += new System.EventHandler(this.btnMap_Lot2_Click);
            // 
            // btnLockDoor_Lot2
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.btnLockDoor_Lot2.Appearance = appearance16;
            this.btnLockDoor_Lot2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnLockDoor_Lot2.Location = new System.Drawing.Point(8, 102);
            this.btnLockDoor_Lot2.Name = "btnLockDoor_Lot2";
            this.btnLockDoor_Lot2.Size = new System.Drawing.Size(64, 24);
            this.btnLockDoor_Lot2.TabIndex = 38;
            this.btnLockDoor_Lot2.Tag = "2";
            this.btnLockDoor_Lot2.Text = "加锁仓门";
            this.btnLockDoor_Lot2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnLockDoor_Lot2.Visible = false;
            this.btnLockDoor_Lot2.Click += new System.EventHandler(this.btnLockDoor_Lot1_Click);
            // 
            // ucWaferLoaderNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucWaferLoaderNew";
            this.Size = new System.Drawing.Size(504, 698);
            this.Load += new System.EventHandler(this.ucWaferLoader_Load);
            this.tableLayoutPanelCST1.ResumeLayout(false);
            this.tableLayoutPanelCST1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelLOT1_Inner.ResumeLayout(false);
            this.panelLOT1_Inner.PerformLayout();
            this.panelCST1.ResumeLayout(false);
            this.panelCST1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputLotID_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLotState1)).EndInit();
            this.panelLOT2_Inner.ResumeLayout(false);
            this.panelLOT2_Inner.PerformLayout();
            this.tableLayoutPanelCST2.ResumeLayout(false);
            this.tableLayoutPanelCST2.PerformLayout();
            this.panelCST2.ResumeLayout(false);
            this.panelCST2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputLotID_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLotState2)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Cassette A's slot grid. Row 0 is the header, row 1 is slot 25 from the designer, and
        /// rows 2 to 25 are added at run time.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCST1;
        /// <summary>
        /// Template for the generated checkboxes and the slot-25 checkbox itself, tagged "1-25".
        /// </summary>
        private System.Windows.Forms.CheckBox chkCST1_25;
        /// <summary>
        /// Drives every periodic refresh. It is started in the Load handler and has an interval of
        /// 500 ms.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lbl_InPos;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton btnSelectAll1;
        private Infragistics.Win.Misc.UltraButton btnCleanAll1;
        private Infragistics.Win.Misc.UltraButton btnSelectAll2;
        private Infragistics.Win.Misc.UltraButton btnCleanAll2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelCST1;
        private System.Windows.Forms.Label lbl_Msg_Lot1;
        /// <summary>
        /// Shared register button; its look is switched by ManualLoad and its state by
        /// UpdateLotState and UpdateRegButtonState.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton btnReg_Lot1;
        private System.Windows.Forms.Label lbl_CST1_LOTID;
        /// <summary>
        /// Holds the LOT ID, or the Wafer ID in manual load; UpdateLotState clears it when a
        /// finished lot is removed.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtInputLotID_1;
        private System.Windows.Forms.Label lbl_CST1_Stat;
        private System.Windows.Forms.PictureBox picLotState1;
        private System.Windows.Forms.Label lblReamining_Lot1;
        private Infragistics.Win.Misc.UltraButton btnStopLot1;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private Infragistics.Win.Misc.UltraButton btnMap_Lot1;
        /// <summary>
        /// Hidden by the designer and hidden again whenever a lot stands in place; UpdateLockerUI
        /// changes its text and colour.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton btnLockDoor_Lot1;
        private System.Windows.Forms.Label lblScanTime_Lot1;
        private System.Windows.Forms.Label lblFinshed_all_Lot1;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Panel panelCST2;
        private System.Windows.Forms.Label lbl_CST2_Stat;
        private System.Windows.Forms.Label lbl_Msg_Lot2;
        private System.Windows.Forms.Label lbl_CST2_LOTID;
        private Infragistics.Win.Misc.UltraButton btnReg_Lot2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtInputLotID_2;
        private System.Windows.Forms.PictureBox picLotState2;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label lblFinshed_all_Lot2;
        private System.Windows.Forms.Label lblScanTime_Lot2;
        private Infragistics.Win.Misc.UltraButton btnStopLot2;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label lblReamining_Lot2;
        private Infragistics.Win.Misc.UltraButton btnMap_Lot2;
        private Infragistics.Win.Misc.UltraButton btnLockDoor_Lot2;
        private System.Windows.Forms.Panel panelLOT2_Inner;
        /// <summary>
        /// Cassette B's slot grid, built in the same way as cassette A's.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCST2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Template for cassette B's generated checkboxes, tagged "2-25".
        /// </summary>
        private System.Windows.Forms.CheckBox chkCST2_25;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblLotB;
        private System.Windows.Forms.Panel panelLOT1_Inner;
        private System.Windows.Forms.Label lblLotA;
        private System.Windows.Forms.Label lblCST1_INPOS_25;
        private System.Windows.Forms.Label lblCST1_Stat25;
        private System.Windows.Forms.Label lblCST2_INPOS_25;
        private System.Windows.Forms.Label lblCST2_Stat25;
        /// <summary>
        /// Lug alarm badge; UpdateLotState shows it only while the lot is in the PreLug state.
        /// </summary>
        private System.Windows.Forms.Label lbl_Lug_CST1;
        private System.Windows.Forms.Label lbl_Lug_CST2;
        /// <summary>
        /// Opens the start-number prompt for its lot through OnSetSlotBegin; it is disabled while
        /// the lot is registered or scanning.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton btnSetStartNo1;
        private Infragistics.Win.Misc.UltraButton btnSetStartNo2;
        private System.Windows.Forms.Label lblWaferIDSeq;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Shows the lot's SlotBegin. It is written by OnSetSlotBegin and refreshed from the lot on
        /// every tick.
        /// </summary>
        private System.Windows.Forms.Label lblSlotBeginVal1;
        private System.Windows.Forms.Label lblSlotBeginVal2;
        /// <summary>
        /// Secondary message filled by CalLotYield with the total and counted wafer numbers; it is
        /// hidden in every other lot state.
        /// </summary>
        private System.Windows.Forms.Label lb_Msg_Ext_1;
        private System.Windows.Forms.Label lb_Msg_Ext_2;

        #endregion
    }
}
