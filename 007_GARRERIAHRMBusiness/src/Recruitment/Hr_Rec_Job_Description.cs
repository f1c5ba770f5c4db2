/*
 * Wraps the job description table in an ObjectBase business object. Each constructor either reads
 * rows from the database or binds to a DataSet the caller supplies, and then registers the column
 * list that the base class works with. A string given at construction, or later through SetTranId,
 * is kept in a field and written into the IS_INDECENT_WORD column of each row that AddNew creates.
 * LoadOtherDm adds employee, organisation and position lookup tables to the same DataSet when they
 * are not already there. RefreshDm restores the organisation copy if it is missing and reloads the
 * employee view.
 */
using System; 
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Tools;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Rec_Job_Description:ObjectBase
    {
       
        /// <summary>
        /// Value copied into the IS_INDECENT_WORD column of every row AddNew creates; the first
        /// constructor leaves it null until SetTranId is called.
        /// </summary>
        string _is_indecent_word;
        bool _IsDM;
        /// <summary>
        /// Reads existing rows before the field list is built; because no value is set here, call
        /// SetTranId before AddNew if new rows need one in IS_INDECENT_WORD.
        /// </summary>
        public Hr_Rec_Job_Description(GARRERIAMain ftsmain)
            :base(ftsmain, MaHr.TableEmptyHr_Rec_Job_Description)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Loads rows like the plain constructor, but new rows get "1" in IS_INDECENT_WORD unless
        /// SetTranId changes it.
        /// </summary>
        public Hr_Rec_Job_Description(GARRERIAMain ftsmain, bool is_Dm)
            : base(ftsmain, MaHr.TableEmptyHr_Rec_Job_Description)
        {
            _IsDM = is_Dm;
            _is_indecent_word = "1";
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, so no rows are read from the database; tran_id
        /// becomes the value written into new rows.
        /// </summary>
        public Hr_Rec_Job_Description(GARRERIAMain ftsmain, bool isempty, string tran_id)
            : base(ftsmain, MaHr.TableEmptyHr_Rec_Job_Description)
        {
            _is_indecent_word = tran_id;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Uses the caller's DataSet as its source and never calls LoadData, so the rows are
        /// whatever ds already holds for this table.
        /// </summary>
        public Hr_Rec_Job_Description(GARRERIAMain ftsmain, DataSet ds, string tran_id)
            : base(ftsmain, ds, MaHr.TableEmptyHr_Rec_Job_Description, COMM.Table_IF_EXIST == 1)
        {
            _is_indecent_word = tran_id;
            LoadFields();
        }

        /// <summary>
        /// The second assignment replaces the "1", so new rows receive tran_id.
        /// </summary>
        public Hr_Rec_Job_Description(GARRERIAMain ftsmain, DataSet ds, string tran_id,bool is_Dm)
            : base(ftsmain, ds, MaHr.TableEmptyHr_Rec_Job_Description, COMM.Table_IF_EXIST == 1)
        {
            _IsDM = is_Dm;
            _is_indecent_word = "1";
            _is_indecent_word = tran_id;
            LoadFields();
        }

      
        /// <summary>
        /// Rebuilding the list replaces any earlier one; only FR_KEY passes true as the last
        /// argument, and the DbType given decides how each column is typed, such as Int32 for ages
        /// and Decimal for heights.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFR_KEY, DbType.String,true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strORG_ID, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strDIVI_ID, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strDEPT_ID, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strSECT_ID, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strPOS_ID, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strREC_REASON, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strREC_REQUEST_DATE, DbType.DateTime,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strTOTAL, DbType.Int32,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strDESCRIPTION, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strNOTE, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strTO_AGES, DbType.Int32,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFR_AGES, DbType.Int32,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strSEX_TYPE, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strTO_HEIGHT, DbType.Decimal,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFR_HEIGHT, DbType.Decimal,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strLOCATION, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strSTATUS, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCRE_BY, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCRE_DATE, DbType.DateTime,false));
        }

        public override void LoadData()
        {
            base.LoadData();
            
        }


        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
        }

        /// <summary>
        /// DataTableCollection.IndexOf returns -1 for an absent name; each lookup is loaded only
        /// when its index is below COMM.Table_IF_EXIST, so repeated calls do not load the same
        /// table twice.
        /// </summary>
        public override void LoadOtherDm()
        {
           

            if (this.DataSet.Tables.IndexOf(MaHr.DmpViewEmployeeEasy) < COMM.Table_IF_EXIST)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MaHr.DmpViewEmployeeEasy, strLANG_CULTURE_NAME, COMM.LanguageTeminology);
            }

            if (this.DataSet.Tables.IndexOf(MaTm.TablePr_Hr_Organization) < COMM.Table_IF_EXIST)
            {
                // Adds a copy, so edits to this DataSet do not reach the cached organisation table
                // held by GARRERIAMain.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf(MaPS.DmpViewMyPosition) < COMM.Table_IF_EXIST)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MaPS.DmpViewMyPosition, strLANG_CULTURE_NAME, COMM.LanguageTeminology);
            }
        }


        /// <summary>
        /// Unlike the organisation table, the employee view below is loaded on every call, with no
        /// check for whether it is already present.
        /// </summary>
        public override void RefreshDm()
        {
            // As in LoadOtherDm this adds only when absent; DataTableCollection.Add throws
            // DuplicateNameException if a table of that name is already in the DataSet.
            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
           
            DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MaHr.DmpViewEmployeeEasy, strLANG_CULTURE_NAME, COMM.LanguageTeminology);
        }


        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_REC_JOB_DESCRIPTION;
        }

        /// <summary>
        /// The base row is filled first, and then the stored value is written into it; EndEdit
        /// closes the row's edit so the caller gets a row that already holds the value.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr= base.AddNew();
            dr[strIS_INDECENT_WORD] = _is_indecent_word;
            
            dr.EndEdit();
            
            return dr;
        }

        /// <summary>
        /// Affects only rows that AddNew creates after this call; rows already added keep their old
        /// value.
        /// </summary>
        public void SetTranId(string tranid)
        {
            _is_indecent_word = tranid;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }


    }

}
