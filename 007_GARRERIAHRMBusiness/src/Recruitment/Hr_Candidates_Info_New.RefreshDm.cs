/*
 * Refreshes the candidate form's data by asking TableManager to load each lookup table the form
 * uses into the shared base.DataSet, after the base refresh has run. The tables cover candidates,
 * recruitment rounds and allocations, companies, departments, plans, education, languages,
 * countries, work history, uniforms, ranks, shifts, company types and interviewers, and every call
 * names "Id" as the key column.
 */
using System.Data;
using Newtonsoft.Json;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using System.Data.SqlClient;
using RestSharp;
using System.Net.Http;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.Xpo;
using DevExpress.Utils;
using System.Data.OleDb;
namespace GARRERIA.HRMBusiness.Recruitment
{
    #region Candidas
     public partial class Hr_Candidates_Info_New : ObjectBase
    {
        /// <summary>
        /// Overrides the base refresh and returns nothing; its whole effect is the tables requested
        /// into base.DataSet.
        /// </summary>
        public override void RefreshDm()
        {
            // The base refresh runs before any table in this method is requested.
            base.RefreshDm();

            
            // Each LoadLocalizedTable call passes the same DataSet, a table name, a source name
            // and "Id", so adding a lookup means adding one more call in this form.
            DataTable hrCandidate = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Candidates_Info_New", "GARRERIA_CUSTOMER1", "Id");
            DataTable dotxettuyendukienPhanBo = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_DotXetTuyenDuKienPhanBo", "GARRERIA_CUSTOMER1", "Id");
            DataTable dotxettuyen = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_DotXetTuyen", "GARRERIA_CUSTOMER1", "Id");
            DataTable congty = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "cat_congty", "GARRERIA_CUSTOMER1", "Id");
            DataTable phongban = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Sys_Department", "GARRERIA_CUSTOMER1", "Id");
            DataTable kehoach = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "hr_Plan_Recruit", "GARRERIA_CUSTOMER1", "Id");
            DataTable hrCatTrinhdhocvan = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Cat_Level_ManagerId", "GARRERIA_CUSTOMER1", "Id");
            DataTable hrCatNgoaiNgu = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Cat_Process_Foreign_Language", "GARRERIA_CUSTOMER1", "Id");

            // The country/area table is loaded with LoadTableByCommand instead, and the command
            // text fis is simply the table name.
            string fis = "Cat_Quocgia_Area";
            DataTable cbQuocGia = GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "Cat_Quocgia_Area", "GARRERIA_CUSTOMER1", "Id",fis);
            // The loaded table is read back from base.DataSet by name, and its "Id" column is set
            // here as the single-column primary key, which is what DataRowCollection.Find needs in
            // order to look up rows by Id.
            DataTable hrCatThanhphos = base.DataSet.Tables["Cat_Quocgia_Area"];
            DataColumn[] catThanhPhoKeys = new DataColumn[1];
            catThanhPhoKeys[0] = base.DataSet.Tables["Cat_Quocgia_Area"].Columns["Id"];
            hrCatThanhphos.PrimaryKey = catThanhPhoKeys;
            DataTable hrCatQuatrinhcongtac = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Cat_Process_Frequency_Workings", "GARRERIA_CUSTOMER1", "Id");
            DataTable hrCatPhuongRenbevanDiLam = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Cat_Phuong_Renbevan_Di_Lam", "GARRERIA_CUSTOMER1", "Id");
            // hr_Plan_Recruit and Sys_Department are requested a second time with the same
            // arguments used for kehoach and phongban above.
            DataTable kehoachReload = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "hr_Plan_Recruit", "GARRERIA_CUSTOMER1", "Id");
            DataTable phongbanReload = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Sys_Department", "GARRERIA_CUSTOMER1", "Id");

            // Lay tat ca he so dong phuc, ca lam viec chung theo cong ty
            DataTable hr_Regime_Uniforms = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Regime_Uniforms", "GARRERIA_CUSTOMER1", "Id");
            DataTable hr_Rank = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Rank", "GARRERIA_CUSTOMER1", "Id");
            DataTable hr_Cutsomer_Job_Work_Shift = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Cutsomer_Job_Work_Shift", "GARRERIA_CUSTOMER1", "Id");
            DataTable hr_Company_Type = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Company_Type", "GARRERIA_CUSTOMER1", "Id");

            // Interviewers come from the "GARRERIA_SYS" source, unlike the other tables, which all
            // load from "GARRERIA_CUSTOMER1".
            DataTable canbophongvan = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "hr_user_view", "GARRERIA_SYS", "Id");
        }
    }

    #endregion
}
