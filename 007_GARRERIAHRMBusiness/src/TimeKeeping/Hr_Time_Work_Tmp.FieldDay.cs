/*
 * Returns one record's text for a single day from an in-memory table, choosing the column by day
 * of month.
 */
using System;
using System.Data;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp : Base.Classes.ObjectBase
    {
        private string field_Day(string eId)
        {
            try
            {
                // Find looks up the table's primary key, so eId must be a key value.
                DataRow row = this.DataSet.Tables[DataMemoryName.HrTimeWorkTmp].Rows.Find(eId);
                if (row != null)
               {
                    // For example, day 7 reads column "Day7".
                    return row["Day" + this.ce5dc7a1573e964f931561d3f0c4ad16a.Day.ToString()].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                // eId is appended to both fields before rethrowing.
                this.c4ca1059e76dc65ceee271ee18fe982bb = this.c4ca1059e76dc65ceee271ee18fe982bb + eId;
                this.c3d663499f49bbbccb838aa8ec79524f6 = this.c3d663499f49bbbccb838aa8ec79524f6 + eId;
                throw ex;
            }            
        }
    }
}
