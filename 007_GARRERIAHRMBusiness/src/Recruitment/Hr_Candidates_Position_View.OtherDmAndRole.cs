/*
 * Fills the shared DataSet with the lookup tables the candidate-position view needs, and picks the
 * security function that governs it. LoadOtherDm loads each table only when no table of that name
 * is present yet, and skips everything when NoDanhmuc is set. RefreshDm calls the same loader
 * again for six of those tables with no presence check. Two status tables are built by their own
 * classes rather than through TableManager.
 */
using System;
using System.Data;
using System.Data.OleDb;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Recruitment
{
        public partial class Hr_Candidates_Position_View : GARRERIA.Base.Classes.ObjectBase
    {
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are added here at all.
            if (!NoDanhmuc)
            {
                // Each line checks the table name first, so a table already in the DataSet is kept
                // and not loaded a second time. The query text passed to the loader starts at the
                // column list, with no leading SELECT.
                if (DataSet.Tables.IndexOf("SysUsers") < 0) { DataTable sysUsers = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"SysUsers","USERNAME, FULL_NAME FROM SYS_USERS","USERNAME, FULL_NAME"); }
                if (DataSet.Tables.IndexOf("Hr_Recruitment_Plan") < 0) { DataTable recruitmentPlans = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Recruitment_Plan","* FROM HR_RECRUITMENT_PLAN","ID"); }
                // Only the five listed columns are requested from HR_RECRUITMENT_PLAN_REQ.
                if (DataSet.Tables.IndexOf("HR_RECRUITMENT_PLAN_REQ") < 0) { DataTable planRequests = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"HR_RECRUITMENT_PLAN_REQ","ID, PLAN_ID, TITLE, DESCRIPTION, URGENCY_LEVEL FROM HR_RECRUITMENT_PLAN_REQ","ID, PLAN_ID, TITLE, DESCRIPTION, URGENCY_LEVEL"); }
                if (DataSet.Tables.IndexOf("Hr_Locations") < 0) { DataTable locations = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Locations","* FROM HR_LOCATIONS","ID"); }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Rec") < 0) { DataTable candidates = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Candidates_Rec","* FROM HR_CANDIDATES_REC","ID"); }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Pool") < 0) { DataTable pools = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Candidates_Pool","* FROM HR_CANDIDATES_POOL","ID"); }
                if (DataSet.Tables.IndexOf("HR_CANDIDATES_POOL_DTL") < 0) { DataTable poolDetails = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"HR_CANDIDATES_POOL_DTL","* FROM HR_CANDIDATES_POOL_DTL","ID"); }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Rec_Mode") < 0) { DataTable recruitmentModes = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Candidates_Rec_Mode","ID, TITLE FROM HR_CANDIDATES_REC_MODE","ID, TITLE"); }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Rec_Status_Tracking") < 0) { DataTable statusTracking = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Candidates_Rec_Status_Tracking","* FROM HR_CANDIDATES_REC_STATUS_TRACKING","ID"); }
                // These two tables come ready-made from helper classes. They are added directly,
                // and the name check just before Tables.Add keeps a second table of the same name
                // from being added.
                if (DataSet.Tables.IndexOf("Hr_Candidates_Position_Status") < 0) DataSet.Tables.Add(Hr_Candidates_Position_Status.GetStatusTable(this.GARRERIAMain));
                if (DataSet.Tables.IndexOf("Hr_Candidates_Rec_Status") < 0) DataSet.Tables.Add(Hr_Candidates_Rec_Status.GetPositionStatusWeb(this.GARRERIAMain));
            }

        }

        /// <summary>
        /// The loader is called for six tables with the same arguments as in LoadOtherDm, but with
        /// no check for whether they are already present. The pool, recruitment mode and status
        /// tracking tables are not reloaded here, and neither are the two status tables.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable sysUsers = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"SysUsers","USERNAME, FULL_NAME FROM SYS_USERS","USERNAME, FULL_NAME");
            DataTable recruitmentPlans = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Recruitment_Plan","* FROM HR_RECRUITMENT_PLAN","ID");
            DataTable planRequests = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"HR_RECRUITMENT_PLAN_REQ","ID, PLAN_ID, TITLE, DESCRIPTION, URGENCY_LEVEL FROM HR_RECRUITMENT_PLAN_REQ","ID, PLAN_ID, TITLE, DESCRIPTION, URGENCY_LEVEL");
            DataTable locations = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Locations","* FROM HR_LOCATIONS","ID");
            DataTable candidates = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Candidates_Rec","* FROM HR_CANDIDATES_REC","ID");
            DataTable poolDetails = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"HR_CANDIDATES_POOL_DTL","* FROM HR_CANDIDATES_POOL_DTL","ID");
        }



        public override void SetRole()
        {
            // The IsCheckSecurityNew flag picks the security scheme. It sets mMIRORIAFunction
            // under the new scheme and GARRERIAFunction otherwise, so only one of the two fields
            // is assigned.
            if (this.GARRERIAMain.IsCheckSecurityNew)
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_POSITION_VIEW;
            else
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_CANDIDATES_POSITION_VIEW;
        }

        /// <summary>
        /// This view adds no business rules of its own beyond the base checks.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}
