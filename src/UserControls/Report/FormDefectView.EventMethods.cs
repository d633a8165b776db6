/*
 * Handles the defect view's button events: saving a picture of the map, opening the filter dialog
 * under its button, generating marked defect pictures on a worker task, exporting the map to a
 * text file, and marking selected fields as OK or not OK. The map picture comes from a hidden copy
 * of the layout control, whose recipe is cloned from controlRecipeLayout and then given each
 * pitch's IsFine and DefectData. Marking writes IsFine into m_recipe, which export also reads.
 */
using AT.Workflow.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win;
using Infragistics.Win.Misc;

using AT.Misc;
using AT.Logging;
using AT.Settings;
using AT.Exposure.Pitchs;
using AT.Exposure.Forms;
using SubstrateMapping;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using Storm.Misc.WaitForm;
using System.Drawing.Imaging;
using AT.Exposure.Recipes;

namespace AT.Workflow.UserControls.Report {
    public partial class FormDefectView : FormBase {
        #region Event Method
        void btnSaveMap_Click(object sender, EventArgs e) {
            var dialog = new SaveFileDialog();
            dialog.Filter = "Image file(*.jpg)|*.jpg";
            dialog.FileName = m_strTaskName + "_Map.jpg";
            // Cancelling the dialog returns before any hidden form or bitmap is created.
            if (dialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            var ucRecipe = new UCRecipeLayout();
            {
                ucRecipe.Dock = DockStyle.Fill;
                ucRecipe.BackColor = Color.White;
                // An invisible form with Opacity 0 that stays out of the taskbar hosts the docked
                // control, so it can be laid out and drawn without showing on screen.
                var form = new Form {
                    Height = 1024,
                    Width = 1024,
                    ShowInTaskbar = false,
                    Opacity = 0
                };
                form.Controls.Add(ucRecipe);
                var size = new Size {
                    Height = ucRecipe.Height,
                    Width = ucRecipe.Width
                };
                // The bitmap uses the control's size as read after it was docked into the 1024 by
                // 1024 form.
                var bitmap = new Bitmap(size.Width, size.Height);
                form.Show(this);

                var originalRecipe = (Products.Recipes.IAlignmentRecipe)(object)controlRecipeLayout.RecipeLayout;
                // Working on a clone lets the field names and background be changed for the
                // picture without touching the on-screen layout.
                ucRecipe.RecipeLayout = ObjectSerializer.Clone(originalRecipe) as Exposure.Recipes.RecipeLayout;
                // Each pitch's IsFine and DefectData are copied from the original pitch at the
                // same row and column, across TotalRow by TotalCol.
                for (int i = 0; i < ucRecipe.RecipeLayout.TotalRow; i++) {
                    for (int j = 0; j < ucRecipe.RecipeLayout.TotalCol; j++) {

                        var origPitch = ( (Exposure.Recipes.ProductSetupRecipe)(object)originalRecipe ).Pitchs[i, j] as AlignmentPitch;
                        ( ucRecipe.RecipeLayout.Pitchs[i, j] as AlignmentPitch ).IsFine = origPitch.IsFine;
                        ( ucRecipe.RecipeLayout.Pitchs[i, j] as AlignmentPitch ).DefectData = origPitch.DefectData;
                    }
                }
                ucRecipe.RecipeLayout.MapLayoutSetting.ShowFieldName = false;
                ucRecipe.RecipeLayout.BackColor = Color.Transparent;
                // The null-conditional copy leaves FilterSettings null when the source has none.
                ucRecipe.RecipeLayout.FilterSettings = controlRecipeLayout.RecipeLayout.FilterSettings?.Copy();
                ucRecipe.Repaint();
                // Draws the control's whole area into the bitmap, after the repaint above has
                // applied the new settings.
                ucRecipe.DrawToBitmap(bitmap, new Rectangle(0, 0, size.Width, size.Height));
                form.Close();
                bitmap.Save(dialog.FileName);
            }
        }
        private void btnFilter_Click(object sender, EventArgs e) {
            Point LoacationPoint = new Point(btnFilter.Location.X, btnFilter.Location.Y);
            // The button's location is in client coordinates. PointToScreen turns the point 30
            // pixels below it into the screen position that the manual start position needs.
            LoacationPoint.Y += 30;   //窗体直接显示在按钮下方
            Point desktopPoint = PointToScreen(LoacationPoint);
            this.m_formFilter.StartPosition = FormStartPosition.Manual;
            this.m_formFilter.Location = desktopPoint;
            m_formFilter.ShowDialog(this);
        }

        private void GenPicWithMark_Click(object sender, EventArgs e) {
            UltraButton _btn = sender as UltraButton;
            _btn.Enabled = false;
            // Generation runs on a worker task, and the button stays disabled until the
            // continuation runs. The finally block closes the loading screen even when generation
            // throws, and errors are only logged.
            Task.Factory.StartNew(() => {
                WaitFormService.ShowLoadingScreen("正在生成Mark标记文件...");
                try {
                    GenerateDefectPics_async();
                } catch (Exception ex) {
                    Log.Error(this, "FormDefectView: generate mark pictures error: " + ex.Message);
                } finally {
                    WaitFormService.CloseForm();
                }
                return 0;
            }).ContinueWith(result => {
                // The continuation runs off the UI thread, so the button is re-enabled through
                // BeginInvoke.
                if (this.InvokeRequired) {
                    this.BeginInvoke(new MethodInvoker(() => {
                        _btn.Enabled = true;
                    }));
                }
            });
        }

        private void btnExportMap_Click(object sender, EventArgs e) {
            ExportMap();
        }
        private void ExportMap() {
            try {
                var pitchConvert = new PitchConverter();
                // If either the recipe or the defect data is missing, the method logs an error and
                // returns before any dialog is shown.
                if (m_recipe == null) {
                    Log.Error(this, "FormDefectView: export map error:no m_reicpe");
                    return;
                }
                if (m_defectData == null) {
                    Log.Error(this, "FormDefectView:export map error : no m_defectData");
                    return;
                }
                var dialog = new SaveFileDialog();
                dialog.Filter = "txt文件|*.txt";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                var filePath = dialog.FileName;
                // Export passes the pitches, the die array, the recipe name and the flag of the
                // first substrate map. Its callback saves the stream as txt in the chosen folder
                // under the chosen base name. If the container list is empty, reading Flag throws,
                // and the catch reports the export as failed.
                pitchConvert.Export(m_recipe.Pitchs, m_defectData.DieArray, stream => {
                    Vinci.FileSaver.Storage.Local.SaveFile(stream, "txt"
                        , new DirectoryInfo(Path.GetDirectoryName(filePath)), Path.GetFileNameWithoutExtension(filePath));
                }, m_recipe.RecipeName, SubstrateMapContainer.List().FirstOrDefault().Flag);
                MessageBox.Show("导出成功！");
            } catch {
                MessageBox.Show("导出失败！");
            }
        }
        #endregion

        #region load defect   
        /// <summary>
        /// The button's Tag chooses the state: only the text "OK" sets IsFine to true. Only
        /// selected pitches with InspectRequired are changed, and the matching pitch in m_recipe is
        /// looked up by Row and Col.
        /// </summary>
        void OnMarkClick(object sender, EventArgs e) {
            UltraButton s = sender as UltraButton;
            string state = s.Tag.ToString();
            if (selectedFields == null || selectedFields.Length == 0)
                return;
            int tolCnt = selectedFields.Length;
            for (int i = 0; i < tolCnt; i++) {
                var pitch = (AlignmentPitch)(object)selectedFields[i];
                if (pitch.InspectRequired) {
                    ( m_recipe.Pitchs[pitch.Row, pitch.Col] as AlignmentPitch ).IsFine = state == "OK";
                }
            }
        }

        #endregion

        #region Dispose
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && ( components != null )) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
