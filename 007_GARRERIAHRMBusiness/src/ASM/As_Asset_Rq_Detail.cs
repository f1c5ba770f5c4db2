/*
 * Wraps the As_Asset_Rq_Detail table as an ObjectBase record set that shares one DataSet with its
 * lookup tables. LoadFields registers the typed columns, LoadData fills rows, and LoadOtherDm adds
 * the asset type, request and, for customer 4, department tables beside them unless the NoDanhmuc
 * flag is set. LoadByPrKey replaces the current rows with a single row chosen by its key, and
 * SetRole sets the function constant for this object.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;


using System.Data.Common;
using System.Globalization;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Asset_Rq_Detail : ObjectBase
    {
        public As_Asset_Rq_Detail(GARRERIAMain ftsmain) : base(ftsmain, "As_Asset_Rq_Detail")
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// When isempty is false, rows are loaded before the field list is built, the reverse of
        /// the order in the first constructor.
        /// </summary>
        public As_Asset_Rq_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "As_Asset_Rq_Detail")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// An empty condition leaves Condittion as the base constructor set it; any other value is
        /// also stored on this object before loading.
        /// </summary>
        public As_Asset_Rq_Detail(GARRERIAMain ftsmain, string condittion) : base(ftsmain, "As_Asset_Rq_Detail", condittion)
        {
            if (condittion != string.Empty)
                this.Condittion = condittion;
            LoadFields();
            LoadData();
        }

        public As_Asset_Rq_Detail(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, "As_Asset_Rq_Detail", NoDanhMuc)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// The field list is rebuilt from scratch on each call, so calling it again replaces the
        /// columns rather than adding duplicates.
        /// </summary>
        public override void LoadFields()
        {

            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QuantityRq", DbType.Single));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Subject", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NguyenNhan", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GhiChu", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "As_Asset_Type_Id", DbType.Int64));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "As_Asset_Rq_Id", DbType.Int64));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "As_Asset_Rq_Detail_Id", DbType.Int64));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "As_Asset_Id", DbType.Int64));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_Department_Id", DbType.Int64));
        }
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // Each lookup table is loaded only if the DataSet does not already hold one by
                // that name, so repeated calls do not reload it.
                if (this.DataSet.Tables.IndexOf("As_Asset_Type") < 0)
                {
                    // Customer 4 gets plain column names; other customers get bracketed names for
                    // the same asset type columns.
                    if ((int)this.GARRERIAMain.Customer == 4)
                    {
                        var xxyy = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Asset_Type", "Name", "Description, ImgMd5, Unit");
                    }
                    else
                    {
                        var xxyy = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Asset_Type", "[Name]", "[Description], [ImgMd5], Unit");
                    }
                }
                if (this.DataSet.Tables.IndexOf("As_Asset_Rq") < 0)
                {
                    var xxyy = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Asset_Rq", "Subject", "Status, Remark");
                }

                // The department table is loaded only for customer 4.
                if (this.DataSet.Tables.IndexOf("HR_Department") < 0)
                {
                    if ((int)this.GARRERIAMain.Customer == 4)
                    {
                        // Only the department of the current user's employee record is loaded;
                        // single quotes in the employee id are doubled so the value stays inside
                        // the SQL string literal.
                        var xxyy = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_Department", "DepartmentName,Users", $"HR_Department_Id in " +
                       $"(select HR_Department_Id from HR_Employee where HR_Employee_Id = '{$"{this.GARRERIAMain.UserInfo.EmployeeId}".Replace("'", "''")}')");
                    }
                }
            }
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // A new line starts with As_Asset_Rq_Id set to null rather than left at the
            // base default.
            dr["As_Asset_Rq_Id"] = DBNull.Value;
            
            return dr;
        }


        /// <summary>
        /// The key goes through Convert.ToInt64 and back to invariant text, so only a number
        /// reaches the SQL: "42" becomes 42 and then "42", while non-numeric text throws before any
        /// query runs.
        /// </summary>
        public void LoadByPrKey(object prkeyreferenc)
        {
            // Existing rows are cleared first, so after the load the table holds only rows
            // matching the key.
            if (this.DataTable != null)
                this.DataTable.Clear();

            var strCM = StringHelper.GetString(ViewSQLStatements.DOC_VIEW_NODANHMUC);
            strCM[ArgenConst.SELECTFIELD] = "*";
            strCM[ArgenConst.TABLENAME] = this.TableNameOrig;
            strCM[ArgenConst.CONDITTION_VIEW] = "As_Asset_Rq_Detail_Id";
            strCM[ArgenConst.VALUE_VIEW] = Convert.ToInt64(prkeyreferenc, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            strCM[ArgenConst.ORDER_VIEW] = string.Empty;

            string sql = StringHelper.BuildSql(strCM);

            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            // The DataTable reference is taken again from the DataSet, because there was no table
            // to clear when DataTable was null before the load.
            DataTable = DataSet.Tables[this.TableName];
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSET_RQ_DETAIL;
        }
    }
}
