/*
 * Loads rows from EINVOICE_TRACKING_OUT_VIEW, where each row holds an incoming record (_IN
 * columns) and an outgoing record (_OUT columns) side by side. LoadData builds the SQL from the
 * organization filter, an optional Condittion and a CREATED_DATE_OUT day range, then loads the
 * rows. If IsError is set, it then removes in memory every row whose DATA_IN XML has no DLieu/MLoi
 * value. Callers change DayStart, DayEnd and IsError and then call LoadData again. The
 * constructors that load at once use the defaults: today only, with IsError on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Windows.Forms;
using System.Xml;

using System.ServiceModel;
namespace GARRERIA.AccBusiness.Prints
{
    public class EInvoice_Tracking_Out_View : ObjectBase
    {
        /// <summary>
        /// Both dates are inclusive whole days, because LoadData adds one day to DayEnd for the
        /// upper bound.
        /// </summary>
        public DateTime DayStart = DateTime.Today.Date;
        public DateTime DayEnd = DateTime.Today.Date;
        /// <summary>
        /// When true, only rows whose DATA_IN carries an MLoi error value are kept. When false,
        /// every row returned by the query is kept.
        /// </summary>
        public bool IsError = true;
        public EInvoice_Tracking_Out_View(GARRERIAMain ftsmain)
            :base(ftsmain, "EInvoice_Tracking_Out_View")
        {
            // Set before LoadData, so the query uses the IdManager organization clause instead of
            // GetOrganizationFilter.
            IsOrganizationFilter = false;

            LoadData();
            LoadFields();
        }
        public EInvoice_Tracking_Out_View(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "EInvoice_Tracking_Out_View")
        {
            IsOrganizationFilter = false;
            if (!isempty)
                LoadData(); 
            LoadFields();
        }


        public EInvoice_Tracking_Out_View(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "EInvoice_Tracking_Out_View")
        {
            IsOrganizationFilter = false;
            LoadFields();
        }

        public EInvoice_Tracking_Out_View(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "EInvoice_Tracking_Out_View")
        {
            IsOrganizationFilter = false;
            LoadFields();
        }
        
        /// <summary>
        /// The _IN and _OUT groups have matching column names. PR_KEY_IN and PR_KEY_OUT are the
        /// only columns passed true in the last argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_IN", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PBAN_IN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MNGUI_IN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MNNHAN_IN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MLTDIEP_IN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TLTDIEP_IN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MTDIEP_IN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MTDTCHIEU_IN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATA_IN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE_IN", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_DATE_IN", DbType.Date, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_OUT", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PBAN_OUT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MNGUI_OUT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MNNHAN_OUT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MLTDIEP_OUT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TLTDIEP_OUT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MTDIEP_OUT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MTDTCHIEU_OUT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATA_OUT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE_OUT", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_DATE_OUT", DbType.Date, false));


            // These three columns belong to the row as a whole and have no _IN or _OUT suffix.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MST", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_NAME", DbType.String, false));
            

        }
        public override void SetRole()
        {
            // Links this view to the EINVOICE_TRACKING_OUT function code.
            GARRERIAFunction = GARRERIAFunctionCollection.EINVOICE_TRACKING_OUT;
        }
        /// <summary>
        /// Overrides the inherited load so it can add the date range and error filtering.
        /// </summary>
        public override void LoadData()
        {
            string cmd = "select * from EINVOICE_TRACKING_OUT_VIEW ";
            // Every branch below adds a " where" clause, so the date conditions added later with "
            // AND" are always valid SQL.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    cmd += " where " + Condittion + " AND " + GetOrganizationFilter();
                }
                else
                {
                    // The string returned by IdManager.GetStringValue for TableNameOrig and the
                    // user's organization is inserted straight into the SQL as a condition.
                    cmd += " where " + Condittion+ " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    cmd += " where " + GetOrganizationFilter();
                }
                else
                {
                    cmd += " where " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }
            }

            // Uses a half-open range. With DayStart = DayEnd = day D, the query keeps
            // CREATED_DATE_OUT >= D 00:00 and < D+1 00:00, which covers the whole of day D at any
            // time of day.
            cmd += " AND CREATED_DATE_OUT >= " + Functions.ParseDate(DayStart) +" AND CREATED_DATE_OUT < "+Functions.ParseDate(DayEnd.AddDays(1.00));
            // Sorting newest first happens only when IdField is non-empty.
            if (IdField.Length > 0)
            {
                cmd += " order by CREATED_DATE_OUT DESC";
            }

            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(cmd));
            // The error filter runs on the rows after they are loaded, not in SQL.
            if (IsError)
            {
                var mlstkey_tmp = new List<DataRow>();
                foreach (DataRow dr in DataTable.Rows)
                {


                    if (dr["DATA_IN"] != DBNull.Value)
                    {
                        // Setting XmlResolver to null stops LoadXml from fetching external DTDs or
                        // entities. LoadXml throws on malformed XML, which ends LoadData after the
                        // rows are already loaded.
                        string xml = dr["DATA_IN"].ToString();
                        XmlDocument xdoc = new XmlDocument();
                        xdoc.XmlResolver = null;
                        xdoc.LoadXml(xml);
                        // The null-conditional chain returns null when there is no DLieu/MLoi
                        // node, or when MLoi is empty.
                        string mLoi = xdoc.DocumentElement.SelectSingleNode("DLieu/MLoi")?.FirstChild?.Value;
                        if (mLoi == null)
                        {
                            // A row without an error value is marked for removal.
                            mlstkey_tmp.Add(dr);
                        }
                    }
                    else
                        mlstkey_tmp.Add(dr);

                }

                // Deleting happens in a second loop, so DataTable.Rows is not changed while it is
                // being enumerated.
                foreach (var dr in mlstkey_tmp)
                {
                    dr.Delete();
                }
                // AcceptChanges removes the rows marked Deleted from the table, so they disappear
                // instead of staying as pending deletes.
                DataTable.AcceptChanges();
            }
            
            
        }
    }
}
