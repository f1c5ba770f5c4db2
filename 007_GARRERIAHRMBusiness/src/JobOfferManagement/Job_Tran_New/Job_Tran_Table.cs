/*
 * Builds, on demand, the column list of one of several HR and asset record types, chosen by a
 * table-name string. A fresh record object of the matching type is created with the caller's
 * GARRERIAMain, LoadFields is called on it, and the columns of its DataTable become the result. No
 * state is kept between calls, so each call builds a new record object and table. Unknown names
 * give back an empty array.
 */
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.SqlClient;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Net.Http;
using Newtonsoft.Json;
using RestSharp;
using HtmlAgilityPack;
using System.Drawing.Imaging;

// *** Import GARRERIA.Tools new
// *** End

namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
   /// <summary>
   /// Holds no fields; the only work is done in GetColumnByDatatable, which can be called any
   /// number of times on one instance.
   /// </summary>
   public class Job_Tran_Table
   {

        #region Construction
        /// <summary>
        /// The argument is not stored; GetColumnByDatatable takes its own GARRERIAMain on every
        /// call.
        /// </summary>
        public Job_Tran_Table(GARRERIAMain GarreriaMain)
        {

        }
        #endregion



        #region Methods

        /// <summary>
        /// Returns the columns of the record type named by TableName, in the order the table holds
        /// them; the GARRERIAMain passed here, not the one given to the constructor, is handed to
        /// every record object.
        /// </summary>
        public DataColumn[] GetColumnByDatatable(string TableName, GARRERIAMain GARRERIAMain)
        {
            // Starts as a zero-length array, so any path that skips the copy below returns an
            // empty array rather than null.
            DataColumn[] _DataColumn = new DataColumn[0];

            // An empty table stands in until a case replaces it, so the column count check below
            // also covers names that match no case.
            DataTable _Data = new DataTable();
            // A C# string switch compares exactly and case-sensitively; for example
            // "hr_employee_leave" matches nothing, and a null TableName matches no case without
            // throwing, so both end with an empty array.
            switch (TableName)
            {           
               
                // Every case has the same shape: build the record with the passed GARRERIAMain and
                // two false flags, call LoadFields, then take its DataTable after LoadFields has
                // run on that same object.
                case "Hr_Employee_Leave":
                    {
                        GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_About_New _Hr_Employee_Leave = new HR.Hr_Employee_Leave_About_New(GARRERIAMain, false, false);
                        _Hr_Employee_Leave.LoadFields();
                        _Data = _Hr_Employee_Leave.DataTable;
                        break;
                    }
                // The web name maps to a different record type from "Hr_Employee_Leave", so the
                // two names may yield different column sets.
                case "WebHr_Employee_Leave":
                    {
                        GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_About_Web _Hr_Employee_Leave = new HR.Hr_Employee_Leave_About_Web(GARRERIAMain, false, false);
                        _Hr_Employee_Leave.LoadFields();
                        _Data = _Hr_Employee_Leave.DataTable;
                        break;
                    }
                case "Hr_Plan_OverTime":
                    {
                        GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_OverTime_New _Hr_Plan_OverTime = new TimeKeeping.Hr_Plan_OverTime_New(GARRERIAMain, false, false);
                        _Hr_Plan_OverTime.LoadFields();
                        _Data = _Hr_Plan_OverTime.DataTable;
                        break;
                    }
                case "Hr_Time_Checkinout_Map":
                    {
                        GARRERIA.HRMBusiness.CheckInOut.Hr_Time_Checkinout_Map _Hr_Time_Checkinout_Map = new CheckInOut.Hr_Time_Checkinout_Map(GARRERIAMain, false, false);
                        _Hr_Time_Checkinout_Map.LoadFields();
                        _Data = _Hr_Time_Checkinout_Map.DataTable;
                        break;
                    }
                case "Hr_Employee_Status_Off":
                    {
                        GARRERIA.HRMBusiness.HR.Hr_Employee_Status_Off _Hr_Employee_Status_Off = new HR.Hr_Employee_Status_Off(GARRERIAMain, false, false);
                        _Hr_Employee_Status_Off.LoadFields();
                        _Data = _Hr_Employee_Status_Off.DataTable;
                        break;
                    }
                // The asset names below map to record types in ASSETS_MANAGER rather than HR,
                // TimeKeeping or CheckInOut.
                case "Asm_Purchase":
                    {
                        GARRERIA.HRMBusiness.ASSETS_MANAGER.Asm_Purchase _Asm_Purchase = new ASSETS_MANAGER.Asm_Purchase(GARRERIAMain, false, false);
                        _Asm_Purchase.LoadFields();
                        _Data = _Asm_Purchase.DataTable;
                        break;
                    }
                case "Asm_Purchase_Request":
                    {
                        GARRERIA.HRMBusiness.ASSETS_MANAGER.Asm_Purchase_Request _Asm_Purchase_Request = new ASSETS_MANAGER.Asm_Purchase_Request(GARRERIAMain, false, false);
                        _Asm_Purchase_Request.LoadFields();
                        _Data = _Asm_Purchase_Request.DataTable;
                        break;
                    }
                case "Asm_Rotation":
                    {
                        GARRERIA.HRMBusiness.ASSETS_MANAGER.Asm_Rotation _Asm_Rotation = new ASSETS_MANAGER.Asm_Rotation(GARRERIAMain, false, false);
                        _Asm_Rotation.LoadFields();
                        _Data = _Asm_Rotation.DataTable;
                        break;
                    }
                // This name and the next two all build Asm_Rotation, so "Asm_Rotation_Digital",
                // "Asm_Buyer_Digital" and "Asm_Witness_Digital" return the same columns as
                // "Asm_Rotation".
                case "Asm_Rotation_Digital":
                    {
                        GARRERIA.HRMBusiness.ASSETS_MANAGER.Asm_Rotation _Asm_Rotation = new ASSETS_MANAGER.Asm_Rotation(GARRERIAMain, false, false);
                        _Asm_Rotation.LoadFields();
                        _Data = _Asm_Rotation.DataTable;
                        break;
                    }
                case "Asm_Buyer_Digital":
                    {
                        GARRERIA.HRMBusiness.ASSETS_MANAGER.Asm_Rotation _Asm_Rotation = new ASSETS_MANAGER.Asm_Rotation(GARRERIAMain, false, false);
                        _Asm_Rotation.LoadFields();
                        _Data = _Asm_Rotation.DataTable;
                        break;
                    }
                case "Asm_Witness_Digital":
                    {
                        GARRERIA.HRMBusiness.ASSETS_MANAGER.Asm_Rotation _Asm_Rotation = new ASSETS_MANAGER.Asm_Rotation(GARRERIAMain, false, false);
                        _Asm_Rotation.LoadFields();
                        _Data = _Asm_Rotation.DataTable;
                        break;
                    }
            }
            // More than one column is required: a table holding exactly one column also returns
            // the empty array, the same as an unknown name.
            if (_Data.Columns.Count > 1)
            {
                // Copies the column references into a new array; the DataColumn objects themselves
                // still belong to the record's DataTable.
                _DataColumn = _Data.Columns.Cast<DataColumn>().ToList().ToArray();
            }
            // The caller gets either every column in table order or none, never a partial list.
            return _DataColumn;
        }
      #endregion

   }
}
