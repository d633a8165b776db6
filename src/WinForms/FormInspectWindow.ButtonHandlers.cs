/*
 * Handles the inspection window's buttons and inputs. These toggle full screen, export the wafer
 * map to a JPEG, pick and load the map upload path, set and query soft parameters and defect-image
 * saving, skip the current wafer, colour low yields and open debug tools. Several handlers share
 * state: the wafer-selection control's lot A, currentWorker, mapFTP with txtMap, and the counter c
 * with duplicateTask, which the debug re-inspection loop reads while the UI thread writes them.
 * The defect-image option is written both to StripInspectManagement and to Cache under
 * InspectSaveImgOpt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Picasso.Auto.Device;
using Picasso.General.Model;
using Picasso.UI.Winform;
using Storm.Die;
using Picasso.UI.WPF.Map;
using AT.Exposure;
using AT.Exposure.Forms;
using AT.Exposure.Pitchs;
using AT.Exposure.Recipes;
using AT.Logging;
using AT.MachineVision.Common;
using AT.Misc;
using AT.Products.Recipes;
using AT.Workflow.UserControls;
using AT.Workflow.Workers.Inspect;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace AT.Workflow.WinForms
{
    public partial class FormInspectWindow : FormBase, IOutputViewer
    {
        /// <summary>
        /// Both branches keep the window maximized and differ only in border style, so each click
        /// swaps between borderless full screen and a sizable maximized window.
        /// </summary>
        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            m_IsFullScreen = !m_IsFullScreen;
            SuspendLayout();
            if (m_IsFullScreen)
            {
                // The border and state changes are made while the window is hidden through
                // SetVisibleCore, so it reappears already in the new layout; ResumeLayout(false)
                // then resumes without forcing an immediate layout pass.
                SetVisibleCore(false);
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
                SetVisibleCore(true);
            }
            else
            {
                SetVisibleCore(false);
                FormBorderStyle = FormBorderStyle.Sizable;
                WindowState = FormWindowState.Maximized;
                SetVisibleCore(true);
            }
            ResumeLayout(false);
        }

        /// <summary>
        /// The two radio buttons always end up opposite: true checks production, false checks
        /// manual.
        /// </summary>
        public void SetRunMode(bool bAutoMode)
        {
            radioManual.Checked = !bAutoMode;
            radioProduction.Checked = bAutoMode;
        }

        /// <summary>
        /// Checking runs the loader test form's first total-set handler against the shared
        /// wafer-selection control, selects the wafer at index 1 of cassette A if a cassette is
        /// loaded, and switches to manual mode; unchecking only closes the debug panel.
        /// </summary>
        private void chkJumpAutoLoader_CheckedChanged(object sender, EventArgs e)
        {
            if (chkJumpAutoLoader.Checked)
            {
                // The test form is created only so its handler can be called; it is never shown.
                FormWaferLoaderTest loaderTest = new FormWaferLoaderTest(m_ucSelectWafer);

                loaderTest.btnTotalSet1_Click(null, EventArgs.Empty);
                LotData cassetteA = WaferInspector.Instance.CassetteA;
                if (cassetteA != null)
                {
                    cassetteA.Wafers[1].Selected = true;
                }
                SetRunMode(false);
            }
            panelDebugContainer.Close();
        }

        private void btnSaveMap_Click(object sender, EventArgs e)
        {
            // The export rebuilds the map in a throwaway control rather than capturing the
            // on-screen one, so the file name comes from the shown wafer ID, e.g. "W01_Map.jpg".
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Image file(*.jpg)|*.jpg";
            sfd.FileName = lblCurShownWaferID.Text + "_Map.jpg";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                UCRecipeLayout map = new UCRecipeLayout();
                map.Dock = DockStyle.Fill;
                map.BackColor = Color.White;

                Form tempFrom = new Form();
                tempFrom.Height = 1024;
                tempFrom.Width = 1024;
                tempFrom.ShowInTaskbar = false;
                tempFrom.Opacity = 0;
                tempFrom.Controls.Add(map);
                // The bitmap takes the map's size after it is docked into the 1024x1024 temporary
                // form, so the image follows that form's client area, not the on-screen map.
                Size mapSize = new Size(map.Width, map.Height);
                Bitmap bmp = new Bitmap(mapSize.Width, mapSize.Height);
                // Showing the form at zero opacity gives the map a live window to draw in while it
                // stays invisible.
                tempFrom.Show(this);

                // The layout is deep-cloned through ObjectSerializer so that hiding field names
                // and clearing the background affect only the export copy. IsFine and DefectData
                // are then copied across die by die. The casts require a ProductSetupRecipe whose
                // pitches are AlignmentPitch; any other type throws InvalidCastException.
                IAlignmentRecipe r = (IAlignmentRecipe)controlRecipeLayout.RecipeLayout;
                map.RecipeLayout = (RecipeLayout)ObjectSerializer.Clone(r);

                for (int i = 0; i < map.RecipeLayout.TotalRow; i++)
                {
                    for (int j = 0; j < map.RecipeLayout.TotalCol; j++)
                    {
                        AlignmentPitch p = (AlignmentPitch)((ProductSetupRecipe)r).Pitchs[i, j];
                        ((AlignmentPitch)map.RecipeLayout.Pitchs[i, j]).IsFine = p.IsFine;
                        ((AlignmentPitch)map.RecipeLayout.Pitchs[i, j]).DefectData = p.DefectData;
                    }
                }
                map.RecipeLayout.MapLayoutSetting.ShowFieldName = false;

                if (map.RecipeLayout.ParentControl != null) map.RecipeLayout.ParentControl.Invalidate();

                map.RecipeLayout.BackColor = System.Drawing.Color.Transparent;
                // Filter settings are copied only when present; a null setting stays null on the
                // copy.
                map.RecipeLayout.FilterSettings = controlRecipeLayout.RecipeLayout.FilterSettings?.Copy();
                map.Repaint();

                // The capture must happen before the temporary form is closed.
                map.DrawToBitmap(bmp, new Rectangle(0, 0, mapSize.Width, mapSize.Height));
                tempFrom.Close();
                bmp.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// c coordinates this click with the background loop, which runs while c &lt; 99. Setting c
        /// to 200 ends a running loop; after Wait the lot is reset to Unknown and c set to 1, so
        /// the c-- after registration leaves it at 0.
        /// </summary>
        private void btn_duplicate24_Click(object sender, EventArgs e)
        {
            if (duplicateTask != null)
            {
                if (!duplicateTask.IsCompleted)
                {
                    c = 200;
                    duplicateTask.Wait();
                    m_ucSelectWafer.m_LotDataA.UseState = enLotUseState.Unknown;
                    c = 1;
                }
            }

            // Plugins and the worker are rebuilt before every run, then slot 24 of lot A is
            // registered as a present, selected, incoming wafer.
            InitializePlugins();
            InitializeWorker();
            m_ucSelectWafer.m_LotDataA.UseState = enLotUseState.Registered;
            m_ucSelectWafer.m_LotDataA.Wafers[24].Exist = true;
            m_ucSelectWafer.m_LotDataA.Wafers[24].Selected = true;
            m_ucSelectWafer.m_LotDataA.Wafers[24].ScanState = enWaferScanState.IN;
            m_ucSelectWafer.m_LotDataA.Wafers[24].WID(Guid.NewGuid().ToString());
            // The lot ID uses a 12-hour clock, so 14:05:09 gives "A_020509"; the wafer ID is a
            // fresh GUID each time.
            m_ucSelectWafer.m_LotDataA.LotID = "A_" + System.DateTime.Now.ToString("hhmmss");
            WaferInspector.Instance.AddAWafer(m_ucSelectWafer.m_LotDataA.Wafers[24]);
            WaferInspector.Instance.AddCassette(m_ucSelectWafer.m_LotDataA);
            c--;

            WaferInspector.Instance.InspectMode = enInspectMode.RegularInspection;
            // InitCoreRes runs on the thread pool and is not awaited; Inspect is called straight
            // after.
            Task _task1 = Task.Factory.StartNew(() =>
            {
                this.InitCoreRes();
            });
            currentWorker.Inspect();
            this.InspectJobState = InspectJobState.ActiveInspecting;

            // The task is stored before it starts, so a later click can find it, stop it through c
            // and wait for it.
            duplicateTask = new Task(() =>
            {
                c = 0;
                var realWafer = m_ucSelectWafer.m_LotDataA.Wafers[24];
                // The loop polls every 300 ms. With c at 0 it waits for the wafer to reach
                // WP_DONE, then sets c to 1. With c at 1 it waits for the wafer to leave WP_DONE,
                // then re-registers it, starts InitCoreRes, waits 3 s, inspects and drops c back
                // to 0.
                while (c < 99)
                {

                    bool scanended = realWafer.WaferPosition == enWaferPosition.WP_DONE;

                    if ( c == 1 && !scanended)
                    {
                        m_ucSelectWafer.m_LotDataA.Wafers[24].Exist = true;
                        m_ucSelectWafer.m_LotDataA.Wafers[24].Selected = true;
                        m_ucSelectWafer.m_LotDataA.Wafers[24].ScanState = enWaferScanState.IN;
                        m_ucSelectWafer.m_LotDataA.Wafers[24].WID(Guid.NewGuid().ToString());
                        m_ucSelectWafer.m_LotDataA.LotID = "A_" + System.DateTime.Now.ToString("hhmmss");
                        WaferInspector.Instance.AddAWafer(m_ucSelectWafer.m_LotDataA.Wafers[24]);
                        WaferInspector.Instance.AddCassette(m_ucSelectWafer.m_LotDataA);
                        m_ucSelectWafer.m_LotDataA.UseState = enLotUseState.Registered;
                        _task1 = Task.Factory.StartNew(() =>
                        {
                            this.InitCoreRes();
                        });
                        System.Threading.Thread.Sleep(3000);
                        currentWorker.Inspect();
                        this.InspectJobState = InspectJobState.ActiveInspecting;
                        c--;
                    }
                    else if (c == 0 && scanended)
                    {
                        c++;
                    }
                    System.Threading.Thread.Sleep(300);
                }
            });
            duplicateTask.Start();
            panelDebugContainer.Close();
        }

        private void ultraComboEditorZoom_KeyDown(object sender, KeyEventArgs e)
        {
            // Zoom is applied only on Enter and only if the text, with "%" removed, parses as a
            // double: "150%" zooms, while "abc" or an empty box is ignored.
            string strZoom = this.ultraComboEditorZoom.Text.Replace("%", "");
            if (string.IsNullOrEmpty(strZoom))
            {
                return;
            }

            double _zoom = 100.0;
            if(Double.TryParse(strZoom,out _zoom))
            {
                if(e.KeyCode==Keys.Return)
                {
                    Zoom();
                }
            }
        }

        private void cbxMoveTo_ValueChanged(object sender, EventArgs e)
        {
            // The offset labels and boxes are shown only when the selected item's DataValue text
            // is exactly "Spec"; any other value hides all four.
            string ss = this.cbxMoveTo.SelectedItem.DataValue.ToString();
            if (ss == "Spec")
            {
                lblOffset.Visible = true;
                lblOffsetY.Visible = true;
                txtOffsetX.Visible = true;
                txtOffsetY.Visible = true;
            }
            else
            {
                lblOffset.Visible = false;
                lblOffsetY.Visible = false;
                txtOffsetX.Visible = false;
                txtOffsetY.Visible = false;
            }
        }

        private void FormInspectWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+F12 shows or hides the debug button.
            if (e.Control && e.Shift && e.KeyCode == Keys.F12)
            {
                btnDebug.Visible = !btnDebug.Visible;
            }
        }

        private void btnDebug_Click(object sender, EventArgs e)
        {

            // The popup's right edge lines up with the button's right edge, and its bottom sits 20
            // px below the button top. Example: button at (800, 10), width 80, group box Y 500,
            // panel 300x200 gives X = 800 − 220 = 580 and Y = 510 − 180 = 330.
            Point showLoc = new Point(btnDebug.Location.X,  btnDebug.Location.Y + ultraGroupBoxBtnArea.Location.Y);
            showLoc.X -= panelDebug.Width - btnDebug.Width;
            showLoc.Y -= panelDebug.Height - 20;
            if (panelDebugContainer.IsDisplayed)
            {
                panelDebugContainer.Close();
            }
            else
            {
                panelDebugContainer.Show(showLoc);
            }
        }

        private void btnMap_Click(object sender, EventArgs e)
        {
            // A choice in the list fills the same pair, mapFTP and txtMap, that
            // GetDefaultMapUpdatePath fills from the JSON default.
            MapListView mapListForm = new MapListView(ShowFormFrom.Inspect);
            // The map path is only updated when a map is chosen in the list window, which stays
            // non-modal.
            mapListForm.GetSelectEvent = (funcSender, model, modelForm) =>
            {
                mapFTP = model;
                txtMap.Text = model.MapUpdatePath;
            };
            mapListForm.Show();
        }

        private void btnAlarmReset_Click(object sender, EventArgs e)
        {
            OnAlarmReset();
        }

        /// <summary>
        /// Without a loaded recipe nothing happens. Otherwise every field is selected and
        /// OnDefineDie is called with the mark-inspect button as sender, as if it had been clicked.
        /// The stored selection and its label are then cleared.
        /// </summary>
        private void btnInspectAll_Click(object sender, EventArgs e)
        {
            if (currentRecipe == null)
                return;

            if (controlRecipeLayout != null)
            {
                controlRecipeLayout.SelectAllField();
                OnDefineDie(btnMarkInspDIE, EventArgs.Empty);
                //选中的单元
                selectedFields = null;
                lblSelectedDies.Text = "";
            }
        }

        /// <summary>
        /// Same sequence as inspect-all, but OnDefineDie receives the mark-normal button as sender.
        /// </summary>
        private void btnCleanAll_Click(object sender, EventArgs e)
        {
            if (currentRecipe == null)
                return;

            if (controlRecipeLayout != null)
            {
                //选择所有单元,然后执行CleanDie操作
                controlRecipeLayout.SelectAllField();
                OnDefineDie(btnMarkNormalDIE, EventArgs.Empty);
                //选中的单元
                selectedFields = null;
                lblSelectedDies.Text = "";
            }
        }

        /// <summary>
        /// Throws if Global.DataPath is blank and returns quietly if FTPUrls.json is missing. It
        /// reads the whole file into a buffer sized to its length, decodes it as UTF-8 and
        /// deserializes a list of MapFTP. The first entry flagged IsDefault becomes mapFTP and
        /// fills the path box; with none flagged, both keep their values.
        /// </summary>
        private void GetDefaultMapUpdatePath()
        {
            if (string.IsNullOrWhiteSpace(Global.DataPath))
            {
                throw new ArgumentNullException("AT.Global.DataPath");
            }

            var fileName = Path.Combine(Global.DataPath, "FTPUrls.json");

            if (!File.Exists(fileName)) return;

            FileStream fs = new FileStream(fileName, FileMode.Open);
            var len = (int)fs.Length;
            byte[] data = new byte[len];

            var count = fs.Read(data, 0, data.Length);

            var content = Encoding.UTF8.GetString(data);
            fs.Close();

            var list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MapFTP>>(content);

            var temp = list.FirstOrDefault(t => t.IsDefault);

            if (temp != null)
            {
                mapFTP = temp;
                txtMap.Text = temp.MapUpdatePath;
            }
        }

        private void btnSetSoftPara_Click(object sender, EventArgs e)
        {
            string para = txtSoftDebugPara.Text;
            // "all", in any case and with surrounding spaces, shows the current parameters. Other
            // text is trimmed and passed to SetSoftPara, where a return of 0 counts as success and
            // anything else as an error.
            if (para.Trim().ToLower() == "all")
            {
                MessageService.ShowMessage(StripInspectManagement.GetInstance().GetSoftPara(), "提示");
            }
            else
            {
                if (StripInspectManagement.GetInstance().SetSoftPara(para.Trim()) == 0)
                {
                    MessageService.ShowMessage("设置成功", "提示");
                }
                else
                {
                    AT.Misc.MessageService.ShowMessage("参数错误", "提示");
                }
            }
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            Point menuPosition = new Point(panelCST.Size.Width + btnFilter.Location.X, btnFilter.Location.Y);
            menuPosition.Y += 30;
            Point localPoint = PointToScreen(menuPosition);
            m_formFilter.StartPosition = FormStartPosition.Manual;
            m_formFilter.Location = localPoint;
            m_formFilter.ShowDialog(this);
        }

        private void cmbSaveDefectOpt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During an inspection the change applies to the running job, so the user must confirm
            // first; declining returns without sending anything.
            if(Global.IsInspecting)
            {
                if(!MessageService.AskQuestion("修改缺陷图保存方式将立即生效,作用于当前任务,是否确认?","提示"))
                {
                    return;
                }
            }

            int index = cmbSaveDefectOpt.SelectedIndex;
            // Index 0 saves neither bad nor good dies, 1 only bad, 3 only good. Any other index,
            // including 2 and −1, saves both. For indices 0 to 3 the cached value equals the
            // index.
            switch(index)
            {
                case 0:
                    {
                        StripInspectManagement.GetInstance().SetSoftPara("save baddie:0;");
                        StripInspectManagement.GetInstance().SetSoftPara("save okdie:0;");
                        Cache.Set(this.InspectSaveImgOpt, 0);
                        break;
                    }
                case 1:
                    {
                        StripInspectManagement.GetInstance().SetSoftPara("save baddie:1;");
                        StripInspectManagement.GetInstance().SetSoftPara("save okdie:0;");
                        Cache.Set(this.InspectSaveImgOpt, 1);
                        break;
                    }
                case 3:
                    {
                        StripInspectManagement.GetInstance().SetSoftPara("save baddie:0;");
                        StripInspectManagement.GetInstance().SetSoftPara("save okdie:1;");
                        Cache.Set(this.InspectSaveImgOpt, 3);
                        break;
                    }
                default:
                    {
                        StripInspectManagement.GetInstance().SetSoftPara("save baddie:1;");
                        StripInspectManagement.GetInstance().SetSoftPara("save okdie:1;");
                        Cache.Set(this.InspectSaveImgOpt, 2);
                        break;
                    }
            }
        }

        private void btnSkip_Click(object sender, EventArgs e)
        {
            // Only active while inspecting. Lot and wafer ID stay empty in the prompt when no
            // wafer is being scanned, and Skip is called only after confirmation and only if a
            // worker exists.
            if (Global.IsInspecting)
            {
                string lotID = "";
                string waferID = "";

                if(m_currScanningWafer != null)
                {
                    lotID = m_currScanningWafer.ParentLot.LotID;
                    waferID = m_currScanningWafer.WaferID;
                }

                var hintInfo = $"当前正在检测LOT:{lotID}中的 Wafer ID:{waferID},是否手工结束并扫描下一片?";

                if (!MessageService.AskQuestion(hintInfo, "确认")) return;


                if (this.currentWorker != null)
                    this.currentWorker.Skip();
            }
        }

        private void gridView_WafersResult_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The recipe cast sits outside the try block, so a failure there is not logged by this
            // handler.
            float yieldThreshold = ((ProductSetupRecipe)this.currentRecipe).InspectSetupPara.YieldThreshold;
            try
            {
                string strValue = e.Row.Cells["yield"]?.Value.ToString();
                float f;
                if (string.IsNullOrEmpty(strValue))
                {
                    return;
                }

                // Only yields strictly below the threshold turn red: with a threshold of 95,
                // "94.5" turns red and "95" keeps its colour.
                if (float.TryParse(strValue, out f))
                {
                    if (f < yieldThreshold)
                    {
                        e.Row.Cells["yield"].Appearance.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(this, "set forecolor red failed,ex:", ex);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Each click opens a new, non-modal, topmost PLC address test window.
            PLCAddrTest plcAddrTest = new PLCAddrTest();
            plcAddrTest.TopMost = true;
            plcAddrTest.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit dispose, before
            // the base form releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
