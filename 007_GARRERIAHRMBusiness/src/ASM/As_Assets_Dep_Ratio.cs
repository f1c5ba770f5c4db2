/*
 * Holds one asset's depreciation-ratio rows and the lookup tables they refer to, all inside the
 * shared DataSet that ObjectBase provides. The constructor fills things in a fixed order: the
 * ratio rows first (unless isEmpty is true), then the asset, group, class and type lookup tables,
 * then the field descriptions. LoadData builds its SQL from the public filter fields, so callers
 * set those fields and then call LoadData again to get a filtered result. SetRole ties the class
 * to the depreciation-ratio CRUD permission.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using System.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Danh mục tính khấu hao của một tài sản
    /// </summary>
    public class As_Assets_Dep_Ratio : ObjectBase
    {
        #region Variables

        /// <summary>
        /// Start_Date and End_Date are read only when both Assets_No and Condittion are non-empty.
        /// They are then formatted by Functions.ParseDate and written straight into the query text,
        /// not passed as parameters.
        /// </summary>
        public DateTime Start_Date;
        public DateTime End_Date;
        /// <summary>
        /// An empty string means no filter. These three fields narrow the query only when Assets_No
        /// is also non-empty, because LoadData ignores them otherwise.
        /// </summary>
        public string Group_Assets = string.Empty;
        public string Class_Assets = string.Empty;
        public string Type_Assets = string.Empty;
        /// <summary>
        /// Assets_No chooses the branch in LoadData. When it is empty, LoadData runs the plain
        /// "all" query and skips every other filter.
        /// </summary>
        public string Assets_No = string.Empty;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// During the constructor body, the filter fields still hold their initializer values
        /// (empty strings), so LoadData takes its unfiltered branch. LoadOtherDm runs even when
        /// isEmpty is true, and it is skipped only when nodanhmuc makes NoDanhmuc true.
        /// </summary>
        public As_Assets_Dep_Ratio(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc) : base(garreriaMain, Constants.C_As_Assets_Dep_Ratio, nodanhmuc)
        {
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadOtherDm();
            this.LoadFields();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Each call builds a new FieldCollection and throws away the previous list. Fields are
        /// added in this order: code, name, the asset columns, the ratio, status, survey rate code
        /// and description.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, BaseFields.Code, DbType.String, 20 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, BaseFields.Name, DbType.String, 50 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Categories.AS_ASSETS_FIELD, DbType.String, 15 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Categories.AS_ASSETS_TYPE_FIELD, DbType.String, 25 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Categories.AS_ASSETS_GROUP_FIELD, DbType.String, 9 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Categories.AS_ASSETS_CLASS_FIELD, DbType.String, 25 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.K_D005, DbType.String, 25 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.K_D006, DbType.String, 25 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.K_D007, DbType.String, 25 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Categories.AS_ASSETS_NO, DbType.String, 25 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Categories.AS_ASSETS_DEP_RATIO, DbType.Decimal, 6 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, BaseFields.Status, DbType.Int32, 9 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SurveyRateCode", DbType.String, 25 == Constants.C_Activized));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, BaseFields.Description, DbType.String, 255 == Constants.C_Activized));
        }

        /// <summary>
        /// Load related categories
        /// </summary>
        public override void LoadOtherDm()
        {
            // Setting NoDanhmuc to true skips all four lookup loads, so the DataSet then holds no
            // asset, group, class or type tables unless they were added some other way.
            if (this.NoDanhmuc == false)
            {
                // Each table is loaded only if the DataSet does not already have a table of that
                // name. This means repeated calls, or a DataSet that already holds these
                // categories, do not load the same table twice.
                if (this.DataSet.Tables.IndexOf(Constants.Categories.AS_ASSETS) < 0)
                {
                    DataTable dtAs_Assets = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.Categories.AS_ASSETS, Constants.C_Rp_Function, Constants.C_Rp_Controller);
                }

                if (this.DataSet.Tables.IndexOf(Constants.Categories.AS_ASSETS_GROUP) < 0)
                {
                    DataTable dtAs_Assets_Group = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.Categories.AS_ASSETS_GROUP, Constants.C_Rp_Function, Constants.C_Rp_Controller);
                }

                if (this.DataSet.Tables.IndexOf(Constants.Categories.AS_ASSETS_CLASS) < 0)
                {
                    DataTable dtAsClass = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.Categories.AS_ASSETS_CLASS, Constants.C_Rp_Function, Constants.C_Rp_Controller);
                }
                if (this.DataSet.Tables.IndexOf(Constants.Categories.AS_ASSETS_TYPE) < 0)
                {
                    DataTable dtAs_Assets_Type = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.Categories.AS_ASSETS_TYPE, Constants.C_Rp_Function, Constants.C_Rp_Controller);
                }
            }
        }

        /// <summary>
        /// Load Data
        /// </summary>
        public override void LoadData()
        {
            string strSql = Constants.Queries.As_SIAssets_Item_LoadAll;

            System.Data.Common.DbCommand dbCommand;
            // Example: with Assets_No = "A1", Group_Assets = "G" and the rest empty, the SQL is
            // the "all" query followed by the asset-number clause and the group clause, each
            // ending in a parameter name from BuildParameterName.
            if (this.Assets_No != string.Empty)
            {
                strSql = Constants.Queries.As_Assets_Dep_Ratio_All;
                // The date range is added only when Condittion is non-empty. It joins five pieces:
                // the base query, the from-date text, the formatted start date, the to-date text
                // and the formatted end date.
                if (this.Condittion != string.Empty)
                {
                    string[] spParms = new string[5];
                    spParms[0] = strSql;
                    spParms[1] = Constants.Queries.As_Assets_Dep_Ratio_From_Date;
                    spParms[2] = Functions.ParseDate(this.Start_Date);
                    spParms[3] = Constants.Queries.As_Assets_Dep_Ratio_To_Date;
                    spParms[4] = Functions.ParseDate(this.End_Date);
                    strSql = string.Concat(spParms);
                }
                if (this.Assets_No != string.Empty)
                {
                    // Each clause ends in a parameter name built by
                    // GARRERIAMain.BuildParameterName. The AddInParameter calls below supply those
                    // parameters using the same field constants as names.
                    strSql += Constants.Queries.As_Assets_Dep_Ratio_And_Assets_No + this.GARRERIAMain.BuildParameterName(Constants.Categories.AS_ASSETS_FIELD);
                }
                if (this.Group_Assets != string.Empty)
                {
                    strSql += Constants.Queries.As_Assets_Dep_Ratio_And_Group + this.GARRERIAMain.BuildParameterName(Constants.Categories.AS_ASSETS_GROUP_FIELD);
                }
                if (this.Class_Assets != string.Empty)
                {
                    strSql += Constants.Queries.As_Assets_Dep_Ratio_And_Class + this.GARRERIAMain.BuildParameterName(Constants.Categories.AS_ASSETS_CLASS_FIELD);
                }
                if (this.Type_Assets != string.Empty)
                {
                    strSql += Constants.Queries.As_Assets_Dep_Ratio_And_Type + this.GARRERIAMain.BuildParameterName(Constants.Categories.AS_ASSETS_TYPE_FIELD);
                }

                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // All four parameters are added every time, even those whose clause was not
                // appended. Unused filters therefore go in as empty strings.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, Constants.Categories.AS_ASSETS_GROUP_FIELD, DbType.String, this.Group_Assets);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, Constants.Categories.AS_ASSETS_CLASS_FIELD, DbType.String, this.Class_Assets);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, Constants.Categories.AS_ASSETS_TYPE_FIELD, DbType.String, this.Type_Assets);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, Constants.Categories.AS_ASSETS_FIELD, DbType.String, this.Assets_No);
            }
            else
            {
                // Without an asset number, the plain "all" query runs with no parameters and no
                // date range.
                strSql = Constants.Queries.As_Assets_Dep_Ratio_All;
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            }
            // The result rows go into the DataSet table named after this object's TableName.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
        }

        public override void SetRole()
        {
            // Links this object to the CRUD permission for asset depreciation ratios.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_DEP_RATIO;
        }

        #endregion Methods
    }
}
