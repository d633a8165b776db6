using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AT.Exposure.Pitchs;
using AT.Exposure.Recipes;
using Storm.Defect;

namespace AT.Workflow.UserControls
{
    /// <summary>
    /// Lists the dies of the wafer shown on the map with their defect counts. The list follows
    /// the dies selected on the map; with no selection it holds every defective die.
    /// </summary>
    public class ucDefectImageView : ControlBase
    {
        /// <summary>
        /// Filter groups sent by the defect filter pad; an empty table means no filter.
        /// </summary>
        public DataTable m_DefectFilterSetting = null;

        /// <summary>
        /// When set, inspected dies without defects are listed too.
        /// </summary>
        public bool ShowOKDie = true;

        private ProductSetupRecipe m_recipe = null;
        private WaferDefectData m_defectData = null;
        private PitchField[] m_selectedDies = null;
        private string m_condition = "";
        private readonly DataTable m_tableDefects = new DataTable();
        private readonly DataGridView gridDefects = new DataGridView();

        public ucDefectImageView()
        {
            m_tableDefects.Columns.Add(new DataColumn("row", typeof(int)));
            m_tableDefects.Columns.Add(new DataColumn("col", typeof(int)));
            m_tableDefects.Columns.Add(new DataColumn("defects", typeof(int)));
            m_tableDefects.Columns.Add(new DataColumn("result", typeof(string)));

            gridDefects.Dock = DockStyle.Fill;
            gridDefects.ReadOnly = true;
            gridDefects.AllowUserToAddRows = false;
            gridDefects.RowHeadersVisible = false;
            gridDefects.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridDefects.DataSource = new DataView(m_tableDefects);
            Controls.Add(gridDefects);
        }

        public void SetRecipe(ProductSetupRecipe recipe)
        {
            m_recipe = recipe;
        }

        public void SetDefectData(WaferDefectData defectData)
        {
            m_defectData = defectData;
        }

        public void CleanUI()
        {
            m_defectData = null;
            m_selectedDies = null;
            m_tableDefects.Rows.Clear();
        }

        public void OnSelectedThisDefects(PitchField[] fields)
        {
            m_selectedDies = fields;
            RefreshResultViewByCondtion();
        }

        public void RefreshResultViewByCondtion()
        {
            RefreshResultView(m_condition, false);
        }

        /// <summary>
        /// Rebuilds the list. The condition is a row filter on the columns row, col, defects and
        /// result (e.g. "defects > 2"); an empty condition lists all rows. With bResetSelection
        /// the map selection no longer limits the list.
        /// </summary>
        public void RefreshResultView(string strCondition, bool bResetSelection)
        {
            m_condition = strCondition ?? "";
            if (bResetSelection)
                m_selectedDies = null;

            m_tableDefects.Rows.Clear();
            if (m_defectData != null)
            {
                foreach (var cell in DiesToList())
                {
                    var die = m_defectData[cell.Key, cell.Value];
                    if (die == null || !die.IsInspectDie || die.ReceivedPicCount <= 0)
                        continue;
                    if (die.IsFine && !ShowOKDie)
                        continue;
                    m_tableDefects.Rows.Add(cell.Key, cell.Value, die.IsFine ? 0 : die.DefectCount, die.IsFine ? "OK" : "NG");
                }
            }
            ((DataView)gridDefects.DataSource).RowFilter = m_condition;
        }

        private IEnumerable<KeyValuePair<int, int>> DiesToList()
        {
            if (m_selectedDies != null && m_selectedDies.Length > 0)
            {
                foreach (var field in m_selectedDies)
                    yield return new KeyValuePair<int, int>(field.Row, field.Col);
                yield break;
            }
            for (int r = 0; r < m_defectData.FieldRows; r++)
                for (int c = 0; c < m_defectData.FieldCols; c++)
                    yield return new KeyValuePair<int, int>(r, c);
        }
    }
}
