/*
 * Fills resultTable with the codes and labels for one report parameter, leaving out codes already
 * recorded for the current report. FillReportTable builds a SELECT DISTINCT query over the
 * parameter's table, choosing a label column by language and adding an organization filter.
 * Depending on the database working mode, it reads the rows either through a data reader or from a
 * loaded DataTable. HasExistingRow checks each code against a parameter table using a (report id,
 * parameter, code) key. Click handlers call TransferRows or RemoveReportRows and pass any
 * exception to the exception manager.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WorkingMode = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using DevExpress.Entity.Model;
using System.Data.Common;

namespace GARRERIA.ReportBase
{
    public partial class FrmReportInputNew : FrmBaseForm
    {
        /// <summary>
        /// Ham fill du lieu vao control
        /// </summary>
        private void FillReportTable(string pMaThamSo)
        {
            // The display and data field names both start as the value GetSequenceName returns;
            // only the else branch below can change them.
            string strColumnName = GARRERIAMain.TableManager.GetKeyColumn(pMaThamSo);
            string strDisplayFieldName = GARRERIAMain.TableManager.GetSequenceName(pMaThamSo);
            string strDataFieldName = GARRERIAMain.TableManager.GetSequenceName(pMaThamSo);

            // When the ERP_LANGUAGE system flag is true, the label column stays as TableManager
            // returned it, whatever the UI language.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(SystemConstant.ERP_LANGUAGE))
            {
                if (strDisplayFieldName == "ORGANIZATION_NM")
                {
                    strDisplayFieldName = "ORGANIZATION_NM";
                }
            }
            else
            {
                // Each check fires only while the name is still ORGANIZATION_NM, so at most one
                // swap happens. For example, Language.JP gives ORGANIZATION_NM_JP, LAOS reuses the
                // English column, and a language not listed keeps ORGANIZATION_NM.
                if(strDisplayFieldName == "ORGANIZATION_NM")
                {
                    if (GARRERIAMain.Language == Language.EN)
                    {
                        strDisplayFieldName = "ORGANIZATION_NM_EN";
                    }
                }
                if (strDisplayFieldName == "ORGANIZATION_NM")
                {
                    if (GARRERIAMain.Language == Language.JP)
                    {
                        strDisplayFieldName = "ORGANIZATION_NM_JP";
                    }
                }
                if (strDisplayFieldName == "ORGANIZATION_NM")
                {
                    if (GARRERIAMain.Language == Language.KR)
                    {
                        strDisplayFieldName = "ORGANIZATION_NM_KR";
                    }
                }
                if (strDisplayFieldName == "ORGANIZATION_NM")
                {
                    if (GARRERIAMain.Language == Language.LAOS)
                    {
                        strDisplayFieldName = "ORGANIZATION_NM_EN";
                    }
                }
                
                // NATION_ID becomes NATION_NM_EN for EN and NATION_NM_FLAG for JP, KR or CN; any
                // other language shows the raw NATION_ID.
                if (strDisplayFieldName == "NATION_ID")
                {
                    if (GARRERIAMain.Language == Language.EN)
                    {
                        strDisplayFieldName = "NATION_NM_EN";
                    }
                }
                if (strDisplayFieldName == "NATION_ID")
                {
                    if (GARRERIAMain.Language == Language.JP || GARRERIAMain.Language == Language.KR || GARRERIAMain.Language == Language.CN)
                    {
                        strDisplayFieldName = "NATION_NM_FLAG";
                    }
                }
                // Keeps the DataTable path reading the same column that the query selected as the
                // label.
                strDataFieldName = strDisplayFieldName;
            }
            // For a parameter table X with key X_ID and label X_NM, this gives "SELECT DISTINCT
            // X_ID, X_NM FROM X ". The trailing space lets the where clause and other text be
            // appended.
            string strSQL = "SELECT DISTINCT " + strColumnName + ", " + strDisplayFieldName + " FROM " + pMaThamSo + " ";

            // Both organization parameters are limited to the user's organization list, formatted
            // by PopulateString, but only when that list is not empty.
            if (pMaThamSo == SystemConstant.PR_ORGANIZATION_ID && GARRERIAMain.UserInfo.ListPrOrganizationID != string.Empty)
            {
                strSQL += " where ORGANIZATION_ID in " +
                    GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID) + "";
            }
            else if (pMaThamSo == SystemConstant.ORGANIZATION_ID && GARRERIAMain.UserInfo.ListPrOrganizationID != string.Empty)
            {
                strSQL += " where ORGANIZATION_ID in " +
                    GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID) + "";
            }

            // Text from IdManager.GetStringValue goes after any where clause. ORGANIZATION_ID
            // sorts by the bare column; other parameters sort by the table-qualified key column.
            if(pMaThamSo == SystemConstant.ORGANIZATION_ID)
            {
                strSQL += GARRERIAMain.IdManager.GetStringValue(pMaThamSo, GARRERIAMain.UserInfo.OrganizationID) + " Order By ORGANIZATION_ID";
            }
            else
            {
                strSQL += GARRERIAMain.IdManager.GetStringValue(pMaThamSo, GARRERIAMain.UserInfo.OrganizationID) + " Order By " + pMaThamSo + "." + strColumnName;
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            // In Database mode, reader columns are read by position: 0 is the code and 1 is the
            // label. The other mode loads a DataTable named after the parameter and reads columns
            // by name.
            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Database)
            {
                using (IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(cmd))
                {
                    // Clearing the table first makes each call replace the list rather than add to
                    // it.
                    resultTable.Clear();

                    while (dr.Read())
                    {
                        // The trimmed code is used both for the existence check and as the stored
                        // value.
                        var cComboId = dr[0].ToString().Trim();

                        // A code already recorded for this report and parameter is left out of the
                        // list.
                        if (HasExistingRow(pMaThamSo, cComboId)) continue;

                        // When the display field is empty or equals the value column, the code is
                        // shown as its own label.
                        if (strDisplayFieldName != string.Empty && strDisplayFieldName != strColumnName)
                        {
                            // Each new row gets two values, code then label, filling resultTable's
                            // first two columns in that order.
                            resultTable.Rows.Add(cComboId, dr[1].ToString().Trim());
                        }
                        else
                        {
                            resultTable.Rows.Add(cComboId, cComboId);
                        }
                    }
                }
            }
            else
            {
                DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, pMaThamSo);

                resultTable.Clear();

                foreach (DataRow drDataSource in dt.Rows)
                {
                    var cComboId = drDataSource[strColumnName].ToString().Trim();

                    if (HasExistingRow(pMaThamSo, cComboId)) continue;

                    if (strDisplayFieldName != string.Empty && strDisplayFieldName != strColumnName)
                    {
                        // Reads the label through strDataFieldName, which equals the display name
                        // after the language mapping.
                        resultTable.Rows.Add(cComboId, drDataSource[strDataFieldName].ToString().Trim());
                    }
                    else
                    {
                        resultTable.Rows.Add(cComboId, cComboId);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when a row keyed by report id, parameter and code is found and not
        /// marked Deleted. The report id comes from currentReport, or from reportId when
        /// currentReport is null.
        /// </summary>
        private bool HasExistingRow(string pMaThamSo, string pCodePara)
        {
            DataTable dtReportParaType = GARRERIAMain.XmlQuery.Dataset.Tables["REPORT_PARA_TYPE"];
            object[] keyValues = new object[3];

            if (currentReport != null) keyValues[0] = currentReport.Report_ID;
            else keyValues[0] = reportId;

            keyValues[1] = pMaThamSo;
            keyValues[2] = pCodePara;

            // When the current report has Show_Lke_Nte set, only mSys_Report_Para's table is
            // searched, and REPORT_PARA_TYPE is never consulted.
            if (currentReport != null && currentReport.Show_Lke_Nte)
            {
                // Rows.Find needs the table's primary key to match the three key values in this
                // order.
                DataRow drr = mSys_Report_Para.DataTable.Rows.Find(keyValues);
                if (drr != null)
                {
                    return drr.RowState != DataRowState.Deleted;
                }
                else
                {
                    return false;
                }
            }

            // In every other case the lookup uses the REPORT_PARA_TYPE table from the XmlQuery
            // dataset.
            DataRow dr = dtReportParaType.Rows.Find(keyValues);
            if (dr != null)
            {
                return dr.RowState != DataRowState.Deleted;
            }
            else
            {
                return false;
            }
        }

        #region EVENT

        private void OnSelectAllClick(object sender, EventArgs e)
        {
            try
            {
                // Passes true to TransferRows; the clear-all handler passes false. A
                // GARRERIAException is caught before the general case, and both go to the
                // exception manager.
                TransferRows(true);
            }
            catch (GARRERIAException garreriaEx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnClearAllClick(object sender, EventArgs e)
        {
            try
            {
                TransferRows(false);
            }
            catch (GARRERIAException garreriaEx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Calls RemoveReportRows with false, as the secondary clear-all handler below also does.
        /// </summary>
        private void OnSelectAllSecondaryClick(object sender, EventArgs e)
        {
            try
            {
                RemoveReportRows(false);
            }
            catch (GARRERIAException garreriaEx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnClearAllSecondaryClick(object sender, EventArgs e)
        {
            try
            {
                RemoveReportRows(false);
            }
            catch (GARRERIAException garreriaEx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
