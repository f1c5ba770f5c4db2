/*
 * Edits one machine record. The constructor stores whether the record is new, the parent list form
 * and the record key. It then lays out the toolbar, binds six editors to columns of the
 * Dm_Machines table, sets field lengths and the type list, and finally creates a blank record or
 * loads the one with the given key. FlagNew, set first, steers each later step: new records get
 * the save-and-new button and an ID setup call, while existing ones hide that button.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.PR_ITEM;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmDm_Machines_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Parameterless constructor that only builds the controls, with no data object, binding or
        /// record loading.
        /// </summary>
        public FrmDm_Machines_EditDetail() 
        {
            InitializeComponent();
        }

        public FrmDm_Machines_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, Object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew, FrmParent and IdValue must be assigned before LoadLayout and SetControls
            // run, because both read FlagNew and the final step reads IdValue.
            this.FlagNew = isnew;
            this.FrmParent = (GARRERIAForm)frm;
            this.IdValue = id;

            InitializeComponent();

            //----- Load Layout -----//
            this.LoadLayout();

            //----- Bin Controls -----//
            BinControls();

            //----- Set Controls -----//
            SetControls();

            // BinControls and SetControls have already used this.DataObject, so it must exist by
            // now; in this class only LoadData assigns it.
            if (this.FlagNew == true)
            {
                //--- Tạo mẫu tin mới ---//
                NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);
            }
        }

        #region Methods

        /// <summary>
        /// Ràng buộc dữ liệu
        /// </summary>
        public override void BinControls()
        {
            // Each binding path is the table name, UIConstants.Dot and a column constant, so each
            // editor follows that column of the current row in the data object's DataSet.
            ftstxtMachines_ID.Textbox.DataBindings.Add(UIConstants.DataMember,
                                                                  this.DataObject.DataSet,
                                                                  this.DataObject.TableName + UIConstants.Dot
                                                                  + Dm_Machines.COL_MACHINES_ID);

            ftstxtMachines_Name_Eng.Textbox.DataBindings.Add(UIConstants.DataMember,
                                                                  this.DataObject.DataSet,
                                                                  this.DataObject.TableName + UIConstants.Dot
                                                                  + Dm_Machines.COL_MACHINES_NAME_ENG);

            ftscboMachines_Type_Id.ComboBox.DataBindings.Add(UIConstants.DataMember,
                                                                  this.DataObject.DataSet,
                                                                  this.DataObject.TableName + UIConstants.Dot
                                                                  + Dm_Machines.COL_MACHINES_TYPE_ID);

            ftstxtMachines_Code.Textbox.DataBindings.Add(UIConstants.DataMember,
                                                                  this.DataObject.DataSet,
                                                                  this.DataObject.TableName + UIConstants.Dot
                                                                  + Dm_Machines.COL_MACHINES_CODE);

            ftstxtMachines_Name.Textbox.DataBindings.Add(UIConstants.DataMember,
                                                                  this.DataObject.DataSet,
                                                                  this.DataObject.TableName + UIConstants.Dot
                                                                  + Dm_Machines.COL_MACHINES_NAME);

            // The checkbox named Is_Sheets is bound to the COL_IS_ACTIVE column, not to a sheets
            // column.
            ftschkIs_Sheets.CheckBox.DataBindings.Add(UIConstants.DataMember,
                                                                  this.DataObject.DataSet,
                                                                  this.DataObject.TableName + UIConstants.Dot
                                                                  + Dm_Machines.COL_IS_ACTIVE);

        }

        /// <summary>
        /// Tải giao diện, ẩn/hiện nút lưu và thêm mới
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The save-and-new toolbar button is shown only when the form was opened for a new
            // record.
            if (this.FlagNew == true)
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Tải đối tượng dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // Any nonzero UIConstants.IsReset passes true to the Dm_Machines constructor; zero
            // passes false.
            this.DataObject = new Dm_Machines(this.GARRERIAMain, UIConstants.IsReset != 0 ? true : false);
        }

        /// <summary>
        /// set isenable, isvisible ...
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();

            // Both branches set the ID box's Enabled from EnableEdit.isEnabled; only an existing
            // record also has the code box's text set to UIConstants.Emty before returning.
            if (this.FlagNew == false)
            {
                ftstxtMachines_ID.Enabled = EnableEdit.isEnabled;
                ftstxtMachines_Code.Textbox.Text = UIConstants.Emty;
                return;
            }
            ftstxtMachines_ID.Enabled = EnableEdit.isEnabled;
        }

        /// <summary>
        /// Thiết lập thộc tính phụ của các controls như 
        /// độ dài, bắt buộc nhập, CommandText cho các controls look up,..
        /// </summary>
        public override void SetControls()
        {
            // Casing is applied when UIConstants.CaseFormat is nonzero, and the maximum length
            // comes from the field info of the ID column.
            ftstxtMachines_ID.SetCase(UIConstants.CaseFormat != 0);
            ftstxtMachines_ID.SetTextLength(this.DataObject.GetFieldInfo(Dm_Machines.COL_MACHINES_ID));
            if (this.FlagNew)
            {
                // The extra ID setup runs only for new records; any exception it throws is logged
                // through Functions.Common.Log and swallowed, so the form still opens.
                try
                {
                    ftstxtMachines_ID.Set(this.GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);
                }
                catch
                (Exception ex)
                {
                    Functions.Common.Log(ex.ToString());
                }
            }
            ftstxtMachines_Code.SetTextLength(this.DataObject.GetFieldInfo(Dm_Machines.COL_MACHINES_CODE));
            
            // The type combo is filled from Machines_Type.GetAllStatus; it is bound to
            // COL_MACHINES_TYPE_ID in BinControls.
            ftscboMachines_Type_Id.Set(Machines_Type.GetAllStatus(GARRERIAMain));
            // The ID box is set as the control to receive focus.
            this.FocusControl = ftstxtMachines_ID;
        }
        #endregion

        /// <summary>
        /// Gọi form Edit của danh sách tương ứng
        /// </summary>
        /// <param name="tablename">Tên bảng</param>
        /// <returns>Trả về kiểu form edit kế thừa từ FrmDataEditDetail</returns>
        public override Type GetFrmDicList(string tablename)
        {
            // The list form type is looked up by table name through GetTypeDic.GetTypeList.
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Gọi EditDetail tương ứng
        /// </summary>
        /// <param name="tablename">Tên bảng</param>
        /// <returns>Trả về kiểu form EditDetail kế thừa từ FrmDataEditDetail</returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // The edit-detail form type is looked up by table name through
            // GetTypeDic.GetTypeEditDetail.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
    }
}
