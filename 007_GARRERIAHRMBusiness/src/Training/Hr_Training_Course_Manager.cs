/*
 * Manages one training course record, made of a header object and a detail object that share the
 * manager's DataSet, along with the lookup tables the form shows. The constructors load the
 * lookups, build both objects and add them to ObjectList with the header first. Loading and rule
 * checks then walk that list, while empty-row removal goes only to the detail object. Formulas
 * stored in V_FORM_INPUT are applied to detail rows through a temporary expression column, and
 * they cascade recursively to the fields they write. Cost_Detail_Change recomputes the unit values
 * of each detail row and rolls the detail quantities and amounts up into the header's first row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Training
{
    public class Hr_Training_Course_Manager : GARRERIA.Base.Classes.ManagerBase
    {
        /// <summary>
        /// Header object. Cost_Detail_Change writes its zeroed and summed totals into Rows[0] of
        /// this object's table.
        /// </summary>
        public Hr_Training_Course hr_training_course;
        /// <summary>
        /// Detail object whose rows carry per-item quantities, amounts and tuition. It is loaded by
        /// foreign key from the header's key.
        /// </summary>
        public Hr_Training_Course_Detail hr_training_course_detail;

        public Hr_Training_Course_Manager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            // The organization filter is on only when the global setting equals CONFIG_VALUE_EY,
            // and any other value leaves it off. It is set before the lookup tables load.
            IsOrganizationFilter = GARRERIA.Base.Systems.GARRERIAMainBase.GetConfigValue(GARRERIA.Base.Systems.ConstantValues.ConstantValue.CONFIG_NAME_ENABLE_PHONGBAN_LOC_DANHMUC) == ConstantValues.ConstantValue.CONFIG_VALUE_EY;
            // Lookup tables go into the shared DataSet before the business objects are created.
            // LoadDm skips any table the DataSet already holds.
            LoadDm();

            // Both objects are built on the manager's DataSet. Only the header gets the
            // transaction id at construction, while both load their defaults for it.
            hr_training_course = new Hr_Training_Course(ftsmain, DataSet, TranId);
            hr_training_course.LoadDefaultValue(TranId);

            hr_training_course_detail = new Hr_Training_Course_Detail(ftsmain, DataSet);
            hr_training_course_detail.LoadDefaultValue(TranId);

            // Order matters: LoadRecordWithPrkey loads ObjectList[0] by its own key and every
            // later entry by that same key used as a foreign key.
            ObjectList.Add(hr_training_course);
            ObjectList.Add(hr_training_course_detail);

            // Maps the base class's generic transaction date, number and id onto the course's
            // start date, name and id columns.
            TranDateField = hr_training_course.START_DATE;
            TranNoField = hr_training_course.TRAINING_COURSE_NAME;
            TranIdField = hr_training_course.TRAINING_COURSE_ID;
            RegisterDefaultValues();
        }

        /// <summary>
        /// Builds the manager the same way as the other constructor, except that passing true for
        /// NoDanhMuc skips LoadDm. The lookup tables are then present only if the DataSet already
        /// held them.
        /// </summary>
        public Hr_Training_Course_Manager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_id, Boolean NoDanhMuc)
            : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = GARRERIA.Base.Systems.GARRERIAMainBase.GetConfigValue(GARRERIA.Base.Systems.ConstantValues.ConstantValue.CONFIG_NAME_ENABLE_PHONGBAN_LOC_DANHMUC) == ConstantValues.ConstantValue.CONFIG_VALUE_EY;

            if (!NoDanhMuc)
                LoadDm();

            hr_training_course = new Hr_Training_Course(ftsmain, DataSet, TranId);
            hr_training_course.LoadDefaultValue(TranId);

            hr_training_course_detail = new Hr_Training_Course_Detail(ftsmain, DataSet);
            hr_training_course_detail.LoadDefaultValue(TranId);

            ObjectList.Add(hr_training_course);
            ObjectList.Add(hr_training_course_detail);

            TranDateField = hr_training_course.START_DATE;
            TranNoField = hr_training_course.TRAINING_COURSE_NAME;
            TranIdField = hr_training_course.TRAINING_COURSE_ID;
            RegisterDefaultValues();
        }

        /// <summary>
        /// Registers two flags under the salary form code. Each flag is true only when the matching
        /// global config value equals CONFIG_VALUE_EY.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue(ConstantValues.ConstantValue.CONFIG_NAME_CROSSORG_ENABLE, ConstantValues.ConstantValue.FORM_CODE_HUMAN_SALARY, GARRERIA.Base.Systems.GARRERIAMainBase.GetConfigValue(GARRERIA.Base.Systems.ConstantValues.ConstantValue.CONFIG_NAME_CROSSORG_ENABLE) == ConstantValues.ConstantValue.CONFIG_VALUE_EY);
            InsertConfigValue(ConstantValues.ConstantValue.CONFIG_NAME_ISSALARYFORMULA, ConstantValues.ConstantValue.FORM_CODE_HUMAN_SALARY, GARRERIA.Base.Systems.GARRERIAMainBase.GetConfigValue(GARRERIA.Base.Systems.ConstantValues.ConstantValue.CONFIG_NAME_ISSALARYFORMULA) == ConstantValues.ConstantValue.CONFIG_VALUE_EY);
        }

        /// <summary>
        /// Adds each lookup table only when the DataSet has no table of that name, so a second call
        /// loads nothing again. EMPLOYEE is loaded by filter, Hr_Human is keyed on COST_KEY with
        /// both names shown, and the others load the listed id and name columns.
        /// </summary>
        public override void LoadDm()
        {
            if (this.DataSet.Tables.IndexOf("EMPLOYEE") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "EMPLOYEE", Base.Systems.TableManager.DisplayJoinMasterName);

            if (this.DataSet.Tables.IndexOf("USR_USERS") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "USR_USERS", "USER_ID, USER_NAME", Base.Systems.TableManager.DisplayJoinMasterName);

            if (this.DataSet.Tables.IndexOf("Hr_Training_Fee") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Training_Fee", "TRAINING_FEE_ID, TRAINING_FEE_NAME", Base.Systems.TableManager.DisplayJoinMasterName);

            if (this.DataSet.Tables.IndexOf("Hr_Training_Action") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Training_Action", "TRAINING_ACTION_ID, TRAINING_ACTION_NAME", Base.Systems.TableManager.DisplayJoinMasterName);

            if (this.DataSet.Tables.IndexOf("Hr_Training_Method") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Training_Method", "TRAINING_METHOD_ID, TRAINING_METHOD_NAME", Base.Systems.TableManager.DisplayJoinMasterName);

            if (this.DataSet.Tables.IndexOf("Hr_Training_Location") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Training_Location", "TRAINING_LOCATION_ID, TRAINING_LOCATION_NAME", Base.Systems.TableManager.DisplayJoinMasterName);

            if (this.DataSet.Tables.IndexOf("Hr_Human") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Human", Base.Systems.TableManager.DisplayBothName, "COST_KEY");

            if (this.DataSet.Tables.IndexOf("Hr_Employee_Cost_Detail_View") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Cost_Detail_View", "COST_KEY, COST_KEY_NAME", Base.Systems.TableManager.DisplayJoinMasterName);

            if (this.DataSet.Tables.IndexOf("Hr_Training_Course_View") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Training_Course_View", "TRAINING_COURSE_ID, TRAINING_COURSE_NAME", Base.Systems.TableManager.DisplayJoinMasterName);


        }


        /// <summary>
        /// Calls the same loaders as LoadDm but without the presence check. Hr_Training_Course_View
        /// is not among the tables reloaded here.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dmEMPLOYEE = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "EMPLOYEE", Base.Systems.TableManager.DisplayJoinMasterName);
            DataTable dmUSER = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "USR_USERS", "USER_ID, USER_NAME", Base.Systems.TableManager.DisplayJoinMasterName);
            DataTable dmHr_Training_Fee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Training_Fee", "TRAINING_FEE_ID, TRAINING_FEE_NAME", Base.Systems.TableManager.DisplayJoinMasterName);
            DataTable dmHr_Training_Action = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Training_Action", "TRAINING_ACTION_ID, TRAINING_ACTION_NAME", Base.Systems.TableManager.DisplayJoinMasterName);
            DataTable dmHr_Training_Method = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Training_Method", "TRAINING_METHOD_ID, TRAINING_METHOD_NAME", Base.Systems.TableManager.DisplayJoinMasterName);
            DataTable dmHr_Training_Location = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Training_Location", "TRAINING_LOCATION_ID, TRAINING_LOCATION_NAME", Base.Systems.TableManager.DisplayJoinMasterName);
            DataTable dmHr_Human = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Human", Base.Systems.TableManager.DisplayBothName, "COST_KEY");
            DataTable dmHr_Employee_Cost_Detail_View = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Cost_Detail_View", "COST_KEY, COST_KEY_NAME", Base.Systems.TableManager.DisplayJoinMasterName);
        }

        /// <summary>
        /// Does nothing while the header object is null. Otherwise it passes the new TranId to the
        /// header, reloads the header's defaults and then the config values; the detail object is
        /// not given the new id here.
        /// </summary>
        public override void ChangeTranId()
        {
            if (hr_training_course != null)
            {
                hr_training_course.SetTranId(TranId);
                hr_training_course.LoadDefaultValue(TranId);
                RegisterDefaultValues();

                LoadConfigValue();
            }
        }

        public override void RegisterDefaultValues()
        {
        }

        /// <summary>
        /// Writes the value into the named column of the row. The column must exist, or the DataRow
        /// indexer throws.
        /// </summary>
        private void ChangeValue(DataRow r, String column_name, object value)
        {
            String s = column_name.ToUpper();
            r[column_name] = value;
        }

        public void ColumnValueChanged()
        {
        }


        public void ColumnValueChanged(System.Data.DataRow row)
        {
        }

        /// <summary>
        /// Applies every V_FORM_INPUT formula that matches the given field to all non-deleted
        /// detail rows, then repeats for each field it wrote so dependent formulas cascade. Nothing
        /// happens while the header has no row. The recursion ends only when the chain reaches
        /// fields that no formula matches; a chain that loops back to a field already visited would
        /// recurse without end.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (hr_training_course.DataTable.Rows.Count == 0)
                return;

            ArrayList xxx = new ArrayList();
            // The filter comes from gbfMakeDisplayValueExpr over the DM column with the field name
            // upper-cased and trimmed, and only current rows are kept.
            DataView dv = new DataView(DataSet.Tables["V_FORM_INPUT"], GARRERIAMain.TableExprFormater.gbfMakeDisplayValueExpr("DM", fieldName.ToUpper().Trim(), "0"), string.Empty, DataViewRowState.CurrentRows);

            foreach (DataRowView r in dv)
            {
                // Target field names are collected and handled after the loop, so the next level
                // of the cascade starts only once every formula at this level has been written.
                int n = xxx.Add(r["FIELD_NAME"].ToString().Trim());

                // The formula text, with '#' removed, becomes the expression of a temporary
                // decimal column named FIELD_ID. The DataTable evaluates it per row while the
                // column is attached.
                DataColumn mnew = new DataColumn("FIELD_ID", System.Type.GetType("System.Decimal"), r["DM"].ToString().Replace("#", String.Empty));
                hr_training_course_detail.DataTable.Columns.Add(mnew);

                foreach (DataRow a in hr_training_course_detail.DataTable.Rows)
                {
                    // Deleted rows are skipped because reading their current values would throw
                    // DeletedRowInaccessibleException.
                    if (a.RowState != DataRowState.Deleted)
                    {
                        ChangeValue(a, r["FIELD_NAME"].ToString().Trim(), a["VALUE"]);
                        a.EndEdit();
                    }
                }

                // The column has to be removed on each pass: adding another column named FIELD_ID
                // for the next matching formula would throw DuplicateNameException.
                hr_training_course_detail.DataTable.Columns.Remove(mnew);
            }

            foreach (object a in xxx)
            {
                ColumnValueChanged(a.ToString());
            }
        }

        /// <summary>
        /// Single-row form of the cascade: it applies matching formulas only to the given row and
        /// recurses with that same row. Here the field name is trimmed but not upper-cased, unlike
        /// in the field-only overload.
        /// </summary>
        public void ColumnValueChanged(System.Data.DataRow row, string fieldName)
        {
            if (hr_training_course.DataTable.Rows.Count == 0)
                return;

            ArrayList xxx = new ArrayList();
            DataView dv = new DataView(DataSet.Tables["V_FORM_INPUT"], GARRERIAMain.TableExprFormater.gbfMakeDisplayValueExpr("DM", fieldName.ToString().Trim(), "0"), string.Empty, DataViewRowState.CurrentRows);
            
            foreach (DataRowView r in dv)
            {
                // A formula is skipped only when its COST_KEY's value starts with '%' and the
                // row's TRAINING_COST is zero. For example, a '%' formula on a row with
                // TRAINING_COST 0 writes nothing and adds no field to the cascade.
                if (!r["COST_KEY's"].ToString().StartsWith("%") || GARRERIA.Base.Utilities.Functions.ConvertTodecimal(row["TRAINING_COST"]) != 0)
                {
                    int n = xxx.Add(r["FIELD_NAME"].ToString().Trim());

                    // In this overload the temporary FIELD_ID expression is taken from COST_KEY
                    // rather than DM, again with '#' removed.
                    DataColumn mnew = new DataColumn("FIELD_ID", System.Type.GetType("System.Decimal"), r["COST_KEY"].ToString().Replace("#", String.Empty));
                    hr_training_course_detail.DataTable.Columns.Add(mnew);
                    ChangeValue(row, r["FIELD_NAME"].ToString().Trim(), row["VALUE"]);
                    row.EndEdit();

                    // Removed before the next formula is tried, for the same duplicate-name reason
                    // as in the field-only overload.
                    hr_training_course_detail.DataTable.Columns.Remove(mnew);
                }

            }

            foreach (object a in xxx)
            {
                ColumnValueChanged(row, a.ToString());
            }
        }

        /// <summary>
        /// Only detail rows are pruned, and the header row is left unchanged.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            hr_training_course_detail.RemoveEmptyRows();
        }

        /// <summary>
        /// Runs the rule check of each object in ObjectList order, header first. An exception
        /// thrown by one object propagates and skips the rest.
        /// </summary>
        public override void CheckBusinessRules()
        {
            foreach (GARRERIA.Base.Classes.ObjectBase o in ObjectList)
            {
                o.CheckBusinessRules();
            }
        }

        /// <summary>
        /// Existing data is cleared only when both tables exist. Then the header loads by key, and
        /// each later object loads the rows whose foreign key equals that same key.
        /// </summary>
        public override void LoadRecordWithPrkey(object key)
        {
            if (hr_training_course.DataTable != null)
                if (hr_training_course_detail.DataTable != null)
                    ClearData();

            ObjectList[0].LoadDataByID(key);
            for (int i = 1; i < ObjectList.Count; i++)
            {
                ObjectList[i].LoadDataByFrkey(key);
            }
        }

        /// <summary>
        /// After the base adds the new record, a new key for Hr_Training_Course is fetched over the
        /// HRM connection and written to the header's first row, which must exist.
        /// </summary>
        public override void AddNewData()
        {
            base.AddNewData();
            decimal pr_key;
            pr_key = Base.Utilities.Functions.GetPr_key("Hr_Training_Course", GARRERIAMain, Base.Systems.GARRERIAMain.GARRERIAConnectionType.HRM);
            // The custom format prints the key as a whole number with no separators or decimals.
            // For example, 1057 gives "1057", and 0 gives "0" because of the final 0 placeholder.
            hr_training_course.DataTable.Rows[0]["PR_KEY"] = pr_key.ToString("###############0");
            hr_training_course.EndEdit();
        }

        /// <summary>
        /// Ties this manager's role to the training course CRUD function.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_TRAINING_COURSE;
        }

        /// <summary>
        /// Recomputes costs from the detail rows into the header's first row, which must exist. The
        /// totals are zeroed first, so repeated calls do not double-count.
        /// </summary>
        public void Cost_Detail_Change(string column_name)
        {
            hr_training_course.DataTable.Rows[0]["ENTRY_AMOUNT"] = 0;
            hr_training_course.DataTable.Rows[0]["ENTRY_CARD_FEE"] = 0;
            hr_training_course.DataTable.Rows[0]["QTY_PLAN"] = 0;
            hr_training_course.DataTable.Rows[0]["QTY_ACTUAL"] = 0;
            hr_training_course.DataTable.Rows[0]["PRICE_PLAN"] = 0;
            hr_training_course.DataTable.Rows[0]["TUITION_PER_PLAN"] = 0;
            hr_training_course.DataTable.Rows[0]["PRICE_ACTUAL"] = 0;
            hr_training_course.DataTable.Rows[0]["DIFF_ACTUAL"] = 0;
            hr_training_course.DataTable.Rows[0]["TUITION_PER_ACTUAL"] = 0;
            hr_training_course.DataTable.Rows[0]["AMOUNT_PLAN"] = 0;
            hr_training_course.DataTable.Rows[0]["AMOUNT_ACTUAL"] = 0;
            hr_training_course.DataTable.Rows[0]["TUITION"] = 0;

            // Deleted detail rows are skipped, so they drop out of both the unit values and the
            // totals.
            foreach (DataRow r in hr_training_course_detail.DataTable.Rows)
            {
                if (r.RowState == DataRowState.Deleted)
                    continue;

                // Unit values are recomputed only when the quantity is non-zero, which avoids
                // dividing by zero; with a zero quantity the row keeps the unit values it already
                // had. Tuition is divided by the plan quantity here and by the actual quantity
                // below.
                if (GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_PLAN"]) != 0)
                {
                    r["PRICE_PLAN"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["AMOUNT_PLAN"]) / GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_PLAN"]);
                    r["TUITION_PER_PLAN"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["TUITION"]) / GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_PLAN"]);
                    r["DIFF_PLAN"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["PRICE_PLAN"]) - GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["TUITION_PER_PLAN"]);
                }

                if (GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_ACTUAL"]) != 0)
                {
                    r["PRICE_ACTUAL"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["AMOUNT_ACTUAL"]) / GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_ACTUAL"]);
                    r["TUITION_PER_ACTUAL"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["TUITION"]) / GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_ACTUAL"]);
                    r["DIFF_ACTUAL"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["PRICE_ACTUAL"]) - GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["TUITION_PER_ACTUAL"]);
                }

                // Every non-deleted row adds to the totals, including rows with a zero quantity,
                // so their amounts still count.
                hr_training_course.DataTable.Rows[0]["AMOUNT_PLAN"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(hr_training_course.DataTable.Rows[0]["AMOUNT_PLAN"]) + GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["AMOUNT_PLAN"]);
                hr_training_course.DataTable.Rows[0]["QTY_PLAN"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(hr_training_course.DataTable.Rows[0]["QTY_PLAN"]) + GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_PLAN"]);
                hr_training_course.DataTable.Rows[0]["AMOUNT_ACTUAL"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(hr_training_course.DataTable.Rows[0]["AMOUNT_ACTUAL"]) + GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["AMOUNT_ACTUAL"]);
                hr_training_course.DataTable.Rows[0]["QTY_ACTUAL"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(hr_training_course.DataTable.Rows[0]["QTY_ACTUAL"]) + GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_ACTUAL"]);
                hr_training_course.DataTable.Rows[0]["ENTRY_AMOUNT"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(hr_training_course.DataTable.Rows[0]["ENTRY_AMOUNT"]) + GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["ENTRY_AMOUNT"]);
                hr_training_course.DataTable.Rows[0]["ENTRY_CARD_FEE"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(hr_training_course.DataTable.Rows[0]["ENTRY_CARD_FEE"]) + GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["ENTRY_CARD_FEE"]);
                hr_training_course.DataTable.Rows[0]["TUITION"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(hr_training_course.DataTable.Rows[0]["TUITION"]) + GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["TUITION"]);

            }

            hr_training_course_detail.EndEdit();

            // The header's unit values come from the totals, so they are weighted by quantity. For
            // example, detail rows with plan quantity 2, amount 300, tuition 100 and quantity 3,
            // amount 200, tuition 50 give totals of 5, 500 and 150. That yields PRICE_PLAN 100,
            // TUITION_PER_PLAN 30 and DIFF_PLAN 70.
            foreach (DataRow r in hr_training_course.DataTable.Rows)
            {
                if (GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_PLAN"]) != 0)
                {
                    r["PRICE_PLAN"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["AMOUNT_PLAN"]) / GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_PLAN"]);
                    r["TUITION_PER_PLAN"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["TUITION"]) / GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_PLAN"]);
                }

                if (GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_ACTUAL"]) != 0)
                {
                    r["PRICE_ACTUAL"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["AMOUNT_ACTUAL"]) / GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_ACTUAL"]);
                    r["TUITION_PER_ACTUAL"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["TUITION"]) / GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["QTY_ACTUAL"]);
                }

                // The differences are computed even when a quantity is zero. Row 0's prices were
                // zeroed above, so a zero total quantity gives a difference of 0.
                r["DIFF_PLAN"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["PRICE_PLAN"]) - GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["TUITION_PER_PLAN"]);
                r["DIFF_ACTUAL"] = GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["PRICE_ACTUAL"]) - GARRERIA.Base.Utilities.Functions.ConvertTodecimal(r["TUITION_PER_ACTUAL"]);
            }

            hr_training_course.EndEdit();
        }
    }
}
