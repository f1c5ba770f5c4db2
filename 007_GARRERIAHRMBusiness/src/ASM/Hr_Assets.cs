/*
 * Defines the business object for the hr assets table. Its constructors choose whether rows are
 * loaded or taken from a supplied DataSet, which transaction id new rows get, and whether the IsDm
 * mode is on. Each constructor then calls LoadFields to describe the columns. LoadOtherDm and
 * RefreshDm add organisation lookup tables to the same DataSet. AddNew stamps each new row's
 * asset_id with the stored transaction id, which SetTranId can change later. CheckBusinessRules
 * walks every row and throws a GARRERIAException naming the first failing column and its 1-based
 * row number; which rules apply depends on IsDm.
 */
using System;
using System.Windows.Forms;
using System.Data;

using GARRERIA.Global;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems; 
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.ASM{
#region - DD.5233 - 
  public class Hr_Assets : ObjectBase { 
    /// <summary>
    /// AddNew writes this value into asset_id. The first constructor never sets it, so it stays
    /// null there unless SetTranId is called.
    /// </summary>
    private string tranid_hr_assets;
    /// <summary>
    /// False unless a constructor taking is_Dm sets it. When it is false, CheckBusinessRules
    /// enforces the full set of required columns on every non-deleted row.
    /// </summary>
    private bool IsDm;


    #region "Hr_Assets : Constructor /Destructor "
    /// <summary>
    /// Loads data and fields with IsDm false and no transaction id set. Call SetTranId before
    /// AddNew if new rows need one.
    /// </summary>
    public Hr_Assets(GARRERIAMain ftsmain ) : base(ftsmain,SecurityObjectCollection.HR_ASSETS_CODE){
        this.LoadData();
        this.LoadFields();
    }

    public Hr_Assets(GARRERIAMain ftsmain,bool is_Dm ) : base(ftsmain,SecurityObjectCollection.HR_ASSETS_CODE){
       this.IsDm = is_Dm; 
       this.tranid_hr_assets = SecurityObjectCollection.HR_ASSETS_CODE;
       this.LoadData();
       this.LoadFields();
    }

    /// <summary>
    /// Same as the previous constructor, except that is_loaddata false skips LoadData and only the
    /// field list gets built.
    /// </summary>
    public Hr_Assets(GARRERIAMain ftsmain, bool is_Dm, bool is_loaddata) : base(ftsmain, SecurityObjectCollection.HR_ASSETS_CODE)
    {
        this.IsDm = is_Dm;
        this.tranid_hr_assets = SecurityObjectCollection.HR_ASSETS_CODE;
        if (is_loaddata)
        {
            this.LoadData();
        }        
        this.LoadFields();
    }

    /// <summary>
    /// With isempty true, LoadData is skipped. The given tran_id is stored, and IsDm stays false.
    /// </summary>
    public Hr_Assets(GARRERIAMain ftsmain,bool isempty,string tran_id) : base(ftsmain,SecurityObjectCollection.HR_ASSETS_CODE){
      this.tranid_hr_assets =tran_id;
      if (!isempty){
        this.LoadData();
      }  
       this.LoadFields();
    }   

    /// <summary>
    /// Wraps an existing DataSet through the base constructor instead of loading from storage, so
    /// no LoadData call follows.
    /// </summary>
    public Hr_Assets(GARRERIAMain ftsmain,DataSet ds , string tran_id) : base(ftsmain,ds,SecurityObjectCollection.HR_ASSETS_CODE,true){
      this.tranid_hr_assets = tran_id;
      this.LoadFields();
    }      

    public Hr_Assets(GARRERIAMain ftsmain, DataSet ds, string tran_id, bool is_Dm) : base(ftsmain, ds, SecurityObjectCollection.HR_ASSETS_CODE, true)
    {
        this.IsDm = is_Dm;
        this.tranid_hr_assets = SecurityObjectCollection.HR_ASSETS_CODE;
        // Overwrites the value assigned on the line above, so tran_id is what AddNew will use.
        this.tranid_hr_assets =tran_id;
      this.LoadFields();
    }        

   
    #endregion
   
    /// <summary>
    /// Starts from a new list on every call, so repeated calls do not add duplicate entries. Each
    /// entry comes from FieldManager for this table with the DbType shown.
    /// </summary>
    public override void LoadFields(){
  
        this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
       
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"asset_id",DbType.Int64,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"asset_code",DbType.String,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"asset_name",DbType.String,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"asset_description",DbType.String,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"tranid",DbType.String,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"erpcodeid",DbType.String,true));        
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"dsportalid",DbType.String));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"remarks",DbType.String));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"is_fixnumber",DbType.Int32,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"intvalue",DbType.Int32,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"stringvalue",DbType.String,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"begindatevalue",DbType.DateTime,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"enddatevalue",DbType.DateTime,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"cause_id",DbType.Int64,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"org_id",DbType.Int32,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"reference_code",DbType.String,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"byemail",DbType.String,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"byprofile",DbType.String,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"bynickname",DbType.String,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"trandate",DbType.DateTime,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"employee_id",DbType.Int32,true));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"assign_employee_id",DbType.Int32));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"assign_date",DbType.DateTime));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"return_employee_id",DbType.Int32));
        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"return_date",DbType.DateTime));

    }

     public override void LoadData(){
        base.LoadData();
    }

    public override void LoadEmptyData()
    {
        base.LoadEmptyData();
    }

    public override void LoadOtherDm(){
      // Each of the two tables is added only when no table of that name exists, so calling this
      // more than once leaves one copy of each.
      if (this.DataSet.Tables.IndexOf("dm_Hr_Organization") < 0){
        DataTable _pr_organization = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,"dm_Hr_Organization",MIRORIAFunctionCollection.R_HR_ORGANIZATION,GARRERIAParamCollection.PARAM_ORG_ID);
      }

      if (this.DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0) {
          // Adds a copy of the shared table, so later changes made through this DataSet do not
          // reach GARRERIAMain's table.
          this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
      }
    }

    public override void RefreshDm(){
      // Adds the organisation copy only when it is not already there, as LoadOtherDm does. A
      // second table with the same name in the DataSet would make Add throw.
      if (this.DataSet.Tables.IndexOf(this.GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
        this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
      // Unlike LoadOtherDm, this localised dm_Hr_Organization load runs on every call, with no
      // check for an existing table of that name.
      DataTable _pr_organization = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,"dm_Hr_Organization",MIRORIAFunctionCollection.R_HR_ORGANIZATION,GARRERIAParamCollection.PARAM_ORG_ID);
    }

    public override void SetRole(){
      this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_ASSETS;
    }    
  
    public override DataRow AddNew(){
      DataRow dr = base.AddNew();
      // The stored transaction id goes into asset_id, and EndEdit then commits the pending edit on
      // the row before it is returned.
      dr["asset_id"] =   tranid_hr_assets;
      
      dr.EndEdit();
      return dr;
    }

    /// <summary>
    /// Affects only later AddNew calls; rows already added keep their asset_id.
    /// </summary>
    public void SetTranId(string tranid){
      this.tranid_hr_assets = tranid;    
    }

    public override void CheckBusinessRules()
        {
            // Base rules run first, so any failure they raise is reported before the
            // asset-specific checks run.
            base.CheckBusinessRules();

            // 1-based row number reported in exceptions. It counts every row in the table, deleted
            // ones included.
            int _i = 1;
            foreach (DataRow _dr in this.DataTable.Rows)
            {
                try
                {
                    if (_dr.RowState != DataRowState.Deleted)
                    {
                       // With IsDm false, each non-deleted row must have non-blank asset_code,
                       // asset_name, byemail, reference_code, stringvalue and trandate. DBNull
                       // turns into an empty string through ToString, so null values fail these
                       // checks too.
                       if (IsDm == false)
                       {
                            if (_dr["asset_code"].ToString().Trim() == string.Empty)
                            {
                            throw new GARRERIAException(null, ExceptionCode.ASM_ASSET_CODE, this.TableName, "asset_code", _i);
                            }

                            if (_dr["asset_name"].ToString().Trim() == string.Empty)
                            {
                                throw new GARRERIAException(null, ExceptionCode.ASM_ASSET_NAME, this.TableName, "asset_name", _i);
                            }

                            if (_dr["byemail"].ToString().Trim() == string.Empty)
                            {
                                throw new GARRERIAException(null, ExceptionCode.ASM_BYEMAIL, this.TableName, "byemail", _i);
                            }

                            if (_dr["reference_code"].ToString().Trim() == string.Empty)
                            {
                                throw new GARRERIAException(null, ExceptionCode.ASM_REFERENCE_CODE, this.TableName, "reference_code", _i);
                            }

                            if (_dr["stringvalue"].ToString().Trim() == string.Empty)
                            {
                                throw new GARRERIAException(null, ExceptionCode.ASM_STRINGVALUE, this.TableName, "stringvalue", _i);
                            }

                            if (_dr["trandate"].ToString().Trim() == string.Empty)
                            {
                                throw new GARRERIAException(null, ExceptionCode.ASM_TRANDATE, this.TableName, "trandate", _i);
                            }

                            // The row passes when intvalue or assign_date is missing. When both
                            // are present and intvalue, converted with Convert.ToDateTime, is
                            // later than assign_date, ASM_ASSIGN_DATE is thrown against intvalue.
                            // Equal values give a compare result of 0 and pass.
                            if (_dr["intvalue"] == null || _dr["intvalue"] == DBNull.Value || _dr["assign_date"] == null || _dr["assign_date"] == DBNull.Value || DateTime.Compare(Convert.ToDateTime(_dr["intvalue"]), Convert.ToDateTime(_dr["assign_date"])) <= 0)
                            {
                                continue;
                            }
                            else
                            {
                                throw new GARRERIAException(null, ExceptionCode.ASM_ASSIGN_DATE, this.TableName, "intvalue", _i);
                            }                            
                        }
                    }

                    // Only rows with IsDm set reach this point after the block above, besides
                    // deleted rows. Added or Modified ones are checked here; deleted rows, whose
                    // columns can't be read, and unchanged rows are not.
                    if (_dr.RowState != DataRowState.Unchanged && _dr.RowState != DataRowState.Deleted)
                    {
                       if (_dr["asset_code"].ToString().Trim() == string.Empty)
                        {
                            throw new GARRERIAException(null, ExceptionCode.ASM_ASSET_CODE, this.TableName, "asset_code", _i);
                        }

                       // For IsDm rows, asset_id must also be present; this is the column AddNew
                       // fills from the transaction id.
                       if (_dr["asset_id"].ToString().Trim() == string.Empty)
                        {
                            throw new GARRERIAException(null, ExceptionCode.ASM_ID, this.TableName, "asset_id", _i);
                        }
                    }
                }
                finally
                {
                    // Because the increment sits in finally, the counter also advances when a row
                    // ends with continue or throws. Row numbers therefore stay aligned with row
                    // positions.
                    _i += 1;
                }         
            }
        }
 
 }
#endregion
}
