/*
 * Builds the column description list for the table named by this object's TableName and records
 * which column names are excluded. The method replaces FieldCollection with a new list and adds 55
 * FieldInfo entries in a fixed order, each from the shared GARRERIAMain.FieldManager by table
 * name, column name and DbType. The first 49 calls pass false as a fourth argument, and the last
 * six use the three-argument overload. It then sets ExcludedFieldList to a pipe-separated string.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        /// <summary>
        /// Every entry is keyed by this.TableName, so TableName must already hold the right table
        /// before this runs, or every lookup targets another table.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned rather than the old one cleared, so a second call starts
            // empty and never adds duplicate entries to earlier ones.
            FieldCollection = new List<FieldInfo>();

            // Codes and other text columns use DbType.String, whatever their content; the column
            // names must match the table exactly as spelled here.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Code", DbType.String, false));
            // Date_Work uses DbType.DateTime, as do the punch columns below; the day and shift
            // columns that follow are strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Work", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Work", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_App", DbType.String, false));
            // Hour quantities such as Work_Hours_Plan are Decimal, so fractional hours like 7.5
            // keep their fraction.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Hours_Plan", DbType.Decimal, false));
            // No_Check_In and Check_In are separate DateTime columns, and the edited values get
            // their own columns further down, so a raw punch and its edit are described side by
            // side.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "No_Check_In", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Check_In", DbType.DateTime, false));
            // Late is Int32, so only whole numbers fit in it, unlike the Decimal hour columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Late", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Check_In_Edit", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Check_Out_Edit", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "No_Check_Out", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Check_Out", DbType.DateTime, false));
            // Early_Leave mirrors Late on the check-out side and is also Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Early_Leave", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Register_Leave", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_Leave", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Hours_OT", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Confirm_OT", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Regular_Work_Hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Actual_Work_Hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_Day", DbType.Decimal, false));
            // The six Saturday_ and Sunday_ columns share one naming pattern and are all Decimal;
            // a new column in this group needs its own Add line with the same DbType.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Saturday_N80", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Saturday_N100", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Saturday_N120", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sunday_N80", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sunday_N100", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sunday_N120", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LE_SO", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Holiday", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Holiday_Regular", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Code_Regular", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Fly", DbType.Decimal, false));
            // Lock_Edit and the other flag-like columns here are declared as String, so their
            // values are handled as text.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Lock_Edit", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Register_OT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Unit_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Miss_In", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Miss_Out", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LE_SO_N0", DbType.Decimal, false));
            // Type_IE is the third and last Int32 column in the list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_IE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reason_Explain", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_N0", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Plan_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_Work_Pro_Code", DbType.String, false));
            // From here on the three-argument overload is used, so these six Created and Updated
            // columns do not pass the false flag that every earlier call passes.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_By", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Lasted_Updated_By", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Lasted_Updated_Date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Path", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Updated_Path", DbType.String));

            // Two names separated by a pipe character; neither Wrong_Code nor Branch_Code appears
            // among the columns added above.
            ExcludedFieldList = "Wrong_Code|Branch_Code";
        }
    }
}
