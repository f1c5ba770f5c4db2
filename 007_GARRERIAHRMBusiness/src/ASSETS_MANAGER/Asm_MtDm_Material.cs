/*
 * Maps rows of a material and asset table onto the ObjectBase data-object model. It registers a
 * fixed column list with the field manager and loads rows into the shared DataSet. The
 * constructors choose the table name and whether rows are loaded at once, then call LoadFields and
 * LoadData in an order that differs by overload. LoadOtherDm adds lookup tables to the same
 * DataSet, once per table, unless NoDanhmuc switches lookups off. LoadDataByAssetsID replaces the
 * current rows with those whose ASSETS_NO appears in a comma-separated list, and marks them as the
 * unchanged baseline.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    /// <summary>
    /// Instances keep their state in the inherited DataSet, DataTable and FieldCollection, and each
    /// load method below rewrites one of these.
    /// </summary>
    public class Asm_MtDm_Material : ObjectBase
    {

        /// <summary>
        /// This overload always loads: field metadata is built first, then LoadData runs. IsCheckId
        /// is set to false because Convert.ToInt32(0) != 0 evaluates to false.
        /// </summary>
        public Asm_MtDm_Material(GARRERIAMain ftsmain) : base(ftsmain, "UVW")
        {
            this.IsCheckId = Convert.ToInt32(0) != 0;
            this.LoadFields();

            this.LoadData();
        }

        /// <summary>
        /// Passing isEmpty as true skips LoadData, so the object starts with no rows. When LoadData
        /// does run here, it runs before LoadFields, the reverse of the first constructor's order.
        /// </summary>
        public Asm_MtDm_Material(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "UVW")
        {
            this.IsCheckId = Convert.ToInt32(0) != 0;
            if (!isEmpty)
                this.LoadData();

            this.LoadFields();
        }

        /// <summary>
        /// Unlike the other two overloads, this one passes "Asm_MtDm_Material" as the table name
        /// and forwards NoDanhmuc to the base. LoadOtherDm later reads NoDanhmuc to decide whether
        /// lookup tables are loaded.
        /// </summary>
        public Asm_MtDm_Material(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Asm_MtDm_Material", NoDanhmuc)
        {
            this.IsCheckId = Convert.ToInt32(0) != 0;
            if (!isEmpty)
                this.LoadData();

            this.LoadFields();
        }
        public string Assets_no;
        public string Assets_Type;
        public override void LoadFields()
        {
            // A new list is created on every call, so calling LoadFields again replaces the
            // registered columns instead of appending duplicates after the old ones.
            this.FieldCollection = new List<FieldInfo>();

            // Every column is registered with the same false flag, and only the DbType varies:
            // USING_TIME is Int32, SALARY is Double, the id and month columns are Int16, and the
            // created and modified dates are registered as strings.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_MATERIAL"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CODENO"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LOCATION_ID"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_ID"
                , DbType.Int16, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID"
                , DbType.Int16, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USING_TIME"
                , DbType.Int32, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USING_UNIT"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LOCATION"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BARCODE"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERIAL_NUMBER"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_TYPE"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_TYPE_ID"
                , DbType.Int16, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_CODE_DETAIL"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BARCODE_ASSETS"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OWNER"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OWNER_NOTE"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OWNER_PHONE"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONDITION"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSESSMENT"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EVALUATION"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MATERIAL_THUA_ID"
                , DbType.Int16, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USING_MONTH"
                , DbType.Int16, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENT"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OFFICE"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_STATUS"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MAINTENANCE_TIME"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_NO"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MATERIAL_ID"
                , DbType.Int16, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY"
                , DbType.Double, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OWNER_ID"
                , DbType.Int16, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CODENO_MANUAL"
                , DbType.Int16, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHUYEN_KHOA"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARK"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MA_TAI_SAN"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INPUT_YEAR"
                , DbType.Int16, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_DATE"
                , DbType.String, Convert.ToInt32(0) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_BY"
                , DbType.String, Convert.ToInt32(0) != 0));
        }
        public override void LoadOtherDm() //Load Danh Muc Khac
        {

            // When NoDanhmuc is true, nothing is loaded and the DataSet keeps only the tables
            // already in it.
            if (!this.NoDanhmuc)
            {
                // Each lookup is checked by name before loading. A table already present in the
                // shared DataSet, from an earlier call or from another object sharing it, is not
                // loaded a second time.
                if (this.DataSet.Tables.IndexOf("DM_TOOLS") < 0)
                {
                    DataTable _tblDM_TOOLS = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_TOOLS", "ID", "CODENO");
                }

                if (this.DataSet.Tables.IndexOf("DM_V_EMPLOYEE") < 0)
                {
                    DataTable _tblDM_V_EMPLOYEE = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_V_EMPLOYEE", "ID", "CODENO");
                }

                if (this.DataSet.Tables.IndexOf("DM_DEPARTMENT") < 0)
                {
                    // For this table and DM_OFFICE_IN_DEPARTMENT, the two column arguments are
                    // passed as "CODENO", "ID", the opposite order from the other three lookups.
                    DataTable _tblDM_DEPARTMENT = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_DEPARTMENT", "CODENO", "ID");
                }

                if (this.DataSet.Tables.IndexOf("DM_OFFICE_IN_DEPARTMENT") < 0)
                {
                    DataTable _tblDM_OFFICE_IN_DEPARTMENT = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_OFFICE_IN_DEPARTMENT", "CODENO", "ID");
                }

                if (this.DataSet.Tables.IndexOf("ASM_PHANBO_MATERIAL") < 0)
                {
                    DataTable _tblASM_PHANBO_MATERIAL = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASM_PHANBO_MATERIAL", "ID", "CODENO");
                }
            }
        }

        /// <summary>
        /// Fills this object's table with the rows whose ASSETS_NO is one of the entries in
        /// assetsCodesCsv. The query uses Oracle-style || concatenation and a :name parameter, so
        /// it depends on a database that accepts that syntax.
        /// </summary>
        public void LoadDataByAssetsID(string assetsCodesCsv)
        {
            // Both the list and each ASSETS_NO are wrapped in commas so that only whole entries
            // match. With "A1,B2" the left side becomes ",A1,B2,", which contains ",B2," for
            // ASSETS_NO B2 but not ",B," for ASSETS_NO B. Spaces count as well: "A1, B2" gives
            // ",A1, B2,", which does not contain ",B2,", so B2 is not found.
            string strQuery = "select * from ASM_MTDM_MATERIAL where ',' || :assetsCodesCsv || ',' like '%,' || ASSETS_NO || ',%' ";
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            // A null list is sent as an empty string, so the bound parameter value is never null.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "assetsCodesCsv", DbType.String, assetsCodesCsv ?? "");
            // Both the current DataTable and the same-named table in the DataSet are cleared, so
            // rows from an earlier load do not stay next to the new result.
            if (this.DataTable != null)
                this.DataTable.Clear();
            if (this.DataSet.Tables.Contains(this.TableName))
                this.DataSet.Tables[this.TableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // The reference is re-read from the DataSet after loading, because the table may not
            // have existed before this call. AcceptChanges then marks every loaded row Unchanged,
            // so later edits are tracked against this result.
            this.DataTable = this.DataSet.Tables[this.TableName];
            //Ghi nhan du lieu goc
            this.DataTable.AcceptChanges();
        }
    }
}
