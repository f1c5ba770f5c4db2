/*
 * Maps the Doctor_Rate table onto the ObjectBase framework. LoadFields declares its columns and
 * their types, and LoadOtherDm adds each lookup table to the shared DataSet once. LoadData reads
 * Doctor_Rate rows from a start date onward, optionally narrowed by the doctor who performed the
 * service and by the rate type. Callers set dayStart, Employee_Id and Type_Rate before LoadData,
 * since those fields feed its query parameters; dayEnd is not read in this class.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HIS
{
    public class His_Doctor_Rate : ObjectBase
    {
        #region PROPERTIES
        public DateTime dayStart;
        public DateTime dayEnd;
        /// <summary>
        /// Compared against Doctor_RunDV_Id; an empty string leaves that filter out of the query.
        /// </summary>
        public string Employee_Id;
        public string Type_Rate;
        #endregion  

        #region CONSTRUCTOR

        #endregion  

        #region OVERRIDE FUNCTIONS
        public override void LoadFields()
        {
            // Each entry pairs a Doctor_Rate column name with its DbType; every column except ID
            // is passed the extra true argument.
            this.FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Input", DbType.DateTime, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Patient_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Full_Name", DbType.String, true)

                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Service_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Service_Type_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SoLuongDV", DbType.Decimal, true)
                
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TotalPrice", DbType.Decimal, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TotalPriceReal", DbType.Decimal, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TyLeAuto", DbType.Decimal, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "idBN_ChiuTraRieng", DbType.String, true)

                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "medical_Record_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Doctor_Chidinh_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Doctor_RunDV_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Doctor_RunDV_Full_Name", DbType.String, true)

                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_Kinh_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_Mt_Khac_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_DV_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_Tmh_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_Rhm_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_TK_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_Nhas_Id", DbType.String, true)
                , GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_THBV_Id", DbType.String, true)
            };

            this.ExcludedFieldList = "ID";
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are loaded at all.
            if (!NoDanhmuc)
            {
                // Each lookup is guarded by a name check, so repeated calls on the same DataSet
                // neither reload a table nor add a second table with that name.
                if (DataSet.Tables.IndexOf("Area") < 0)
                {
                    DataTable dtArea = GARRERIAMain.TableManager.GetDataFromServer(DataSet, "Area", "AreaID", false);
                }

                if (DataSet.Tables.IndexOf("RateType") < 0)
                {
                    // RateType is read with a plain query straight into the DataSet instead of
                    // going through TableManager.
                    string sQueryStr = "SELECT * FROM RateType";
                    DbCommand dbComm = GARRERIAMain.DbMain.GetSqlStringCommand(sQueryStr);
                    GARRERIAMain.DbMain.LoadDataSet(dbComm, DataSet, "RateType");

                }
                if (DataSet.Tables.IndexOf("Branch_Info") < 0)
                {
                    DataTable dtBranch_Info = GARRERIAMain.TableManager.GetDataFromServer(DataSet, "Branch_Info", "Branch_Id", false);
                }

                if (DataSet.Tables.IndexOf("Department_List") < 0)
                {
                    DataTable dtDepartment = GARRERIAMain.TableManager.GetDataFromServer(DataSet, "Department_List", "Department_Id", false);
                }

                if (DataSet.Tables.IndexOf("Doctor_Rate_Type") < 0)
                {
                    // DataTableCollection.Add throws if a table with the same name already exists,
                    // so the IndexOf guard above is needed on every call after the first.
                    DataSet.Tables.Add(DoctorRateType.DataDoctorRateType(this.GARRERIAMain));
                }
            }
        }

        public override void LoadData()
        {
            string sQueryStr = "SELECT * FROM Doctor_Rate";
            // Condittion only switches filtering on; its text is not added to the query. When it
            // is empty, every Doctor_Rate row is loaded.
            if (!string.IsNullOrEmpty(Condittion))
                {
                // For example, with Employee_Id "D01" and an empty Type_Rate, the query filters on
                // Day_Input and Doctor_RunDV_Id only.
                sQueryStr = GARRERIA.Base.Utilities.Functions.AddWhereClause(sQueryStr, "Day_Input >= @Day_Input");
                if (Employee_Id != string.Empty)
                    {
                    sQueryStr = GARRERIA.Base.Utilities.Functions.AddWhereClause(sQueryStr, "Doctor_RunDV_Id = @Doctor_RunDV_Id");
                }
                if (Type_Rate != string.Empty)
                    {
                    sQueryStr = GARRERIA.Base.Utilities.Functions.AddWhereClause(sQueryStr, "Type_Rate = @Type_Rate");
                }
            }

            DbCommand dbComm = GARRERIAMain.DbMain.GetSqlStringCommand(sQueryStr);
            // All three parameters are attached whichever clauses were added, so the command
            // carries parameters its SQL may not reference.
            GARRERIAMain.DbMain.AddInParameter(dbComm, "Day_Input", DbType.DateTime, dayStart);
            GARRERIAMain.DbMain.AddInParameter(dbComm, "Doctor_RunDV_Id", DbType.String, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbComm, "Type_Rate", DbType.String, Type_Rate);

            // Rows are loaded into the shared DataSet under this object's TableName, next to the
            // lookup tables.
            GARRERIAMain.DbMain.LoadDataSet(dbComm, DataSet, TableName);

            // DataTable is re-pointed after each load so it refers to the table now held in
            // DataSet.
            DataTable = DataSet.Tables[TableName];
        }
        #endregion  

        #region PUBLIC FUNCTIONS

        #endregion  
    }
}
