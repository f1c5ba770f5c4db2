/*
 * Shows a small fixed-size dialog where the user picks one category or segment ID from a
 * single-select combo, and returns that ID through Type_Id. The two constructors that take the
 * main application object build the controls, load the saved layout, then fill the combo. One
 * fills it from a localized category table loaded into a fresh DataSet; the other fills it from a
 * DataTable the caller passes in. Confirming copies the combo's value into _type_Id and closes
 * with DialogResult.OK, while cancelling closes with DialogResult.Cancel and leaves the field as
 * it was. Callers read Type_Id after the dialog returns.
 */
using GARRERIA.Base.Systems;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmHr_Time_GetTypeTmp : FrmBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts empty and changes only through the setter or a non-empty selection confirmed with
        /// OK, so it stays empty when nothing was set or picked.
        /// </summary>
        string _type_Id = string.Empty;

        public FrmHr_Time_GetTypeTmp()
        {
            // Only builds the controls: no layout is loaded and the combo gets no items.
            Init();

        }
        public FrmHr_Time_GetTypeTmp(GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            // Init must run before LoadLayout and the combo's Set call, because c_Combo_Sel is
            // only created inside Init and would still be null before it.
            Init();
            LoadLayout(GARRERIAMain);
            DataSet ds = new DataSet();
            // The category table is loaded into ds, and the Set call below receives that same ds
            // together with the same table name to fill the combo.
            DataTable dt =
            GARRERIAMain.TableManager.LoadLocalizedTable(ds, Ps.BaseData.HrDb.HrTime_GetTypeParam.Tables.Tsl_GetTypeCategory, Ps.BaseData.HrDb.HrTime_GetTypeParam.ColumnName.Tcategoryno, "TCATEGORYNO");
            // In single-select, ID-only mode the combo's EditValue holds the chosen category
            // number, which GetRulParam later reads as the type ID.
            c_Combo_Sel.Set(GARRERIAMain, Ps.BaseData.HrDb.HrTime_GetTypeParam.Tables.Tsl_GetTypeCategory, ds, Ps.BaseData.HrDb.HrTime_GetTypeParam.ColumnName.Tcategoryno, Ps.BaseData.HrDb.HrTime_GetTypeParam.ColumnName.Tcategoryname, ComboComType.IDOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Single);
        }

        public FrmHr_Time_GetTypeTmp(GARRERIAMain ftsmain, DataTable dt)
            : base(ftsmain, true)
        {
            Init();
            LoadLayout(GARRERIAMain);
            // The caller's table must contain the TSEGID and TSEGNAME columns, used here as the
            // value and the display text.
            c_Combo_Sel.Set(GARRERIAMain, dt, ProSegmentTyp.ColumnName.TSEGID, ProSegmentTyp.ColumnName.TSEGNAME, ComboComType.IDOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Single);
        }
        public string Type_Id
        {
            get { return _type_Id; }
            set { _type_Id = value; }
        }


        private void c_Button_Exit_Click(object sender, EventArgs e)
        {
            // Leaves _type_Id untouched, so Type_Id keeps any value the caller set earlier.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void c_Button_OK_Click(object sender, EventArgs e)
        {

            // The selection is stored before DialogResult is set and the form closes, so the
            // caller can read Type_Id as soon as the dialog returns.
            GetRulParam();
            DialogResult = DialogResult.OK;
            Close();
        }

        #region 窗体用户控件事件

        #region 按钮响应事件

        /// <summary>
        /// 读取下拉框中所选的类别编号
        /// </summary>
        private void GetRulParam()
        {
            // A hidden combo, a null EditValue or an empty string keeps the earlier _type_Id. For
            // example, a cleared combo whose EditValue is "" does not blank a Type_Id the caller
            // set beforehand.
            if (c_Combo_Sel.Visible)
            {
                if (c_Combo_Sel.ComboBox.EditValue != null)
                {
                    if (c_Combo_Sel.ComboBox.EditValue.ToString().Length > 0)
                    {
                        _type_Id = c_Combo_Sel.ComboBox.EditValue.ToString();
                    }
                }
            }
        }
        #endregion


        #endregion

        
        /// <summary>
        /// 返回页面对应的DetailList业务画面（用于Detail中的"页面刷新"功能）
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            // Both lookups pass the table name to GetTypeDic and return the form type it maps that
            // name to.
            return GetTypeDic.GetTypeList(tablename);
        }
        
        /// <summary>
        /// 返回页面对应的Detail业务画面
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        private void Button_PersonDetail_Click(object sender, EventArgs e)
        {
            // The "..." button beside the combo opens the base form's customization at point
            // (0,0), passing the main application object.
            this.FormCustomization(new Point(0, 0), GARRERIAMain);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Init never assigns components, so in the shown code this check skips the call
                // and only the base class disposes.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region 窗体设计
        private void Init()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Time_GetTypeTmp));
            this.Button_Leave = new GARRERIA.Base.Controls.GARRERIAButton();
            this.Button_OK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.c_Combo_Sel = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.Button_PersonDetail = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BlankWidth = 2;
            this.groupBox.Controls.Add(this.Button_PersonDetail);
            this.groupBox.Controls.Add(this.c_Combo_Sel);
            this.groupBox.Controls.Add(this.Button_OK);
            this.groupBox.Controls.Add(this.Button_Leave);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Blue";
            this.groupBox.NoBorderColor = true;
            // Docked to fill and sized 296x123, the same as ClientSize, so the group box covers
            // the whole dialog.
            this.groupBox.Size = new System.Drawing.Size(296, 123);

            // 
            // Button_Leave
            // 
            this.Button_Leave.HelpText = "";
            this.Button_Leave.Location = new System.Drawing.Point(150, 78);
            this.Button_Leave.Name = "Button_Leave";
            this.Button_Leave.Size = new System.Drawing.Size(90, 30);
            this.Button_Leave.TabIndex = 9;
            this.Button_Leave.Text = "取 消";
            this.Button_Leave.Click += new System.EventHandler(this.c_Button_Exit_Click);
            // 
            // Button_OK
            // 
            this.Button_OK.HelpText = "";
            this.Button_OK.Location = new System.Drawing.Point(55, 78);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 30);
            this.Button_OK.TabIndex = 8;
            this.Button_OK.Text = "确 认";
            this.Button_OK.Click += new System.EventHandler(this.c_Button_OK_Click);
            // 
            // c_Combo_Sel
            // 
            this.c_Combo_Sel.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.c_Combo_Sel.HelpText = "";
            this.c_Combo_Sel.IsChanged = true;
            this.c_Combo_Sel.LabelText = "类别";
            this.c_Combo_Sel.Location = new System.Drawing.Point(43, 42);
            this.c_Combo_Sel.Name = "c_Combo_Sel";
            this.c_Combo_Sel.Size = new System.Drawing.Size(223, 28);
            this.c_Combo_Sel.TabIndex = 10;
            this.c_Combo_Sel.Text = "类别";
            // 
            // Button_PersonDetail
            // 
            this.Button_PersonDetail.Appearance.Options.UseTextOptions = true;
            this.Button_PersonDetail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.None;
            this.Button_PersonDetail.HelpText = "";
            // The button image is read from the form's resource file through the
            // ComponentResourceManager created at the top of Init.
            this.Button_PersonDetail.Image = ((System.Drawing.Image)(resources.GetObject("Button_PersonDetail.Image")));
            // The combo spans x=43 to 266 (43 + 223), so this 25-pixel button at x=246 lies over
            // the combo's right end. Because it was added to groupBox first, it sits in front of
            // the combo.
            this.Button_PersonDetail.Location = new System.Drawing.Point(246, 42);
            this.Button_PersonDetail.Name = "Button_PersonDetail";
            this.Button_PersonDetail.Size = new System.Drawing.Size(25, 25);
            this.Button_PersonDetail.TabIndex = 11;
            this.Button_PersonDetail.Text = "...";
            this.Button_PersonDetail.ToolTip = "详细资料窗口";
            this.Button_PersonDetail.Click += new System.EventHandler(this.Button_PersonDetail_Click);
            // 
            // FrmHr_Time_GetTypeTmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 123);
            this.ControlBox = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmHr_Time_GetTypeTmp";
            this.Text = "FrmHr_Time_GetTypeTmp";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// These controls are assigned only in Init and stay null until it has run.
        /// </summary>
        GARRERIAButton Button_Leave;
        GARRERIAButton Button_OK;
        GARRERIAComboCom c_Combo_Sel;
        GARRERIAButton Button_PersonDetail;
    }
}
