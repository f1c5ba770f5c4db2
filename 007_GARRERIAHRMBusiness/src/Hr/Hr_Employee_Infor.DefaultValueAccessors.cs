// Members the pieces of Hr_Employee_Infor use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Infor
    {
        private string mEmployee_Status = string.Empty;

        /// <summary>The value of a column of the current row (ObjectBase.GetValue), or defaultValue when it is null or DBNull (Eployee_Name).</summary>
        private object GetValue(string fieldname, string defaultValue)
        {
            object columnValue = GetValue(fieldname);
            return columnValue == null || columnValue == System.DBNull.Value ? defaultValue : columnValue;
        }

        /// <summary>Sets a column of the current row (ObjectBase.SetValue); a null value is stored as defaultValue (Eployee_Name).</summary>
        private void SetValue(string fieldname, string defaultValue, object value)
        {
            SetValue(fieldname, value ?? defaultValue);
        }
    }
}
