/*
 * Sets up the employee salary grid. BindGrid creates the grid over the salary business object's
 * table, then adds text, date, check, number and combo columns. Each column's field name comes
 * from a StringTable key, and its options come from IntConstants values read in order through one
 * shared counter. Local helpers loop over key lists, and KeyRange produces evenly spaced keys.
 * After all columns are declared, the grid binds its data, hooks its double-click, custom-summary
 * and cell-style handlers, and recomputes its totals.
 */
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

using GARRERIA.ShareBusiness.HR;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New : FrmDataEditList
    {
        public void BindGrid()
        {
            ObjectBase salaryData = salaryBusiness;
            // Shared cursor into IntConstants. Every NextSetting call, whether direct or through
            // NextFlag, consumes the next value, so the order of the column calls below decides
            // which setting each column gets. Inserting, removing or reordering any call shifts
            // the options of every later column.
            int settingKey = 154108;

            int NextSetting()
            {
                // Reads the current key and then advances by 4, so the first call reads 154108,
                // the second 154112 and the third 154116.
                int setting = IntConstants.Get(settingKey);
                settingKey += 4;
                return setting;
            }

            bool NextFlag()
            {
                // Any nonzero setting counts as true.
                return NextSetting() != 0;
            }

            // Builds count keys starting at firstKey and spaced by step. For example,
            // KeyRange(383473, 9, 17) yields 383473, 383482 and so on up to 383473 + 16 × 9 =
            // 383617. A count of zero gives an empty array, so no columns are added.
            int[] KeyRange(int firstKey, int step, int count)
            {
                int[] keys = new int[count];
                for (int i = 0; i < count; i++)
                {
                    keys[i] = firstKey + i * step;
                }
                return keys;
            }

            void AddTextColumns(params int[] keys)
            {
                foreach (int key in keys)
                {
                    // Each text column consumes two settings. C# evaluates arguments left to
                    // right, so the first flag read goes to the first boolean parameter.
                    grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(key)), NextFlag(), NextFlag());
                }
            }

            void AddDateColumns(params int[] keys)
            {
                foreach (int key in keys)
                {
                    grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(key)), "", "");
                }
            }

            void AddCheckColumns(params int[] keys)
            {
                foreach (int key in keys)
                {
                    grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(key)));
                }
            }

            void AddNumberColumns(params int[] keys)
            {
                foreach (int key in keys)
                {
                    string fieldName = StringTable.Get(key);
                    // Each number column consumes one setting, which is passed as the flag to
                    // GetDecimalPlaces; the result is cast to int for the column's precision.
                    grid.SetNumberColumn(DataObject.GetFieldInfo(fieldName), (int)salaryBusiness.GetDecimalPlaces(fieldName, NextFlag()));
                }
            }

            void AddSalaryTextColumns(params int[] keys)
            {
                foreach (int key in keys)
                {
                    // Takes field info from salaryData rather than DataObject, and like
                    // AddTextColumns consumes two settings per column.
                    grid.SetTextColumn(salaryData.GetFieldInfo(StringTable.Get(key)), NextFlag(), NextFlag());
                }
            }

            void AddSalaryDateColumns(params int[] keys)
            {
                foreach (int key in keys)
                {
                    grid.SetDateColumn(salaryData.GetFieldInfo(StringTable.Get(key)), "", "");
                }
            }

            // Must come before every Set*Column call, because the columns are added to the grid
            // created here.
            grid.CreateGrid(salaryData.DataSet, salaryData.DataTable, salaryData.TableName);
            grid.SetCheckHeaderColumn(salaryData.GetFieldInfo(StringTable.Get(23236)));
            grid.SetCheckHeaderColumn(salaryData.GetFieldInfo(StringTable.Get(296180)));

            AddTextColumns(4761, 4996);
            AddDateColumns(93145, 93164);
            AddTextColumns(93179, 420688, 303780, 3162, 59603, 3463);
            // The combo draws its options from another table in the same data set. Its last two
            // arguments consume one setting for the combo type and then one flag, in that order.
            grid.SetComboMultiColumn(salaryData.GetFieldInfo(StringTable.Get(3536)), salaryData.DataSet.Tables[StringTable.Get(3571)], StringTable.Get(3606), StringTable.Get(3536), (ComboComType)NextSetting(), NextFlag());

            AddTextColumns(25989);
            AddCheckColumns(381605, 420723, 381588);
            // These two columns take the raw setting value directly instead of deriving decimal
            // places from the business object.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(381544)), NextSetting());
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(381563)), NextSetting());
            AddNumberColumns(416781, 416808, 416831, 367811, 416872, 416917, 416948, 416983, 417018, 417053, 417088, 417123, 417158, 417193, 417228, 417284, 417321, 417263, 376822);
            AddNumberColumns(KeyRange(383473, 9, 17));
            AddCheckColumns(383626, 383649);
            AddNumberColumns(KeyRange(203535, 15, 9));
            AddNumberColumns(KeyRange(383068, 15, 27));
            AddNumberColumns(KeyRange(420738, 15, 9));

            AddTextColumns(KeyRange(203670, 21, 9));
            AddDateColumns(294017, 294038, 294059, 294080, 294101, 420873, 420894, 420915, 420936);
            AddCheckColumns(KeyRange(203859, 21, 9));
            AddNumberColumns(KeyRange(382472, 17, 9));
            AddNumberColumns(KeyRange(420957, 17, 10));
            AddNumberColumns(KeyRange(421121, 11, 44));
            AddTextColumns(KeyRange(306366, 23, 5));
            AddTextColumns(421605, 421628, 368464, 368487);
            AddNumberColumns(KeyRange(203337, 11, 18));
            AddNumberColumns(KeyRange(293918, 11, 9));
            AddNumberColumns(KeyRange(302853, 11, 18));
            AddNumberColumns(KeyRange(322106, 11, 27));
            AddNumberColumns(KeyRange(421651, 11, 36));
            AddNumberColumns(381760, 381753, 381439, 381876, 381909);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(365298)), NextSetting());

            AddTextColumns(4591, 4606);
            AddDateColumns(4639);
            grid.SetDateTimeColumn(salaryData.GetFieldInfo(StringTable.Get(4662)), StringTable.Get(383676));
            AddTextColumns(4689, 4716);
            AddCheckColumns(11042);
            AddSalaryTextColumns(25636);
            AddSalaryDateColumns(69162, 381662);
            string incomeField = StringTable.Get(381722);
            // Uses the same decimal-place lookup as AddNumberColumns but takes field info from
            // salaryData; it consumes one setting.
            grid.SetNumberColumn(salaryData.GetFieldInfo(incomeField), (int)salaryBusiness.GetDecimalPlaces(incomeField, NextFlag()));
            AddSalaryTextColumns(1110, 123482, 123509, 123540, 300911);
            // The sex options come from Hr_Employee_Sex instead of the data set, so no setting is
            // consumed here.
            grid.SetComboMultiColumn(salaryData.GetFieldInfo(StringTable.Get(3724)), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            AddSalaryDateColumns(1271);
            grid.SetComboMultiColumn(salaryData.GetFieldInfo(StringTable.Get(45140)), salaryData.DataSet.Tables[StringTable.Get(45111)], StringTable.Get(45169), StringTable.Get(45140), (ComboComType)NextSetting(), NextFlag());
            AddSalaryTextColumns(29148, 5273);
            AddSalaryDateColumns(26092);
            AddSalaryTextColumns(49484, 49513, 49459, 381620, 286631,
                422047, 422086, 422125, 422164,
                403794, 403895, 403996, 404097,
                422203, 422230,
                403821, 403922, 404023, 404124,
                422257, 422288, 422319, 422356, 422393, 422430, 422467, 422504,
                403852, 403953, 404054,
                422541, 422584, 422627,
                3199, 303825, 422670, 3509, 26055);

            // Binds only after every column has been declared.
            grid.BindData();
            // The event is subscribed through a Control-typed reference, so the handler attaches
            // to Control.DoubleClick.
            Control gridControl = grid;
            gridControl.DoubleClick += OnReadFocusedRow;
            grid.ViewGrid.CustomSummaryCalculate += CalculateCustomSummary;
            grid.ViewGrid.RowCellStyle += HighlightCell;

            // Runs after CustomSummaryCalculate is hooked, so any custom summary items are
            // computed by CalculateCustomSummary.
            grid.ViewGrid.UpdateTotalSummary();
        }
    }
}
