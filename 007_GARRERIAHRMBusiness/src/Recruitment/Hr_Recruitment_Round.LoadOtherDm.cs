/*
 * Fills the DataSet inherited from ObjectBase with the lookup and related tables that a
 * recruitment round works with, each one loaded through GARRERIAMain.TableManager. LoadOtherDm
 * adds a table only when DataSet has no table of that name yet, so a second call leaves tables
 * already present as they are. RefreshDm makes the load calls again without that check, for most
 * of the same names and with the same filter strings. Most tables come from LoadTableData with
 * Global.ServerDB and a second source name, FASTACC or HrmFrameDB, while two tables go through
 * LoadLocalizedTable instead.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Recruitment_Round : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Each block checks DataSet.Tables.IndexOf, which returns -1 when no table has that name,
        /// and loads the table only in that case. A table that is already present is never reloaded
        /// here, even if its rows are out of date. The DataTable locals are not read again, so the
        /// only effect that matters is what the TableManager call does to DataSet.
        /// </summary>
        public override void LoadOtherDm()
        {
            #region Load cac doi tuong
            
                        if (DataSet.Tables.IndexOf("Dm_Loc_CV") < 0)
                        {
                            // This condition calls the database scalar function
                            // Udf_Allow_Linked_Tables with the current server date, the literal
                            // 'Loc_CQT' and NULL, and keeps only rows where it returns 1. Unlike
                            // the bare predicates passed further down, this string begins with the
                            // Where keyword, and it is handed to LoadTableData exactly as written.
                            string strDm_Loc_CV = "Where [dbo].[Udf_Allow_Linked_Tables](Getdate(),'Loc_CQT',NULL) = 1";
                            DataTable dtDm_Loc_CV = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Loc_CV", Global.ServerDB, "HrmFrameDB", strDm_Loc_CV);
                        }
            
                        if (DataSet.Tables.IndexOf("Dm_Dan_Toc") < 0)
                        {
                            DataTable dtDm_Dan_Toc = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Dan_Toc", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Dm_Hon_Nhan") < 0)
                        {
                            // Dm_Hon_Nhan is loaded only here. RefreshDm has no call for it, so
                            // after a refresh it still holds the rows from this first load.
                            DataTable dtDm_Hon_Nhan = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Hon_Nhan", Global.ServerDB, "HrmFrameDB");
                        }
            
                        if (DataSet.Tables.IndexOf("Dm_Ngan_Hang") < 0)
                        {
                            // LoadLocalizedTable takes no Global.ServerDB argument; the literal
                            // "Ngoisaochoi" goes in that position, and RefreshDm passes the same
                            // arguments.
                            DataTable dtDm_Ngan_Hang = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Ngan_Hang", "Ngoisaochoi", "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Dm_Nguon_Tuyen_Dung") < 0)
                        {
                            DataTable dtDm_Nguon_Tuyen_Dung = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Nguon_Tuyen_Dung", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Dm_Tinh_Thanh_Pho") < 0)
                        {
                            DataTable dtDm_Tinh_Thanh_Pho = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Tinh_Thanh_Pho", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Dm_Quoc_Gia") < 0)
                        {
                            // Dm_Quoc_Gia is checked a second time further down, with
                            // LoadLocalizedTable and HrmFrameDB. That later block runs only if
                            // this call leaves no table named Dm_Quoc_Gia in DataSet.
                            DataTable dtDm_Quoc_Gia = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Quoc_Gia", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Hr_Recruitment_Round") < 0)
                        {
                            // The round table itself is loaded into the same DataSet, next to the
                            // lookups, as a related table.
                            DataTable dtHr_Recruitment_Round = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Recruitment_Round", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Hr_Ins_Type") < 0)
                        {
                            DataTable thrtiht = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Ins_Type", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Dm_Vong_Tuyen_Dung") < 0)
                        {
                            DataTable dtDm_Vong_Tuyen_Dung = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Vong_Tuyen_Dung", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Dm_Cap_Bac") < 0)
                        {
                            // Dm_Cap_Bac is another table that RefreshDm does not reload.
                            DataTable dtDm_Cap_Bac = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Cap_Bac", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Dm_Vi_Tri_Cong_Viec") < 0)
                        {
                            DataTable dtDm_Vi_Tri_Cong_Viec = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Vi_Tri_Cong_Viec", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Hr_Recruitment_Request") < 0)
                        {
                            // Only requests with both Actived = 1 and Status = 1 are loaded.
                            // Unlike the Dm_Loc_CV filter, this predicate has no leading Where.
                            string strRecruitment_Request = "Actived = 1 AND Status = 1";
                            DataTable dtHr_Recruitment_Request = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Recruitment_Request", Global.ServerDB, "FASTACC", strRecruitment_Request);
                        }
            
                        if (DataSet.Tables.IndexOf("Hr_Employee_CV") < 0)
                        {
                            // Limits the loaded CV rows to those with IsConnected = 1.
                            string strEmployee_CV = "IsConnected = 1";
                            DataTable dtHr_Employee_CV = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Employee_CV", Global.ServerDB, "FASTACC", strEmployee_CV);
                        }
            
                        if (DataSet.Tables.IndexOf("Hr_Nhom_Kich_Thuoc") < 0)
                        {
                            DataTable dtHr_Nhom_Kich_Thuoc = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Nhom_Kich_Thuoc", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Hr_Kich_Thuoc") < 0)
                        {
                            DataTable dtHr_Kich_Thuoc = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Kich_Thuoc", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Hr_TrinhDo_PhuongRenbevanDL") < 0)
                        {
                            DataTable dtHr_TrinhDo_PhuongRenbevanDL = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_TrinhDo_PhuongRenbevanDL", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Dm_Quoc_Gia") < 0)
                        {
                            // Reached only when the FASTACC load of Dm_Quoc_Gia above left no
                            // table by that name. It uses the localized loader with "CongChiec"
                            // and HrmFrameDB, the same call that RefreshDm makes for this table.
                            DataTable dtDm_Quoc_Gia = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Quoc_Gia", "CongChiec", "HrmFrameDB");
                        }
            
                        if (DataSet.Tables.IndexOf("Dm_Vi_Tri_Viec_Lam") < 0)
                        {
                            // This table and Dm_Nhom_Vi_Tri_VL below come from HrmFrameDB rather
                            // than FASTACC, and RefreshDm uses the same source for both.
                            DataTable dtDm_Vi_Tri_Viec_Lam = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Vi_Tri_Viec_Lam", Global.ServerDB, "HrmFrameDB");
                        }
            
                        if (DataSet.Tables.IndexOf("Dm_Nhom_Vi_Tri_VL") < 0)
                        {
                            DataTable dtDm_Nhom_Vi_Tri_VL = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Nhom_Vi_Tri_VL", Global.ServerDB, "HrmFrameDB");
                        }
            
                        if (DataSet.Tables.IndexOf("Hr_Hr_Contact") < 0)
                        {
                            // Hr_Hr_Contact and Hr_Hr_Contact_PTType are loaded only by this
                            // method; RefreshDm has no call for either one.
                            DataTable thrhrcon = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Hr_Contact", Global.ServerDB, "FASTACC");
                        }
            
                        if (DataSet.Tables.IndexOf("Hr_Hr_Contact_PTType") < 0)
                        {
                            DataTable thrhrconpttype = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Hr_Contact_PTType", Global.ServerDB, "FASTACC");
                        }
            #endregion
        }
        /// <summary>
        /// Unlike LoadOtherDm, this method calls the loaders for every listed table whether or not
        /// DataSet already holds it. Dm_Hon_Nhan, Dm_Cap_Bac, Hr_Hr_Contact and
        /// Hr_Hr_Contact_PTType are not among them, so this method leaves those tables untouched.
        /// </summary>
        public override void RefreshDm()
        {
            #region Refresh cac doi tuong
            
                        // Uses the same Udf_Allow_Linked_Tables condition as the first load, so
                        // the refreshed Dm_Loc_CV is limited by the same rule.
                        string strDm_Loc_CV = "Where [dbo].[Udf_Allow_Linked_Tables](Getdate(),'Loc_CQT',NULL) = 1";
                        DataTable dtDm_Loc_CV = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Loc_CV", Global.ServerDB, "HrmFrameDB", strDm_Loc_CV);
            
                        DataTable dtDm_Dan_Toc = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Dan_Toc", Global.ServerDB, "FASTACC");
            
                        // Same arguments as in LoadOtherDm, including the literal "Ngoisaochoi" in
                        // place of a server argument.
                        DataTable dtDm_Ngan_Hang = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Ngan_Hang", "Ngoisaochoi", "FASTACC");
            
                        DataTable dtDm_Nguon_Tuyen_Dung = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Nguon_Tuyen_Dung", Global.ServerDB, "FASTACC");
            
                        DataTable thrtiht1 = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Ins_Type", Global.ServerDB, "FASTACC");
            
                        DataTable dtDm_Vong_Tuyen_Dung = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Vong_Tuyen_Dung", Global.ServerDB, "FASTACC");
            
                        DataTable dtDm_Tinh_Thanh_Pho = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Tinh_Thanh_Pho", Global.ServerDB, "FASTACC");
            
                        DataTable dtHr_Recruitment_Round = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Recruitment_Round", Global.ServerDB, "FASTACC");
            
                        DataTable dtDm_Vi_Tri_Cong_Viec = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Vi_Tri_Cong_Viec", Global.ServerDB, "FASTACC");
            
                        // The same Actived/Status condition as the first load is passed here.
                        string strRecruitment_Request = "Actived = 1 AND Status = 1";
                        DataTable dtHr_Recruitment_Request = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Recruitment_Request", Global.ServerDB, "FASTACC", strRecruitment_Request);
            
                        DataTable dtHr_Nhom_Kich_Thuoc = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Nhom_Kich_Thuoc", Global.ServerDB, "FASTACC");
            
                        // The same IsConnected condition as the first load is passed here.
                        string strEmployee_CV = "IsConnected = 1";
                        DataTable dtHr_Employee_CV = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Employee_CV", Global.ServerDB, "FASTACC", strEmployee_CV);
            
                        DataTable dtHr_Kich_Thuoc = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Kich_Thuoc", Global.ServerDB, "FASTACC");
            
                        DataTable dtHr_TrinhDo_PhuongRenbevanDL = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_TrinhDo_PhuongRenbevanDL", Global.ServerDB, "FASTACC");
            
                        DataTable dtHr_Recruitment_Round2 = GARRERIAMain.TableManager.LoadTableData(DataSet, "Hr_Recruitment_Round", Global.ServerDB, "FASTACC");
            
                        DataTable dtDm_Tinh_Thanh_Pho2 = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Tinh_Thanh_Pho", Global.ServerDB, "FASTACC");
            
                        // Dm_Quoc_Gia is refreshed only through the localized loader with
                        // HrmFrameDB, never through the FASTACC LoadTableData path that
                        // LoadOtherDm tries first.
                        DataTable dtDm_Quoc_Gia = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Quoc_Gia", "CongChiec", "HrmFrameDB");
            
                        DataTable dtDm_Vi_Tri_Viec_Lam = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Vi_Tri_Viec_Lam", Global.ServerDB, "HrmFrameDB");
            
                        // This is the last reload, and it uses HrmFrameDB as in LoadOtherDm; the
                        // method returns nothing, so callers see its effect only through DataSet.
                        DataTable dtDm_Nhom_Vi_Tri_VL = GARRERIAMain.TableManager.LoadTableData(DataSet, "Dm_Nhom_Vi_Tri_VL", Global.ServerDB, "HrmFrameDB");
            #endregion
        }
    }
}
