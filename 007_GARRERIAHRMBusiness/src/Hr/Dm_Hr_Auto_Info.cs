/*
 * Holds rows of the Dm_Hr_Auto_Info table as a field-described business object built on
 * ObjectBase. Constructors either query rows through the Dm_Hr_Auto_Info_GetDM command, filtered
 * by HrAutoInfoType, or wrap a DataSet the caller already holds. Every constructor ends by
 * registering the column list with LoadFields. Both load methods clear the current table, fill it
 * in the shared DataSet and then load lookup tables through LoadOtherDm. New rows take the current
 * HrAutoInfoType, so that property decides which type of record is read and created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Hr_Auto_Info : ObjectBase
    {
        /// <summary>
        /// Backing field for HrAutoInfoType; it is the filter sent to the load command and the
        /// default type written into new rows.
        /// </summary>
        private string _hrAutoInfoType;

        public Dm_Hr_Auto_Info(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hr_Auto_Info")
        {
            // LoadData runs here before any caller can set HrAutoInfoType, so the type parameter
            // it sends is the field's unassigned null.
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Hr_Auto_Info(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Hr_Auto_Info")
        {
            // When isempty is true nothing is queried at all; LoadEmptyData is not called, only
            // the field list is built.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public Dm_Hr_Auto_Info(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Hr_Auto_Info")
        {
            // The supplied DataSet is used as is; no command is run, so its rows come only from
            // the caller.
            this.LoadFields();
        }

        public Dm_Hr_Auto_Info(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Hr_Auto_Info")
        {
            this.LoadFields();
        }

        #region Properties

        public string HrAutoInfoType
        {
            get { return _hrAutoInfoType; }
            set { _hrAutoInfoType = value; }
        }
       
        public override void LoadFields()
        {
            // Nineteen columns are registered: the id is Int32, Updated_Date and Ngay_Tao are
            // DateTime and all others are String, each passed with the same false flag.
            this.FieldCollection = new List<FieldInfo>
            {
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Auto_Info_Id", DbType.Int32, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Auto_Info_Type", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Auto_Info_Group", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Auto_Info_Name", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Auto_Info_Code", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Auto_Info_From", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Auto_Info_To", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Auto_Info_Display", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Auto_Info_Description", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Row_Id", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Updated_By", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Updated_Date", DbType.DateTime, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Md_Tinh", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Md_Cloai", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Md_Nguon", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Trang_Thai", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_Tao", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ngay_Tao", DbType.DateTime, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ghi_Chu", DbType.String, false),
            };
        }

        public override void LoadData()
        {
            const string sqlstatement = "Dm_Hr_Auto_Info_GetDM";
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstatement);
            // The current HrAutoInfoType is what narrows the rows the command returns, so it must
            // be set before calling LoadData to read a given type.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Hr_Auto_Info_Type", DbType.String, this.HrAutoInfoType);

            // Remove Rows before load, otherwise - data will be not correct
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // LoadDataSet fills the table named TableName inside the shared DataSet, so the
            // cleared table is refilled rather than replaced by a second one.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // The reference is taken again after the fill because on a first load DataTable is
            // still null and the table only exists once LoadDataSet has created it.
            DataTable = DataSet.Tables[TableName];

            // Load Other DM
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // Same flow as LoadData but with a command that takes no type parameter.
            const string sqlstatement = "Dm_Hr_Auto_Info_NoRows";
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstatement);

            // Remove Rows before load, otherwise - data will be not correct
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
            // Load Other DM
            LoadOtherDm();
        }

        public override void SetRole()
        {
            // Assigns the CRUD_DM_HR_AUTO_INFO function entry to this object.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_AUTO_INFO;
        }

        public override DataRow AddNew()
        {
            var drnew = base.AddNew();

            #region Set Default Values

            // Stamps each new row with the current type so it matches the rows that LoadData
            // fetched for that type.
            drnew["Hr_Auto_Info_Type"] = HrAutoInfoType;
            #endregion Set Default Values

            // Commits the default value into the row before it is handed back to the caller.
            drnew.EndEdit();

            return drnew;
        }

        public override void CheckBusinessRules()
        {
            // No rules beyond the base class checks are added for this table.
            base.CheckBusinessRules();
        }

        public override void LoadOtherDm(string tablename)
        {
            var sqlstatement = string.Empty;
            // Each known name loads one lookup table into the shared DataSet with its own _GetDM
            // command; the three cases pass the same two column names. Any other name falls to
            // default and loads nothing.
            switch (tablename)
            {
                #region Dm_Md_Nguon_Md_Ngay_Tiep_Nhan
                case "Dm_Md_Nguon_Md_Ngay_Tiep_Nhan":
                    sqlstatement = "Dm_Md_Nguon_Md_Ngay_Tiep_Nhan_GetDM";
                    var fldmOktWork = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Dm_Md_Nguon_Md_Ngay_Tiep_Nhan", "Md_Tinh_Md_Ct", "Md_Nguon_Name", sqlstatement);
                    break;
                #endregion

                #region Dm_Md_Tinh_Md_Ct
                case "Dm_Md_Tinh_Md_Ct":
                    sqlstatement = "Dm_Md_Tinh_Md_Ct_GetDM";
                    var dmRefOnlyCompany = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Dm_Md_Tinh_Md_Ct", "Md_Tinh_Md_Ct", "Md_Nguon_Name", sqlstatement);
                    break;
                #endregion

                #region Dm_Dr_Nguon_Matching_Doctor
                case "Dm_Dr_Nguon_Matching_Doctor":
                    sqlstatement = "Dm_Dr_Nguon_Matching_Doctor_GetDM";
                    var fldmDrNguonMatchingDoctor = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Dm_Dr_Nguon_Matching_Doctor", "Md_Tinh_Md_Ct", "Md_Nguon_Name", sqlstatement);
                    break;
                #endregion

                default:
                    break;
            }

        }

        /// <summary>
        /// Left empty, so a refresh request reloads no lookup tables for this object.
        /// </summary>
        public override void RefreshDm()
        {
            // Nothing
        }
        #endregion Methods
    }
}
