/*
 * Describes rows of the mapping value table, where each row pairs a column id, a category map
 * table and a category option with a value, an OP text and a description. The constructors load
 * fields and, unless isEmpty is true, data through loaders inherited from ObjectBase. LoadOtherDm
 * fills the shared DataSet with five lookup tables, each added only when no table of that name
 * exists yet. One of those tables is built by Dg_Dm_Purpose, and TableManager supplies the others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Mapping_Valve : ObjectBase
    {
        #region Contructor-Destructor

        /// <summary>
        /// Khởi tạo đối tượng
        /// </summary>
        public Dg_Mapping_Valve(GARRERIAMain ftsmain)
            : base(ftsmain, CTableName.TABLE__DG_MAPPING_VALUE)
        {
            // This overload loads fields before data, while the other two load data first.
            this.LoadFields();
            this.LoadData();
        }
        public Dg_Mapping_Valve(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, CTableName.TABLE__DG_MAPPING_VALUE)
        {
            // isEmpty true skips LoadData, but the fields are still loaded.
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        /// <summary>
        /// The flags come in the order nodanhmuc, then isEmpty, which is the reverse of the
        /// three-argument constructor in Dg_Import_Scheme_Detail, so callers must pass them in this
        /// order.
        /// </summary>
        public Dg_Mapping_Valve(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty)
            : base(ftsmain, CTableName.TABLE__DG_MAPPING_VALUE, nodanhmuc)
        {
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        #endregion

        #region Public functions

        public override void LoadFields()
        {
            // A fresh list on each call, so repeated calls do not stack entries; it holds seven
            // fields, starting with the id field.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CIDField.IDFIELD, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CColumnName.COLUMN_ID, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CColumnName.ID_CATEGORY_MAP_TABLE, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CColumnName.ID_CATEGORY_OPTION, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CFieldName.DESCRIPTION, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CColumnName.VALVE, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CColumnName.OP, DbType.String, true));
        }

        public override void LoadOtherDm()
        {
            // Nothing is loaded when NoDanhmuc is set; otherwise each lookup is fetched only if
            // the DataSet lacks a table of that name, so repeated calls keep a single copy.
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(CTableName.TABLE__TABLE_STATUS) < 0)
                {
                    DataTable newTableStatusTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet
                                                                                            , CTableName.TABLE__TABLE_STATUS
                                                                                            , CColumnName.TABLE_ID
                                                                                            , CColumnCaption.OTHER_DM_EMPTY_ROW);

                }
                if (this.DataSet.Tables.IndexOf(CTableName.TABLE__CATEGORY_MAP_TABLE) < 0)
                {
                    DataTable newTableStatusTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet
                                                                                            , CTableName.TABLE__CATEGORY_MAP_TABLE
                                                                                            , CColumnName.TABLE_NAME
                                                                                            , CColumnCaption.OTHER_DM_EMPTY_ROW);

                }
                if (this.DataSet.Tables.IndexOf(CTableName.TABLE__OP_DEPARTMENT) < 0)
                {
                    // This table is built by Dg_Dm_Purpose.Dg_Purpose with an empty string
                    // argument and added to the DataSet explicitly. The IndexOf check above looks
                    // for TABLE__OP_DEPARTMENT, so the table is skipped on later calls only when
                    // it carries that name. DataSet.Tables.Add throws if the DataSet already holds
                    // a table with the same name.
                    DataTable newTempSyncDepartmentOpTable = Dg_Dm_Purpose.Dg_Purpose(this.GARRERIAMain, string.Empty);
                    this.DataSet.Tables.Add(newTempSyncDepartmentOpTable);
                }

                if (this.DataSet.Tables.IndexOf(CTableName.TABLE__EDIT_COLUMN) < 0)
                {
                    // This lookup uses the OTHER_DM_EMPTY_DATATABLE_IS_NULL caption, while the
                    // other TableManager lookups here use OTHER_DM_EMPTY_ROW.
                    DataTable EditColumnTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet
                                                                                            , CTableName.TABLE__EDIT_COLUMN
                                                                                            , CColumnName.COLUMN_ID
                                                                                            , CColumnCaption.OTHER_DM_EMPTY_DATATABLE_IS_NULL);

                }
                if (this.DataSet.Tables.IndexOf(CTableName.TABLE__CATEGORY_OPTION) < 0)
                {
                    DataTable newCategoryOptionTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet
                                                                                            , CTableName.TABLE__CATEGORY_OPTION
                                                                                            , CColumnName.ID_CATEGORY_OPTION
                                                                                            , CColumnCaption.OTHER_DM_EMPTY_ROW);

                }
            }
        }
        #endregion
    }

}
