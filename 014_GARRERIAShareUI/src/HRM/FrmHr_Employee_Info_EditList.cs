/*
 * Shows employee information records in an editable grid form built on FrmDataEditList. The
 * constructor that takes the main object sets up the window, turns on footer text, configures the
 * grid and loads its saved layout. LoadData creates an Hr_Employee_Info data object, and BindGrid
 * turns that object's DataSet into grid columns, giving each field a text, date, number, check,
 * lookup or combo editor before binding. The two dictionary overrides hand table names to
 * Common.GetTypeDic so the base form can find list and detail forms for related tables.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmHr_Employee_Info_EditList : FrmDataEditList
    {
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose when disposing is true.
        /// </summary>
        private IContainer components;

        #region Contructor

        /// <summary>
        /// Hàm khởi tạo
        /// </summary> 
        public FrmHr_Employee_Info_EditList()
        {
            // This constructor only builds the designer components; it does not call ConfigGrid or
            // LoadLayout and sets no main object, unlike the constructor below.
            InitializeComponent();
        }

        /// <summary>
        /// Hàm khởi tạo - Init - components 
        /// </summary> 
        public FrmHr_Employee_Info_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();

            // Footer text is switched on before the grid is configured, so ConfigGrid already sees
            // this setting.
            ShowTextFooter = true;

            // Grid configuration runs before LoadLayout, so the saved layout is applied to a grid
            // that is already set up.
            ConfigGrid();

            LoadLayout();
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Hàm Load dữ liệu 
        /// </summary> 
        public override void LoadData()
        {
            // Each call replaces DataObject with a new Hr_Employee_Info built from the main object
            // and the table name, so BindGrid works on whatever this call last loaded.
            DataObject = new Hr_Employee_Info(GARRERIAMain, _TAB_Hr_Employee_Info_CB_CCDC);
        }

        /// <summary>
        /// Hàm BindGrid data 
        /// </summary> 
        public override void BindGrid()
        {
            // The grid is created from the data object's DataSet and main table first; every
            // column setter below looks up fields on this grid, and BindData runs only after all
            // of them.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(_ENO), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_EID), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_EID_Nhan_Vien_moi), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_EName), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_EName_Tieng_Anh), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_Id_Image), true, true);
            // Sex values come from the list returned by Hr_Employee_Sex.GetEmployeeSexList rather
            // than from a table in the DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(_Sex), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo(_BirthDay));
            grid.SetNumberColumn(DataObject.GetFieldInfo(_Chung_minh_thu_nhan_dan), 28);
            grid.SetTextColumn(DataObject.GetFieldInfo(_Ngay_cap_CMT_NhanDan), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_Noi_cap_CMT), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_So_ho_chieu), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_Noi_cap_HC), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(_Ngay_cap_CC));
            grid.SetTextColumn(DataObject.GetFieldInfo(_EGradeName), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_Qua_Trinh_Ky_Luat), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_Dia_chi_thuong_tru), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_Dia_chi_hien_tai), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(_Ngay_phat_hanh));
            grid.SetTextColumn(DataObject.GetFieldInfo(_Noi_bat_dau_lam_viec_truoc_khi_nghi), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(_Ngay_bat_dau_lam_viec_truoc_khi_nghi));
            grid.SetTextColumn(DataObject.GetFieldInfo(_Cong_viec_truoc_khi_nghi), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_Bao_hiem_xa_hoi), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(_Ngay_lam_bao_hiem_tren_2soHD));
            grid.SetTextColumn(DataObject.GetFieldInfo(_Thanh_pho_noi_sinh), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_Xa_phuong), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Ngaycap_CMTVo));
            grid.SetDateColumn(DataObject.GetFieldInfo(Ngaythang_cap_CMTME));
            grid.SetTextColumn(DataObject.GetFieldInfo(Chung_minh_thu_vo), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Chung_minh_thu_me), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Chung_minh_thu_bo), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(DiaChi_Bo), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Ngaycap_CMTNV));
            grid.SetTextColumn(DataObject.GetFieldInfo(Ngaythang_cap_CMTNV), true, true);
            // Start reason combo takes its rows from the _TAB_Hr_Start_Reason table inside the
            // same DataSet, showing _Start_Reason_Name and storing StartReason.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StartReason), DataObject.DataSet.Tables[_TAB_Hr_Start_Reason],
                _Start_Reason_Name, StartReason, ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(So_ho_chieu_Bo), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(DiaChi_Vo), true, true);
            // These three combos use the employee info table itself as their source, so the stored
            // ID picks another employee row and the cell shows that row's EName.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Nguyenquan_VoID),
                DataObject.DataSet.Tables[_TAB_Hr_Employee_Info], Hr_Employee_Info.EName, Nguyenquan_VoID, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Nguyenquan_BoID), DataObject.DataSet.Tables[_TAB_Hr_Employee_Info],
                Hr_Employee_Info.EName, Nguyenquan_BoID, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(NguyenquanID), DataObject.DataSet.Tables[_TAB_Hr_Employee_Info],
                Hr_Employee_Info.EName, NguyenquanID, ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(PhongbanName), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(BoPhanName), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(FunctionName), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(BoPhanName), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(TinhTrangName), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_Noi_o_MoiTruoc), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(_LastDay), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(_LastDayBaoHiem));
            grid.SetDateColumn(DataObject.GetFieldInfo(_NangSuatLaoDong));
            grid.SetTextColumn(DataObject.GetFieldInfo(NgaylamBaohiem), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Ngay_chuyen_dang));
            grid.SetDateColumn(DataObject.GetFieldInfo(Ngay_xet_ket_nap));
            grid.SetDateColumn(DataObject.GetFieldInfo(Ngay_vao_dang));
            // Both columns share the _TAB_Hr_Cancer_Geishas table and show _Co_Quan_WSGGV_Name,
            // differing only in the field they store.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dang_bo_nga),
                DataObject.DataSet.Tables[_TAB_Hr_Cancer_Geishas], _Co_Quan_WSGGV_Name, Dang_bo_nga, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Fidacompany),
                DataObject.DataSet.Tables[_TAB_Hr_Cancer_Geishas], _Co_Quan_WSGGV_Name, Fidacompany, ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(TenNguoi_BLKCandidate), true, true);
            // ApplicationID is chosen from the _TAB_Hr_Applied_Cancer_Geisha table, shown by
            // _Applied_Name.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(ApplicationID),
                DataObject.DataSet.Tables[_TAB_Hr_Applied_Cancer_Geisha], _Applied_Name, ApplicationID, ComboComType.NameOnly, true);
            // EDesignation is the only column set up as a lookup text column rather than plain
            // text.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(EDesignation));
            grid.SetTextColumn(DataObject.GetFieldInfo(EDepartment), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(PhongBanCha), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(EFunction), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(NoiSinh), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(QueQuan), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(DiaChi), true, true);
            // IsOutSource is shown as a check box column.
            grid.SetCheckColumn(DataObject.GetFieldInfo(IsOutSource));
            // Binding comes last so the data is shown through the column editors set above.
            grid.BindData();
        }

        /// <summary>
        /// overridde layout 
        /// </summary> 
        protected override void LayoutGrid()
        {
            // Keeps the base layout unchanged; it is the place for form-specific layout steps.
            base.LayoutGrid();
        }
        #endregion

        #region Overrides method in base
        /// <summary>
        /// Returns the list form type for a related table name by delegating to
        /// Common.GetTypeDic.GetTypeList.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Returns the detail edit form type for a table name through
        /// Common.GetTypeDic.GetTypeEditDetail.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        /// <summary>
        /// Managed components are released only when disposing is true; the base Dispose runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the component container, font-based scaling and the form's Text and Name.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "FrmHr_Employee_Info_EditList";
            Name = "FrmHr_Employee_Info_EditList";
        }
    }
}
