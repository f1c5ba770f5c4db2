/*
 * Business object for shift time-slot configuration rows, each pairing a shift code with one of
 * six slot codes plus start and end times and ranges held as strings. Both constructors end by
 * calling LoadFields to declare column metadata; the first one loads data only when not asked to
 * stay empty. LoadData reads a view, while LoadEmptyData reads the base table and then pulls in
 * the localized shift lookup table through LoadOtherDm. CheckBusinessRules throws on the first
 * non-deleted row that lacks a shift or slot code.
 */
using System;

using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping {
    public class Hr_Shift_Slot_Config : ObjectBase {
        #region Constant
        /// <summary>
        /// Each constant is both the stored slot value and the resource key for its display text in
        /// GetSlotCode.
        /// </summary>
        public const string SLOT_CODE_IN1 = "IN1";
        public const string SLOT_CODE_IN2 = "IN2";
        public const string SLOT_CODE_IN3 = "IN3";
        public const string SLOT_CODE_OUT1 = "OUT1";
        public const string SLOT_CODE_OUT2 = "OUT2";
        public const string SLOT_CODE_OUT3 = "OUT3";
        #endregion

        /// <summary>
        /// When isempty is true, LoadData is skipped and the table stays unloaded, but LoadFields
        /// still runs.
        /// </summary>
        public Hr_Shift_Slot_Config(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, VDef.GARRERIA_HR_SHIFT_SLOT_CONFIG) {
            if (!isempty) {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// The base receives true only when tran_id is non-blank after trimming; a null tran_id
        /// throws here before the base runs.
        /// </summary>
        public Hr_Shift_Slot_Config(GARRERIAMain ftsmain, DataSet dataset, string tran_id) : base(ftsmain, dataset, VDef.GARRERIA_HR_SHIFT_SLOT_CONFIG, tran_id.Trim() != "") {
            this.LoadFields();
        }

        public static System.Collections.Generic.List<ItemCombobox> GetSlotCode(GARRERIAMain ftsmain) {
            // Items come in a fixed order, IN1 to IN3 then OUT1 to OUT3, with text looked up under
            // the "Cbo_Slot_Code" group.
            return new System.Collections.Generic.List<ItemCombobox>(new[] {
                                                                                new ItemCombobox(SLOT_CODE_IN1, ftsmain.ResourceManager.GetLocalizedText("Cbo_Slot_Code", SLOT_CODE_IN1)), new ItemCombobox(SLOT_CODE_IN2, ftsmain.ResourceManager.GetLocalizedText("Cbo_Slot_Code", SLOT_CODE_IN2)), new ItemCombobox(SLOT_CODE_IN3, ftsmain.ResourceManager.GetLocalizedText("Cbo_Slot_Code", SLOT_CODE_IN3)), new ItemCombobox(SLOT_CODE_OUT1, ftsmain.ResourceManager.GetLocalizedText("Cbo_Slot_Code", SLOT_CODE_OUT1)), new ItemCombobox(SLOT_CODE_OUT2, ftsmain.ResourceManager.GetLocalizedText("Cbo_Slot_Code", SLOT_CODE_OUT2)), new ItemCombobox(SLOT_CODE_OUT3, ftsmain.ResourceManager.GetLocalizedText("Cbo_Slot_Code", SLOT_CODE_OUT3))
                                                                             });
        }

        #region Override method
        /// <summary>
        /// Phuong thuc khai bao cho biet mot doi tuong ve cac field cua doi tuong do
        /// </summary>
        public override void LoadFields() {
            // A new list replaces any earlier one, so repeated calls do not add duplicate fields.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            // Only SHIFT_CODE and SLOT_CODE are passed true, the same two columns
            // CheckBusinessRules requires.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SLOT_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_CODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_NAME", DbType.String, false));
            // All six time and range columns are declared as strings, not as time types.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_TIME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_RANGE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_RANGE_EARLY", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_TIME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_RANGE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_RANGE_END", DbType.String, false));
        }

        /// <summary>
        /// Phuong thuc khai bao quyen
        /// </summary>
        public override void SetRole() {
            // The function right is set only under the new security check. Otherwise
            // mMIRORIAFunction keeps whatever value it already had.
            if (this.GARRERIAMain.IsCheckSecurityNew) {
                // Without the new security check this line is skipped and the function right is
                // left unchanged.
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_SHIFT_SLOT_CONFIG;
            }
        }

        /// <summary>
        /// Purpose    : LoadEmptyData
        /// </summary>
        public override void LoadEmptyData() {
            //Xoa het cac dong trong DataTable
            if (this.DataTable != null) {
                this.DataTable.Clear();
            }

            // Reads the base table GARRERIA_HR_SHIFT_SLOT_CONFIG, not the view that LoadData uses.
            const string sqlString = @"SELECT * FROM GARRERIA_HR_SHIFT_SLOT_CONFIG WHERE SHIFT_CODE = ''";

            // The table is cleared before reloading, so reloaded rows replace the old ones rather
            // than adding to them.
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            //Gan du lieu cho DataTable
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Only this path loads the lookup table; LoadData does not call LoadOtherDm.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Purpose    : LoadData
        /// </summary>
        public override void LoadData() {
            //Xoa het cac dong trong DataTable
            if (this.DataTable != null) {
                this.DataTable.Clear();
            }

            // This reads the view with no filter, so every configured slot for every shift is
            // loaded.
            string sqlString = @"SELECT * FROM VGM_HR_SHIFT_SLOT_CONFIG";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            //Gan du lieu cho DataTable
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Purpose: Load du lieu cho cac bang DM
        /// </summary>
        public override void LoadOtherDm() {
            //Neu trong this.DataSet chua co bang DM --> Load no
            if (this.DataSet.Tables.IndexOf("GARRERIA_HR_SHIFT_CONFIG") >= 0) {
                // If the lookup table is already in the DataSet, no reload happens; RefreshDm
                // forces one.
                return;
            }

            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "GARRERIA_HR_SHIFT_CONFIG", "HR_SHIFT_CONFIG", "SHIFT_CODE");
        }

        /// <summary>
        /// Purpose    : RefreshDM
        /// </summary>
        public override void RefreshDm() {
            // Unlike LoadOtherDm, this reloads the lookup table even if it is already in the
            // DataSet.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "GARRERIA_HR_SHIFT_CONFIG", "HR_SHIFT_CONFIG", "SHIFT_CODE");
        }

        /// <summary>
        /// Tao dong moi
        /// </summary>
        public override DataRow AddNew() {
            DataRow drOne = base.AddNew();
            // Ending the edit here commits the new row, so a caller receives a row that is not
            // left in edit mode.
            drOne.EndEdit();
            return drOne;
        }

        /// <summary>
        /// CheckBusinessRules
        /// </summary>
        public override void CheckBusinessRules() {
            base.CheckBusinessRules();

            // The counter advances only for non-deleted rows, so the reported index is a position
            // among live rows: for rows live, deleted, live-with-blank-code, the error reports
            // index 1.
            int i = 0;

            foreach (DataRow dataRow in this.DataTable.Rows) {
                if (dataRow.RowState == DataRowState.Deleted) {
                    continue;
                }

                // ToString on a DBNull value gives an empty string, so null and whitespace-only
                // codes are both rejected.
                if (Lib.IsEmptyData(dataRow["SHIFT_CODE"].ToString().Trim(), string.Empty)) {
                    throw new GARRERIAException(null, "ERR_BU_001", this.TableName, "SHIFT_CODE", i);
                }

                // SHIFT_CODE is checked first, so a row missing both codes reports SHIFT_CODE.
                if (Lib.IsEmptyData(dataRow["SLOT_CODE"].ToString().Trim(), string.Empty)) {
                    throw new GARRERIAException(null, "ERR_BU_001", this.TableName, "SLOT_CODE", i);
                }

                // The counter advances only after a row passes both checks, so the thrown index is
                // that of the failing row.
                i++;
            }
        }
        #endregion
    }
}
