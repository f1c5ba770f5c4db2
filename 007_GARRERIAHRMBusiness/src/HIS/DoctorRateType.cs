/*
 * Builds two small lookup tables of doctor rate codes, each row pairing a code string with text
 * localized through the caller's resource manager. The codes sit in static fields filled from
 * Common.Instance().GetString, and both table builders read those fields at call time, so a
 * table's first column matches the field values when it is built. Each call makes a new DataTable,
 * so callers can change the result without affecting later calls.
 */
using System.Data;
using System.Text;
using GARRERIA.Base.Systems;



using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace GARRERIA.HRMBusiness.HIS
{
    public static class DoctorRateType
    {
        /// <summary>
        /// Each code is read from Common by a fixed index when the class is first used. The two
        /// methods below use these strings both as row values and as the suffix of the localization
        /// key, so changing a field changes both columns of its row.
        /// </summary>
        public static string RATE = Common.Instance().GetString(3);
        public static string UPRICE = Common.Instance().GetString(4);
        public static string SERVICERATE = Common.Instance().GetString(5);
        public static string ASSIGN = Common.Instance().GetString(6);
        public static string DONE = Common.Instance().GetString(7);
        public static string REFE = Common.Instance().GetString(8);
        public static string FEE_SER = Common.Instance().GetString(9);
        public static string ALL = Common.Instance().GetString(10);
        /// <summary>
        /// Returns the table of rate kinds with three rows in the order RATE, SERVICERATE, UPRICE,
        /// which differs from the field order above. Anything that reads rows by position sees this
        /// order.
        /// </summary>
        public static DataTable DataDoctorRateType(GARRERIAMain garreriaMain)
        {

            DataTable data = new DataTable(Common.Instance().GetString(1));
            // Both methods name their two columns with GetString(11) and GetString(12), so either
            // table can feed the same code/text binding.
            DataColumn f0 = data.Columns.Add(Common.Instance().GetString(11));
            DataColumn f1 = data.Columns.Add(Common.Instance().GetString(12));
            DataRow r1 = data.NewRow();
            data.Rows.Add(new object[] 
                                        {  
                                           RATE ,
                                           garreriaMain.ResourceManager.GetLocalizedText(Common.Instance().GetString(14) + RATE, Common.Instance().GetString(15)),
                                        });
            data.Rows.Add(new object[] 
                                        {  
                                           SERVICERATE ,
                                           garreriaMain.ResourceManager.GetLocalizedText(Common.Instance().GetString(14) + SERVICERATE, Common.Instance().GetString(18)),
                                        });
            data.Rows.Add(new object[] 
                                        {  
                                           UPRICE ,
                                           garreriaMain.ResourceManager.GetLocalizedText(Common.Instance().GetString(14) + UPRICE, Common.Instance().GetString(21)),
                                        });
            return data;
        }

        /// <summary>
        /// Returns the table of five rate kinds in the order ASSIGN, DONE, REFE, FEE_SER, ALL. It
        /// is built the same way as DataDoctorRateType, but its table name comes from
        /// GetString(22).
        /// </summary>
        public static DataTable DataTypeRate(GARRERIAMain garreriaMain)
        {

            DataTable data = new DataTable(Common.Instance().GetString(22));
            DataColumn f0 = data.Columns.Add(Common.Instance().GetString(11));
            DataColumn f1 = data.Columns.Add(Common.Instance().GetString(12));
            DataRow r1 = data.NewRow();
            data.Rows.Add(new object[] 
                                        {  
                                           ASSIGN ,
                                           garreriaMain.ResourceManager.GetLocalizedText(Common.Instance().GetString(14) + ASSIGN, Common.Instance().GetString(27)),
                                        });
            data.Rows.Add(new object[] 
                                        {  
                                           DONE ,
                                           garreriaMain.ResourceManager.GetLocalizedText(Common.Instance().GetString(14) + DONE, Common.Instance().GetString(30)),
                                        });
            data.Rows.Add(new object[] 
                                        {  
                                           REFE ,
                                           garreriaMain.ResourceManager.GetLocalizedText(Common.Instance().GetString(14) + REFE, Common.Instance().GetString(33)),
                                        });
            data.Rows.Add(new object[] 
                                        {  
                                           FEE_SER,
                                           garreriaMain.ResourceManager.GetLocalizedText(Common.Instance().GetString(14) + FEE_SER, Common.Instance().GetString(36)),
                                        });
            data.Rows.Add(new object[] 
                                        {  
                                           ALL ,
                                           garreriaMain.ResourceManager.GetLocalizedText(Common.Instance().GetString(14) + ALL, Common.Instance().GetString(39)),
                                        });
            // Nothing is cached, so every call builds and returns a fresh table owned by the
            // caller.
            return data;
        }
    }
}
