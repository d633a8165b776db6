/*
 * Drives the inspection program's forms and its wafer loader panel through their own event
 * handlers and private members, which it names as strings, with no user input. Each test builds a
 * form or control, calls its handlers in a set order, then checks the recipe, lot, cache, grid or
 * PLC state they leave behind. A dialog that a handler opens is answered in one of two ways: by a
 * WinForms timer that watches Application.OpenForms, or by wrapping the call in AnsweringDialogs
 * together with the file path the test then checks for. MessageService is put in quiet mode once
 * for the whole class. NewLoader gives the loader tests a cassette with both lots reset, and Nodes
 * flattens the job tree so that SelectJob can find a job by its text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AT.Exposure.Recipes;
using AT.Exposure.Pitchs;
using AT.Kernel;
using AT.Misc;
using AT.Products.Devices;
using AT.Workflow.UserControls;
using AT.Workflow.WinForms;
using Picasso.General.Model;
using Xunit;
using static AT.Workflow.Tests.TestHelpers;

namespace AT.Workflow.Tests
{
    public class InspectTests
    {
        static InspectTests()
        {
            // This runs in the static constructor, so the setting is in place before the first
            // test of the class creates an instance. Nothing here turns it off again.
            MessageService.Quiet = true;
        }

        static void Click(Control c)
        {
            // OnClick is the control's protected method that raises Click, so the form's own Click
            // handlers run as they would for a user click.
            Call(c, "OnClick", EventArgs.Empty);
        }

        /// <summary>Lot A and B of the loader back to an empty, not placed cassette.</summary>
        static ucWaferLoaderNew NewLoader()
        {
            var loader = new ucWaferLoaderNew();
            foreach (LotData lot in new[] { loader.m_LotDataA, loader.m_LotDataB })
            {
                // After Initialize, both lots are set to NotStand and Normal, so every loader test
                // starts from a cassette that is not placed.
                lot.Initialize();
                lot.LotStandState = enLotStandState.NotStand;
                lot.LotLugState = enLugState.Normal;
            }
            return loader;
        }

        static IEnumerable<Infragistics.Win.UltraWinTree.UltraTreeNode> Nodes(Infragistics.Win.UltraWinTree.UltraTreeNodesCollection nodes)
        {
            // The walk is depth-first and gives each node before its descendants. A tree A(B,
            // C(D)) yields A, B, C, D.
            return nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        /// <summary>Selects the named job in the job dialog's tree.</summary>
        static void SelectJob(FormJobSelect frm, string name)
        {
            var tree = Field<Infragistics.Win.UltraWinTree.UltraTree>(frm, "uiTree");
            // First throws InvalidOperationException when no node carries that text. When two
            // nodes do, the first one in depth-first order is selected.
            tree.SelectedNodes.Add(Nodes(tree.Nodes).First(n => n.Text == name));
        }

        /// <summary>Selects the named job in the open job dialog and opens it, when the dialog is showing.</summary>
        static void OpenJob(Timer timer, string name)
        {
            var frm = Application.OpenForms.OfType<FormJobSelect>().FirstOrDefault();
            // A tick that comes before the dialog is open just returns and waits for the next one.
            if (frm == null)
                return;
            // The timer is stopped before the dialog is answered, so a later tick cannot select
            // and confirm a job a second time.
            timer.Stop();
            SelectJob(frm, name);
            Call(frm, "btnOK_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void SelectJob_RefusesAnUnfinishedRecipe()
        {
            using (var frm = new FormJobSelect())
            {
                // The form is never shown, so its Load handler is called by hand to fill uiTree.
                Call(frm, "FormJobSelect_Load", frm, EventArgs.Empty);
                // A recipe already in the stored tree is not added again to the System folder.
                Assert.Single(Nodes(Field<Infragistics.Win.UltraWinTree.UltraTree>(frm, "uiTree").Nodes), n => n.Text == "Demo8x8");
                SelectJob(frm, "Demo8x8_Setup");
                // The expected result is that opening Demo8x8_Setup through DoOpen leaves
                // SelectedRecipe null.
                Call(frm, "DoOpen");
                Assert.Null(frm.SelectedRecipe);
            }
        }

        [Fact]
        public void Map_ShowsSelectedJob_MarksDies_SavesImage_AndDoubleClickMovesStage()
        {
            // IsInspecting is shared global state, so it is cleared before the window loads.
            Global.IsInspecting = false;
            using (var window = new FormInspectWindow())
            {
                Call(window, "FormInspectWindow_Load", window, EventArgs.Empty);
                // A WinForms timer ticks on the UI thread. It can therefore answer the job dialog
                // only while a message loop is running during btnSelectJob_Click, such as the loop
                // a modal dialog runs. It is stopped afterwards in case no dialog ever opened.
                var timer = new Timer { Interval = 1200 };
                timer.Tick += (s, e) => OpenJob(timer, "Demo8x8");
                timer.Start();
                Call(window, "btnSelectJob_Click", null, EventArgs.Empty);
                timer.Stop();
                var layout = Field<AT.Exposure.Forms.UCRecipeLayout>(window, "controlRecipeLayout");
                var recipe = (ProductSetupRecipe)layout.RecipeLayout;
                Assert.Equal("Demo8x8", recipe.RecipeName);
                // The job that opened is a finished one, unlike Demo8x8_Setup in the test above.
                Assert.Equal(enSetup_Steps.ST8_Finished, recipe.SetupStep);

                // Zoom-in from the fitted map enlarges it.
                double fitted = layout.RegionScale;
                Call(window, "ZoomIn");
                // Checking fitted > 0 rules out a map that was never fitted, where any positive
                // scale after zooming would pass.
                Assert.True(fitted > 0 && layout.RegionScale > fitted);

                // Inspect All marks every usable die, Clean All clears them again.
                Call(window, "btnInspectAll_Click", null, EventArgs.Empty);
                // Contains is used rather than All, because only the usable dies are expected to
                // be marked.
                Assert.Contains(recipe.Pitchs.SelectMany(row => row).Cast<AlignmentPitch>(), p => p.InspectRequired);
                Call(window, "btnCleanAll_Click", null, EventArgs.Empty);
                Assert.DoesNotContain(recipe.Pitchs.SelectMany(row => row).Cast<AlignmentPitch>(), p => p.InspectRequired);

                // Save MAP writes the map as a picture.
                string map = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_Map.jpg");
                AnsweringDialogs(() => Call(window, "btnSaveMap_Click", null, EventArgs.Empty), map);
                Assert.True(System.IO.File.Exists(map));

                // The move-to box keeps its corners: a double-click on the die beside the reference die moves the stage.
                IWaferStage stage = PluginProvider.QueryPlugin<IWaferStage>();
                var combo = Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(window, "cbxMoveTo");
                Assert.Equal("Center", combo.SelectedItem.DataValue);
                PitchField refDie = recipe.MapLayoutSetting.RefField;
                // The target shares the reference die's row but not its column, so reaching it
                // needs a move in X. First throws if the reference die is alone in its row.
                PitchField target = recipe.Pitchs.SelectMany(row => row).First(p => p.Row == refDie.Row && p.Col != refDie.Col);
                double x0 = stage.GetCurrentPosition("X");
                Call(window, "ControlRecipeLayout_event_PitchField_DClicked", target, EventArgs.Empty);
                Assert.NotEqual(x0, stage.GetCurrentPosition("X"));

                // Yield colours: a wafer below the recipe's yield threshold shows its yield in red.
                recipe.InspectSetupPara.YieldThreshold = 90;
                var summary = Field<DataTable>(window, "tbl_WafersSummaryResult");
                // With YieldThreshold at 90, W1 has 48 good dies of 60, which gives the 80 in the
                // last column, so its yield must show in red. W2 has 57 of 60, which gives 95, so
                // it must not.
                summary.Rows.Add("L1", "W1", 60, 60, 48, 12, 80f);
                summary.Rows.Add("L1", "W2", 60, 60, 57, 3, 95f);
                var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(window, "gridView_WafersResult");
                // The source is cleared before it is set again, so the second assignment is a
                // change of source rather than the same reference assigned twice.
                grid.DataSource = null;
                grid.DataSource = summary;
                Assert.Equal(System.Drawing.Color.Red, grid.Rows[0].Cells["yield"].Appearance.ForeColor);
                Assert.NotEqual(System.Drawing.Color.Red, grid.Rows[1].Cells["yield"].Appearance.ForeColor);
            }
        }

        [Fact]
        public void LoaderPanel_SelectsSlots_AndReportsAFinishedLotOnce()
        {
            using (ucWaferLoaderNew loader = NewLoader())
            {
                LotData lotA = loader.m_LotDataA, lotB = loader.m_LotDataB;
                lotA.LotStandState = enLotStandState.Stand;
                lotB.LotStandState = enLotStandState.Stand;
                // The same map, the prefix followed by 25 ones, is given to lot 1 and to lot 2,
                // and 0 is the result expected for each.
                Assert.Equal(0, loader.UpdateMappingData(0, 1, "Mgn25" + new string('1', 25)));
                Assert.Equal(0, loader.UpdateMappingData(0, 2, "Mgn25" + new string('1', 25)));
                // The handler for the second Select All button gets btnSelectAll1 as its sender,
                // and lot A ends up fully selected. This shows the handler decides by its sender,
                // not by which button it belongs to.
                Call(loader, "btnSelectAll2_Click", Field<object>(loader, "btnSelectAll1"), EventArgs.Empty);
                Assert.All(lotA.Wafers.Values, w => Assert.True(w.Selected));
                Call(loader, "btnCleanAll1_Click", Field<object>(loader, "btnCleanAll1"), EventArgs.Empty);
                Assert.All(lotA.Wafers.Values, w => Assert.False(w.Selected));

                // Lot A has finished while lot B is still being inspected: the event comes once, not every tick.
                lotA.Wafers[1].Selected = true;
                lotA.Wafers[1].ScanState = enWaferScanState.Inspected_OK;
                lotA.Wafers[1].WaferPosition = enWaferPosition.Loader;
                lotA.UseState = enLotUseState.InspectScanning;
                lotB.Wafers[1].Selected = true;
                lotB.UseState = enLotUseState.InspectScanning;
                int finished = 0;
                loader.EventLotFinished += (s, e) => finished++;
                // The event is checked over three ticks. A lot raised as finished on every tick
                // would make finished equal 3.
                for (int tick = 0; tick < 3; tick++)
                    Call(loader, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal(1, finished);
                Assert.Equal(enLotUseState.Scan_Finished, lotA.UseState);
                var plc = PluginProvider.QueryPlugin<ISwitch>();
                // The check reads the value that the PLC plugin holds for RegLot1Wafer_OFF in its
                // written map after lot A finishes.
                Assert.Equal(false, Field<Dictionary<PLCCmdCode, object>>(plc, "written")[PLCCmdCode.RegLot1Wafer_OFF]);

                // Stopping lot B hands it back to the inspector as stopped.
                Call(loader, "btnStopLot2_Click", Field<object>(loader, "btnStopLot2"), EventArgs.Empty);
                Assert.Equal(enLotUseState.Stopped, lotB.UseState);

                // Without a PLC, which the load only warns of, a registered lot still refreshes.
                Set(loader, "m_plc", null);
                lotB.UseState = enLotUseState.Registered;
                Call(loader, "timer1_Tick", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void FilterPad_KeepsGroupsInCache_AndFormFilterChartsCheckedRanges()
        {
            using (var filter = new FormFilter())
            {
                var pad = Field<ucDefectFilterPad>(filter, "ucDefectFilterPad1");
                Call(pad, "ucWaferLoader_Load", pad, EventArgs.Empty);
                // A random six-character name keeps the new group apart from any group the cache
                // already holds.
                string group = "G" + Guid.NewGuid().ToString("N").Substring(0, 6);
                MessageService.QuietInput = group;
                Call(pad, "btnAddGrp_Click", null, EventArgs.Empty);
                // QuietInput is reset to null, so the second click below meets a name prompt with
                // no answer. The test expects that to add nothing, as Cancel would.
                MessageService.QuietInput = null;
                // Cancel in the name box adds no group.
                var groupList = Field<ComboBox>(pad, "cbxFilterGrpList");
                int count = groupList.Items.Count;
                Call(pad, "btnAddGrp_Click", null, EventArgs.Empty);
                Assert.Equal(count, groupList.Items.Count);
                Call(pad, "btnAddNew_Click", null, EventArgs.Empty);
                Field<ComboBox>(pad, "cbxDefectValType").SelectedIndex = 0;
                Call(pad, "btnUpdateGrp_Click", null, EventArgs.Empty);

                var groups = (Dictionary<string, DataTable>)Cache.Get("KEY_DEF_FILTER_GRP", null);
                // The group is stored in the cache with two rows: the range added by btnAddNew and
                // the catch-all row that the later move check finds at row 1.
                Assert.Equal(2, groups[group].Rows.Count);
                // The KEY_DEF_FILTER_GRP_CLR entry for the group holds as many items as the group
                // has rows.
                Assert.Equal(2, ((Dictionary<string, List<int>>)Cache.Get("KEY_DEF_FILTER_GRP_CLR", null))[group].Count);

                DataTable sent = null;
                filter.eventFilterChanged += (s, e) => sent = s as DataTable;
                // The pad's OK raises the form's eventFilterChanged with the settings table as its
                // sender. Two rows are sent, and after UpdateResult the chart shows two points.
                Call(pad, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(2, sent.Rows.Count);
                filter.UpdateResult();
                var chart = Field<System.Windows.Forms.DataVisualization.Charting.Chart>(filter, "defectChart");
                Assert.Equal(2, chart.Series[0].Points.Count);

                // Export writes the result grid to the .xlsx chosen.
                string xlsx = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
                AnsweringDialogs(() => Call(filter, "btnExport_Click", null, EventArgs.Empty), xlsx);
                Assert.True(System.IO.File.Exists(xlsx));

                // Back on the group, the range above the catch-all does not move below it, and a
                // range added without saving stays out of the stored group.
                Call(pad, "cbxFilterGrpList_SelectedIndexChanged", null, EventArgs.Empty);
                // Row 0 holds the range and row 1 the catch-all. After the move down, row 1 must
                // still hold the catch-all, which shows the range did not pass below it.
                Field<Infragistics.Win.UltraWinGrid.UltraGrid>(pad, "gridView_FilterSetting").Rows[0].Selected = true;
                Call(pad, "btnTaskMvDown_Click", null, EventArgs.Empty);
                Assert.Equal("其余", Field<DataTable>(pad, "m_tableFilterSettings").Rows[1]["showname"]);
                Call(pad, "btnAddNew_Click", null, EventArgs.Empty);
                // groups is the dictionary read from the cache earlier. A range added without
                // btnUpdateGrp must leave it at two rows.
                Assert.Equal(2, groups[group].Rows.Count);
            }
        }

        [Fact]
        public void AddRangeToAnEmptyGroupTable_GivesOneRow()
        {
            using (var pad = new ucDefectFilterPad())
            {
                var table = Field<DataTable>(pad, "m_tableFilterSettings");
                // Clear removes the rows but keeps the columns, so the add handler meets a table
                // with its schema and no rows.
                table.Clear();
                Call(pad, "btnAddNew_Click", null, EventArgs.Empty);
                Assert.Equal(1, table.Rows.Count);
            }
        }

        [Fact]
        public void PlcAddressTest_OpensClosesAndQueriesTheTowerLight()
        {
            var plc = PluginProvider.QueryPlugin<ISwitch>();
            using (var frm = new PLCAddrTest())
            {
                // The buttons are found by their visible texts inside container, so changing a
                // button's text breaks this lookup.
                var buttons = Field<Control>(frm, "container").Controls.OfType<Button>().ToList();
                Click(buttons.First(b => b.Text == "打开红灯"));
                Assert.Equal(SwitchDeviceStatus.Open, plc.Query(SwitchDevice.RedLight));
                Click(buttons.First(b => b.Text == "关闭红灯"));
                Assert.Equal(SwitchDeviceStatus.Close, plc.Query(SwitchDevice.RedLight));
                Click(Field<Control>(frm, "btnOpenWindow"));
                Assert.Equal(SwitchDeviceStatus.Open, plc.Query(SwitchDevice.KeyenceEmptyPanelCleanProtectDoor));
                // killThread is set before the using block disposes the form.
                Set(frm, "killThread", true);
            }
        }

        [Fact]
        public void WaferLoaderTest_SetsLotStateAndMap()
        {
            using (ucWaferLoaderNew loader = NewLoader())
            using (var dlg = new FormWaferLoaderTest(loader))
            {
                // Lot 1's state, lug, use-state, wafer-state and map controls are filled first.
                // The asserts further down show they take effect only once btnTotalSet1 succeeds.
                Field<RadioButton>(dlg, "radioInpos1").Checked = true;
                Field<RadioButton>(dlg, "radioLug1").Checked = false;
                Field<ComboBox>(dlg, "cbxLotUseState1").SelectedItem = "Registered";
                Field<ComboBox>(dlg, "cbxWaferState1").SelectedItem = "Inspected_OK";
                Field<TextBox>(dlg, "txtLot1Map").Text = "Mgn25" + new string('0', 22) + "100";

                // A slot that is no number, or not in the cassette, is refused before the lot is touched.
                string lotB = loader.m_LotDataB.LotID;
                // Slot 99 given for lot 2 is outside the cassette, and "x" given for lot 1 is not
                // a number. Lot B's unchanged ID and lot A's NotStand state show that neither call
                // changed its lot.
                Field<TextBox>(dlg, "txtWaferSlot2").Text = "99";
                dlg.btnTotalSet2_Click(null, EventArgs.Empty);
                Field<TextBox>(dlg, "txtWaferSlot1").Text = "x";
                dlg.btnTotalSet1_Click(null, EventArgs.Empty);
                Assert.Equal(lotB, loader.m_LotDataB.LotID);
                Assert.Equal(enLotStandState.NotStand, loader.m_LotDataA.LotStandState);
                // With slot 3 and this map, the asserts below expect slot 3 to hold a wafer with
                // the chosen scan state and slot 1 to hold none.
                Field<TextBox>(dlg, "txtWaferSlot1").Text = "3";

                dlg.btnTotalSet1_Click(null, EventArgs.Empty);

                LotData lotA = loader.m_LotDataA;
                Assert.Equal(enLotStandState.Stand, lotA.LotStandState);
                Assert.Equal(enLugState.Normal, lotA.LotLugState);
                Assert.Equal(enLotUseState.Registered, lotA.UseState);
                // A lot set through lot 1's controls is expected to get an ID that starts with A_.
                Assert.StartsWith("A_", lotA.LotID);
                Assert.Equal(enWaferScanState.Inspected_OK, lotA.Wafers[3].ScanState);
                Assert.True(lotA.Wafers[3].Exist);
                Assert.False(lotA.Wafers[1].Exist);
            }
        }
    }
}
