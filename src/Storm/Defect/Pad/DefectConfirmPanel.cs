/*
 * Builds a grid of defect-type buttons from the rows of tbl_defectType, lets the user pick one,
 * and raises DefectConfirmed_Handle with the clicked button. InitDefectType must run first: it
 * disposes the previously created buttons, creates one button per row at that row's cell (cell 0,0
 * reuses btnIgnore), and stores the mode in initType. RefreshAllButton and RefreshThisBtn only
 * restyle buttons already in the grid. OnDefectButton_Click and LocatedThisBtn share the selection
 * state in btn_last_clicked and the two saved colors. Each database method creates the connection
 * on first use from the ConnStrLibrary app setting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using Storm.DAO;

namespace Storm.Defect.Pad
{
    public partial class DefectConfirmPanel : UserControl
    {

        /// <summary>
        /// Created on first use by whichever database method runs first, then reused; if the
        /// factory returns null it stays null and the next call tries again.
        /// </summary>
        CommonInterface db_conn = null;
        /// <summary>
        /// The currently highlighted button; the two colors below hold its look from before
        /// highlighting so it can be restored when another button is chosen.
        /// </summary>
        Button btn_last_clicked = null;
        Color btnBK_last_click = Color.Chocolate;   //默认选中时的颜色
        Color btnForce_last_click = Color.White;    //默认选中时的前景色

        /// <summary>
        /// Keyed by the identity column; Dictionary.Add throws on a duplicate identity, which lands
        /// in InitDefectType's catch and stops loading the remaining rows.
        /// </summary>
        Dictionary<string, Button> DefectBtnMap = new Dictionary<string, Button>();
        /// <summary>
        /// Mode from the last InitDefectType that finished its loop; decides whether disabled rows
        /// become unclickable and whether clicks highlight the button.
        /// </summary>
        INIT_TYPE initType = INIT_TYPE.Init_Normal;
        public DefectConfirmPanel()
        {
            InitializeComponent();
        }

        private void DefectConfirmPanel_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 从数据库读取并刷新全部按钮
        /// </summary>
        public void RefreshAllButton()
        {
            //防止未初始化误操作
            if (db_conn == null)
            {
                // Same lazy connection setup as the other database methods; on failure the method
                // logs and returns without touching any button.
                db_conn = CommonFactory.CreateInstance(CommonData.MYSQL, ConfigurationSettings.AppSettings["ConnStrLibrary"]);
                if (db_conn == null)
                {
                    AT.Logging.Log.Error(this, "DefectConfirmPanel::InitDefectType() :Connect to DB failed");
                    return;
                }
            }
            string strSql = "";
            try
            {
                // Only restyles existing buttons through RefreshThisBtn; a row whose cell holds no
                // button changes nothing, and no button is added or removed.
                strSql = "select * from tbl_defectType ";
                DataTable dt = db_conn.ExeForDtl(strSql);
                for (int nIndex = 0; nIndex < dt.Rows.Count; nIndex++)
                {
                    DataRow dr = dt.Rows[nIndex];
                    BtnInfo btnInfo = new BtnInfo();
                    // int.Parse throws on a non-numeric or empty value; the catch logs it, and
                    // rows handled before it keep their update.
                    btnInfo.inRow = int.Parse(dr["row"].ToString());
                    btnInfo.inCol = int.Parse(dr["col"].ToString());
                    btnInfo.Identity = dr["identity"].ToString();
                    btnInfo.Identity_Name = dr["defect_name"].ToString();
                    btnInfo.Identity_Desc = dr["defect_desc"].ToString();
                    btnInfo.state = int.Parse(dr["state"].ToString());
                    // The tooltip shows the full name on the first line and the description on the
                    // second.
                    btnInfo.Identity_Tooltip = btnInfo.Identity_Name + "\r\n" + btnInfo.Identity_Desc;
                    RefreshThisBtn(btnInfo);
                }

            }
            catch (Exception ex)
            {
                AT.Logging.Log.Error(this, "DefectConfirmPanel::RefreshDefectButton() catch a exception:{0}", ex.Message);
            }
            return;
        }
        /// <summary>
        /// 读取数据，初始化界面
        /// </summary>
        public void InitDefectType(INIT_TYPE _initType)
        {
            //防止未初始化误操作
            if (db_conn == null)
            {
                db_conn = CommonFactory.CreateInstance(CommonData.MYSQL, ConfigurationSettings.AppSettings["ConnStrLibrary"]);
                if (db_conn == null)
                {
                    AT.Logging.Log.Error(this, "DefectConfirmPanel::InitDefectType() :Connect to DB failed");
                    return;
                }
            }
            string strSql = "";
            // Removes and disposes the buttons from the previous load; btnIgnore is skipped
            // because it is a designer control that is reused for cell 0,0.
            foreach (Button oldBtn in DefectBtnMap.Values)
            {
                if (oldBtn == btnIgnore)
                    continue;
                // Forgets the highlight if it pointed at a button about to be disposed, so a later
                // click does not restyle a disposed control.
                if (oldBtn == btn_last_clicked)
                    btn_last_clicked = null;
                oldBtn.Click -= OnDefectButton_Click;
                toolTip1.SetToolTip(oldBtn, null);
                this.tableLayoutPanel1.Controls.Remove(oldBtn);
                oldBtn.Dispose();
            }
            // Cleared only after the loop, since changing the dictionary while enumerating its
            // Values would throw.
            DefectBtnMap.Clear();
            try
            {
                strSql = "select * from tbl_defectType ";
                DataTable dt = db_conn.ExeForDtl(strSql);
                for (int nIndex = 0; nIndex < dt.Rows.Count; nIndex++)
                {
                    DataRow dr = dt.Rows[nIndex];
                    BtnInfo btnInfo = new BtnInfo();
                    btnInfo.inRow = int.Parse(dr["row"].ToString());
                    btnInfo.inCol = int.Parse(dr["col"].ToString());
                    btnInfo.Identity = dr["identity"].ToString();
                    btnInfo.Identity_Name = dr["defect_name"].ToString();
                    btnInfo.Identity_Desc = dr["defect_desc"].ToString();
                    btnInfo.state = int.Parse(dr["state"].ToString());
                    btnInfo.Identity_Tooltip = btnInfo.Identity_Name + "\r\n" + btnInfo.Identity_Desc;

                    // The grid has 5 rows (0 to 4) and 4 columns (0 to 3); a row at row 5 or
                    // column 4, for example, gets no button.
                    if (btnInfo.inRow < 0 || btnInfo.inRow > 4 || btnInfo.inCol < 0 || btnInfo.inCol > 3)
                        continue;

                    if (btnInfo.inRow == 0 && btnInfo.inCol == 0)
                    {
                        btnIgnore.Text = btnInfo.Identity;
                        btnIgnore.Tag = btnInfo;
                        btnIgnore.BackColor = Color.ForestGreen;
                        toolTip1.SetToolTip(btnIgnore, btnInfo.Identity_Tooltip);
                        // Removing before adding keeps exactly one handler on btnIgnore, which
                        // survives across repeated InitDefectType calls.
                        btnIgnore.Click -= OnDefectButton_Click;
                        btnIgnore.Click += OnDefectButton_Click;
                        // State 0 grays the button; only in Init_Normal is it also disabled, so
                        // other modes can still click it.
                        if (btnInfo.state == 0) //禁用
                        {
                            btnIgnore.BackColor = Color.DarkGray;
                            if (_initType == INIT_TYPE.Init_Normal)//在生产模式下才禁用
                            {
                                btnIgnore.Enabled = false;
                            }
                        }
                        DefectBtnMap.Add(btnInfo.Identity, btnIgnore);
                    }
                    else
                    {
                        Button btn = new Button();
                        btn.Text = btnInfo.Identity;
                        btn.Dock = DockStyle.Fill;
                        // New buttons copy their colors and font from the hidden template button
                        // btnA1.
                        btn.BackColor = btnA1.BackColor;
                        btn.Font = btnA1.Font;
                        btn.ForeColor = btnA1.ForeColor;
                        btn.FlatStyle = FlatStyle.Flat;
                        btn.Tag = btnInfo;
                        toolTip1.SetToolTip(btn, btnInfo.Identity_Tooltip);
                        btn.Click -= OnDefectButton_Click;
                        btn.Click += OnDefectButton_Click;
                        // The button is added first and then moved to its cell by SetRow and
                        // SetColumn.
                        this.tableLayoutPanel1.Controls.Add(btn);
                        this.tableLayoutPanel1.SetRow(btn, btnInfo.inRow);
                        this.tableLayoutPanel1.SetColumn(btn, btnInfo.inCol);
                        if (btnInfo.state == 0) //禁用
                        {
                            btn.BackColor = Color.DarkGray;
                            if (_initType == INIT_TYPE.Init_Normal)//在生产模式下才禁用
                            {
                                btn.Enabled = false;
                            }
                        }
                        DefectBtnMap.Add(btnInfo.Identity, btn);
                    }


                }

                // Reached only if every row loaded without an exception; otherwise initType and
                // the link visibility keep their earlier values.
                initType = _initType;
                // The defect-definition link is shown only in Init_Normal.
                lblSetting.Visible = (_initType == INIT_TYPE.Init_Normal);//只有正常模式才可以编辑参数

            }
            catch (Exception ex)
            {
                AT.Logging.Log.Error(this, "DefectConfirmPanel::InitDefectType() catch a exception:{0}", ex.Message);
            }
            return;
        }
        /// <summary>
        /// 根据行列查询按钮信息
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="irow"></param>
        /// <param name="icol"></param>
        /// <param name="_info"></param>
        /// <returns></returns>
        public int GetBtnInfo(string strText,int irow,int icol,out  BtnInfo _info)
        {

            // Assigned before any return because it is an out parameter; on failure the caller
            // gets an empty BtnInfo. Returns 0 when found, 1 when not found or no connection, 2 on
            // a query error.
            _info = new BtnInfo();
            //防止未初始化误操作
            if (db_conn == null)
            {
                db_conn = CommonFactory.CreateInstance(CommonData.MYSQL, ConfigurationSettings.AppSettings["ConnStrLibrary"]);
                if (db_conn == null)
                {
                    AT.Logging.Log.Error(this, "DefectConfirmPanel::GetBtnInfo() :Connect to DB failed");
                    return 1;
                }
            }
            string strSql = "";
            try
            {
                
                // The identity is trimmed and quoted through EscapeSql; row and col are integers.
                // A null strText throws here and is returned as 2 by the catch.
                strSql = "select * from tbl_defectType where row="+irow.ToString()+" and col="+icol.ToString()+" and identity='"+EscapeSql(strText.Trim())+"'";
                DataTable dt = db_conn.ExeForDtl(strSql);
                // Only the first matching row is used.
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    _info.inRow = int.Parse(dr["row"].ToString());
                    _info.inCol = int.Parse(dr["col"].ToString());
                    _info.Identity = dr["identity"].ToString();
                    _info.Identity_Name = dr["defect_name"].ToString();
                    _info.Identity_Desc = dr["defect_desc"].ToString();
                    _info.state = int.Parse(dr["state"].ToString());
                    _info.Identity_Tooltip = _info.Identity_Name + "\r\n" + _info.Identity_Desc;
                    return 0;
                }
                else
                {
                    return 1;//未找到
                }
                    
             }
             catch(Exception ex)
             {
                 AT.Logging.Log.Error(this, "DefectConfirmPanel::GetBtnInfo() catch a exception:{0}", ex.Message);
                 return 2;//查询异常
             }


        }
        /// <summary>
        /// 当确认回调时触发事件
        /// </summary>
        public event EventHandler DefectConfirmed_Handle;
        /// <summary>
        /// 定位这一按钮
        /// </summary>
        /// <param name="strIdentity"></param>
        public void LocatedThisBtn(string strIdentity)
        {
          
            // Highlights a button by identity without raising DefectConfirmed_Handle and
            // regardless of initType.
            if (DefectBtnMap.ContainsKey(strIdentity))
            {
                Button btn = DefectBtnMap[strIdentity];
                BtnInfo _info = (BtnInfo)btn.Tag;

                if (btn_last_clicked != null)
                {
                    btn_last_clicked.BackColor = btnBK_last_click;
                    btn_last_clicked.ForeColor = btnForce_last_click;
                }
                // The button's current colors are saved before being overwritten with btnSample's,
                // so the next selection can restore them.
                btnBK_last_click = btn.BackColor;
                btnForce_last_click = btn.ForeColor;
                btn_last_clicked = btn;
                btn.BackColor = btnSample.BackColor;
                btn.ForeColor = btnSample.ForeColor;
                lblDefName.Text = _info.Identity_Name;
            }
            else
            {
                // For an unknown identity the previous button gets its colors back and the label
                // is cleared; btn_last_clicked is left as it was.
                if (btn_last_clicked != null)
                {
                    btn_last_clicked.BackColor = btnBK_last_click;
                    btn_last_clicked.ForeColor = btnForce_last_click;
                }
                lblDefName.Text = "";
            }
        }
        /// <summary>
        /// 当缺陷选项窗口的按钮被按下时
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="argc"></param>
        void OnDefectButton_Click(object Sender, EventArgs argc)
        {
            // The handler is attached only to buttons whose Tag holds a BtnInfo.
            Button btn_this_clicked = (Sender as Button);
            BtnInfo _info = (BtnInfo)btn_this_clicked.Tag;
            //非生产模式不设置 按钮颜色
            if (initType == INIT_TYPE.Init_Normal)
            {
                // Outside Init_Normal no highlight is applied and the saved colors are untouched,
                // though the label and event below still run.
                if (btn_last_clicked != null)
                {
                    BtnInfo _info_last = (BtnInfo)btn_last_clicked.Tag;
                    btn_last_clicked.BackColor = btnBK_last_click;
                    btn_last_clicked.ForeColor = btnForce_last_click;
                }
                // The previous button is restored before this one's colors are saved. Clicking the
                // same button twice: the restore puts back its original colors, which are saved
                // again, so the highlight never becomes the saved color.
                btnBK_last_click = btn_this_clicked.BackColor;
                btnForce_last_click = btn_this_clicked.ForeColor;

                btn_last_clicked = btn_this_clicked;
                btn_this_clicked.BackColor = btnSample.BackColor;
                btn_this_clicked.ForeColor = btnSample.ForeColor;
            }

            lblDefName.Text = _info.Identity_Name;

            // Subscribers get the clicked button as sender and can read its BtnInfo from Tag.
            if (DefectConfirmed_Handle != null)
                DefectConfirmed_Handle(Sender, argc);
        }

        private void lblSetting_Click(object sender, EventArgs e)
        {
            // The dialog is modal; once it closes, RefreshAllButton rereads the table so the
            // buttons show the current rows.
            DefectTypeMgrForm defectTypeMgrForm = new DefectTypeMgrForm();
            defectTypeMgrForm.ShowDialog();
            RefreshAllButton();
        }

        /// <summary>
        /// Restyles in place the button at the given cell; it never creates a button and does not
        /// change DefectBtnMap, whose keys stay as InitDefectType loaded them.
        /// </summary>
        public void RefreshThisBtn(BtnInfo btnInfo)
        {
            if (btnInfo.inRow < 0 || btnInfo.inRow > 4 || btnInfo.inCol < 0 || btnInfo.inCol > 3)
                return;

            if (btnInfo.inRow == 0 && btnInfo.inCol == 0)
            {
                btnIgnore.Text = btnInfo.Identity;
                btnIgnore.BackColor = Color.ForestGreen;
                btnIgnore.Tag = btnInfo;
                toolTip1.SetToolTip(btnIgnore, btnInfo.Identity_Tooltip);
                // Enabled is reset first so a row switched back on becomes clickable again.
                btnIgnore.Enabled = true;
                if (btnInfo.state == 0) //禁用
                {
                    btnIgnore.BackColor = Color.DarkGray;
                    if (initType == INIT_TYPE.Init_Normal)//在生产模式下才禁用
                    {
                        btnIgnore.Enabled = false;
                    }
                }
            }
            else
            {
                // GetControlFromPosition takes the column first, then the row.
                Control ctrlFind = tableLayoutPanel1.GetControlFromPosition(btnInfo.inCol, btnInfo.inRow);
                if (ctrlFind != null && ctrlFind is Button)
                {
                    ctrlFind.Text = btnInfo.Identity;
                    ctrlFind.BackColor = btnA1.BackColor;
                    ctrlFind.Tag = btnInfo;
                    toolTip1.SetToolTip(ctrlFind, btnInfo.Identity_Tooltip);
                    ctrlFind.Enabled = true;
                    if (btnInfo.state == 0) //禁用
                    {
                        ctrlFind.BackColor = Color.DarkGray;
                        if (initType == INIT_TYPE.Init_Normal)//在生产模式下才禁用
                        {
                            ctrlFind.Enabled = false;
                        }
                    }
                }
            }
            return;
        }
        /// <summary>
        /// 编辑后更新到数据库
        /// </summary>
        /// <param name="sender"></param>
        public void UpdateDef2DB(object sender)
        {
            string strSql = "";
            // The BtnInfo arrives as object and is cast here; a different type throws
            // InvalidCastException outside the try.
            BtnInfo btnInfo = (BtnInfo)sender;
            try
            {
                //防止未初始化误操作
                if (db_conn == null)
                {
                    db_conn = CommonFactory.CreateInstance(CommonData.MYSQL, ConfigurationSettings.AppSettings["ConnStrLibrary"]);
                    if (db_conn == null)
                    {
                        AT.Logging.Log.Error(this, "DefectConfirmPanel::UpdateDef2DB() :Connect to DB failed");
                        
                    }
                }
                // Row, col and identity select the record; only name, description and state are
                // written.
                strSql = "update tbl_defectType set defect_name = '" + EscapeSql(btnInfo.Identity_Name) + "', "
                    + "defect_desc='" + EscapeSql(btnInfo.Identity_Desc) + "', state=" + btnInfo.state.ToString()
                    + " where row= " + btnInfo.inRow.ToString() + " and col=" + btnInfo.inCol.ToString() + " and identity='" + EscapeSql(btnInfo.Identity) + "'";
                db_conn.Execute(strSql);
            }
            catch (Exception ex)
            {
                AT.Logging.Log.Error(this, "DefectConfirmPanel::UpdateDef2DB() catch a exception:{0}", ex.Message);
            }
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static string EscapeSql(string value)
        {
            // Null and empty both become an empty string.
            if (string.IsNullOrEmpty(value))
                return "";
            // Backslashes are doubled, then single quotes; for example O'Neil becomes O''Neil, and
            // a\b becomes a\\b.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
    /// <summary>
    /// 按钮的完整信息 row col state从数据库表中读取
    /// </summary>
    public class BtnInfo
    {
        /// <summary>
        /// Rows outside these ranges are skipped by InitDefectType and RefreshThisBtn.
        /// </summary>
        public int inRow;//值域0～4
        public int inCol;//值域0～3
        /// <summary>
        /// The code treats 0 as disabled and any other value as enabled.
        /// </summary>
        public int state;//值域0或1，OFF/ON 该按钮禁用或启用

        /// <summary>
        /// Used as the button text and as the DefectBtnMap key.
        /// </summary>
        public string Identity;//缺陷短标识
        public string Identity_Name;//缺陷全称
        public string Identity_Desc;//缺陷描述（ 可以包含数据测量值信息）
        /// <summary>
        /// Built as the name and the description joined by a line break.
        /// </summary>
        public string Identity_Tooltip;//缺陷提示（按钮工具条提示）
    }
}
