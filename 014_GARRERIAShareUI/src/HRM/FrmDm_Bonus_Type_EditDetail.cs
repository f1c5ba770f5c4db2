/*
 * Edits one bonus-type record through a form whose designer-built fields are bound to columns of
 * the DataObject's table. The data constructor stores the new-record flag, parent list and id,
 * builds the controls, binds them, and sets their limits. It then starts a new record or loads the
 * existing one by id. LoadData supplies the DataObject that BinControls and SetControls read, so
 * it must exist before they run. FlagNew decides whether the save-and-new button shows and whether
 * the name stays editable.
 */
using System;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
    public partial class FrmDm_Bonus_Type_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Only builds the controls, without binding or loading data.
        /// </summary>
        public FrmDm_Bonus_Type_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Bonus_Type_EditDetail(Base.Systems.GARRERIAMain ftsmain, Base.Forms.FrmDataList frm, bool isnew,
            bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // Bindings are attached before this branch, so the fields follow the row that
            // NewRecord creates or LoadDataByID fills.
            if (FlagNew) NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        public override void BinControls()
        {
            // Each path is "TableName.Column" on the DataSet, so a column renamed in the business
            // table leaves its field unbound. The colour edit binds through Text and the check box
            // through Checked.
            var tenloaithuong = ftxtTen_Loai_Thuong.Textbox.DataBindings.Add("Text", DataObject.DataSet,
                DataObject.TableName + ".Ten_Loai_Thuong");
            var mota = ftxtMo_ta.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Mo_ta");
            var Thu_tu = fnbrThu_tu.NumericTextBox.DataBindings.Add("Value", DataObject.DataSet,
                DataObject.TableName + ".Thu_tu");
            var heSoTangThem = fntxtHeso_tinh_them.NumericTextBox.DataBindings.Add("Value", DataObject.DataSet,
                DataObject.TableName + ".HeSo_TinhThem");
            var heso_TinhCongTacPhi = fntxtHeso_TinhCongTacPhi.NumericTextBox.DataBindings.Add("Value", DataObject.DataSet,
                DataObject.TableName + ".HeSo_TinhCongTacPhi");
            var Ma_ChenThuong = ftxtMa_Chen_Thuong.Textbox.DataBindings.Add("Text", DataObject.DataSet,
                DataObject.TableName + ".Ma_ChenThuong");
            var sMau = fnCMau.ColorEdit.DataBindings.Add("Text", DataObject.DataSet,
                DataObject.TableName + ".Mau");
            var chkNghiHuong100 = ftxtNghihuong_100.CheckBox.DataBindings.Add("Checked", DataObject.DataSet,
                DataObject.TableName + ".Nghihuong_100");
        }

        public override void LoadData()
        {
            DataObject = new ShareBusiness.HR.Dm_Bonus_Type(GARRERIAMain, true);
        }

        public override void SetControls()
        {
            ftxtTen_Loai_Thuong.SetCase(false);
            // Text limits come from each column's field info.
            ftxtTen_Loai_Thuong.SetTextLength(DataObject.GetFieldInfo("Ten_Loai_Thuong"));
            ftxtMo_ta.SetTextLength(DataObject.GetFieldInfo("Mo_ta"));
            ftxtMa_Chen_Thuong.SetTextLength(DataObject.GetFieldInfo("Ma_ChenThuong"));
            // Both coefficients keep two decimals while Thu_tu stays whole.
            fntxtHeso_tinh_them.SetDecimalPlace(2);
            fntxtHeso_TinhCongTacPhi.SetDecimalPlace(2);
            fnbrThu_tu.SetDecimalPlace(0);
            FocusControl = ftxtTen_Loai_Thuong;
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-new is offered only while creating a record.
            if (FlagNew) toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The name is locked once a record exists and editable only for new records.
            if (!FlagNew)
                ftxtTen_Loai_Thuong.Enabled = false;
            else ftxtTen_Loai_Thuong.Enabled = true;
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Both dictionary lookups are resolved by table name through Common.GetTypeDic.
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
    }
}
