// Members of Hr_Shift_Plan_V4_Tmp that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan_V4_Tmp
    {
        private const string DayEnd = "DayEnd";
        private const string DayStart = "DayStart";
        private const string EmCode = "EmCode";
        private const string GUID = "GUID";
        private const string ModifiDate = "ModifiDate";
        private const string TIME_LONG_REPEAT_CD = "TIME_LONG_REPEAT_CD";
        private const string TimeWorkType = "TimeWorkType";
        // Columns of the shift catalogue (TABLE.Hr_Shift_V4), named as its select lists them.
        private const string SHIFT_ID = "Shift_Id";
        private const string SHIFT_NAME = "Shift_Name";
        private const string SHIFT_CODE = "Shift_Code";
        private const string SHIFT_COLOR = "Shift_Color";
        private const string SHIFT_FIRSTHALF = "Shift_FirstHalf";
        private const string SHIFT_SECONDHALF = "Shift_SecondHalf";
        private const string SHIFT_TYPE = "Shift_Type";
        private const string SHIFT_START = "Shift_Start";
        private const string SHIFT_COLUMN_NAME = "Shift_Column_Name";
        private const string SHIFT_COLUMN_CODE = "Shift_Column_Code";
        private const string SHIFT_GIO_VAO = "Shift_Gio_Vao";
        private const string SHIFT_GIO_RA = "Shift_Gio_Ra";
        private const string LONG_SHIFT_TIME = "Long_Shift_Time";
        private const string FULL_SHIFT_GIO_VAO = "Full_Shift_Gio_Vao";
        private const string ACTIVE_STATUS = "Active_Status";
        // Column of the shift plan rows (ConstantTableField.TMKHrShiftPlan.CreateDate).
        private const string CreateDate = "CreateDate";
    }
}
