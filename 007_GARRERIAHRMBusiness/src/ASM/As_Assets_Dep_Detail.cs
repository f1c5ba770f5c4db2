/*
 * Business object for asset depreciation detail rows, built on ObjectBase and bound to the
 * depreciation detail table. The constructor fills data unless told to stay empty, then always
 * registers the table's field metadata. LoadDataByCondition is used on its own: callers set
 * AsssetNo, Day_Start and Day_End first, then it reloads the table with matching rows and keys
 * them. SetRole ties the object to its CRUD function constant.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

#endregion

// ReSharper disable once CheckNamespace
namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Assets_Dep_Detail : ObjectBase
    {

        #region Constructors

        /// <summary>
        /// When isEmpty is true no rows are read, but LoadFields still runs, so the field list is
        /// ready either way.
        /// </summary>
        public As_Assets_Dep_Detail(GARRERIAMain garreriaMain, bool isEmpty)
            : base(garreriaMain,ASM.BussinessConstant.AS_ASSETS_DEP_DETAIL_TABLE)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Registers each column with its DbType through the field manager, replacing any earlier
        /// list rather than appending to it.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ASM.BussinessConstant.AS_ASSETS_NO_FIELD, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ASM.BussinessConstant.DEP_AMOUNT_FIELD, DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ASM.BussinessConstant.YEAR_FIELD, DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ASM.BussinessConstant.MONTH_FIELD, DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ASM.BussinessConstant.DAY_STAR_FIELD, DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ASM.BussinessConstant.DAY_END_FIELD, DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ASM.BussinessConstant.DEP_TYPE_FIELD, DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ASM.BussinessConstant.UNIT_SHOW_ID_FIELD, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ASM.BussinessConstant.STATUS_FIELD, DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ASM.BussinessConstant.USED_FIELD, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ASM.BussinessConstant.DEPAREASURE_DAY_FIELD, DbType.DateTime));
        }

        #endregion

        #region Extend Methods

        #endregion

        #region Properties

        /// <summary>
        /// Both range bounds default to today's midnight, so an unset range matches only rows whose
        /// start is exactly today at 00:00.
        /// </summary>
        public DateTime Day_Start { get; set; } = DateTime.Today;

        public DateTime Day_End { get; set; } = DateTime.Today;

        public string AsssetNo { get; set; } = string.Empty;

        /// <summary>
        /// FR_KEY only wraps this public field, so writing either one changes the same value.
        /// </summary>
        public Guid mFR_KEY = Guid.Empty;
     
        public  Guid FR_KEY
        {
            get { return mFR_KEY; }
            set { mFR_KEY = value; }
        }
        #endregion
        #region Extend private Methods
        /// <summary>
        /// Selects rows whose start date lies between Day_Start and Day_End inclusive and whose
        /// asset number equals AsssetNo; only the start column is range-checked. For example, 2 to
        /// 31 of a month keeps a row starting on the 15th whatever its end date.
        /// </summary>
        public void LoadDataByCondition()
        {
            DbCommand aCmd;
            string sql = string.Empty;
            string[] args = new string[6];
            // Table and column names are joined into the text, but the three values are passed as
            // named parameters.
            args[0] = @"SELECT * FROM " + ASM.BussinessConstant.AS_ASSETS_DEP_DETAIL_TABLE + @" where " + ASM.BussinessConstant.DAY_STAR_FIELD + @" between ";
            args[1] = GARRERIAMain.BuildParameterName(ASM.BussinessConstant.DAY_STAR_FIELD);
            args[2] = @" and ";
            args[3] = GARRERIAMain.BuildParameterName(ASM.BussinessConstant.DAY_END_FIELD);
            args[4] = @" and " + ASM.BussinessConstant.AS_ASSETS_NO_FIELD + @" = ";
            args[5] = GARRERIAMain.BuildParameterName(ASM.BussinessConstant.AS_ASSETS_NO_FIELD);
            sql = string.Concat(args);
            aCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(aCmd, ASM.BussinessConstant.AS_ASSETS_NO_FIELD, DbType.String, AsssetNo);
            GARRERIAMain.DbMain.AddInParameter(aCmd, ASM.BussinessConstant.DAY_STAR_FIELD, DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(aCmd, ASM.BussinessConstant.DAY_END_FIELD, DbType.DateTime, Day_End);
            // Clearing first keeps rows from an earlier call from staying next to the new result.
            if (DataSet.Tables[ASM.BussinessConstant.AS_ASSETS_DEP_DETAIL_TABLE] != null)
            {
                DataSet.Tables[ASM.BussinessConstant.AS_ASSETS_DEP_DETAIL_TABLE].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(aCmd, DataSet, ASM.BussinessConstant.AS_ASSETS_DEP_DETAIL_TABLE);
            DataTable data = DataSet.Tables[ASM.BussinessConstant.AS_ASSETS_DEP_DETAIL_TABLE];
            // The key is asset number plus start and end dates; if the loaded rows repeat that
            // triple, assigning PrimaryKey throws.
            DataColumn[] p_Columns = new DataColumn[3];
            p_Columns[0] = DataSet.Tables[ASM.BussinessConstant.AS_ASSETS_DEP_DETAIL_TABLE].Columns[ASM.BussinessConstant.AS_ASSETS_NO_FIELD];
            p_Columns[1] = DataSet.Tables[ASM.BussinessConstant.AS_ASSETS_DEP_DETAIL_TABLE].Columns[ASM.BussinessConstant.DAY_STAR_FIELD];
            p_Columns[2] = DataSet.Tables[ASM.BussinessConstant.AS_ASSETS_DEP_DETAIL_TABLE].Columns[ASM.BussinessConstant.DAY_END_FIELD];
            data.PrimaryKey = p_Columns;
        }

        /// <summary>
        /// Assigns the CRUD function constant for this table to mMIRORIAFunction.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_DEP_DETAIL;
        }

        #endregion
    }
}
