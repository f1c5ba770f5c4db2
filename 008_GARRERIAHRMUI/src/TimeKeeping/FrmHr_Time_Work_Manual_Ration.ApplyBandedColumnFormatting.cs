/*
 * Formats every column of the form's banded grid from the data set held by businessObject. For
 * each column it derives a code from the column name and looks it up in the two employee tables.
 * It then either applies fixed captions to the columns matched against windowTitle, or styles a
 * named column from its row in the format-cell table. Failing both, it uses the employee row's
 * message text as the caption. A summary pass, a shared header style and a band-header draw
 * handler follow, so the data set must already be loaded and keyed before this runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities.Constants.ConfigConstants;
using GARRERIA.HRMReport.Excel40;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.Base.Utilities.Constants.SystemConfig;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Manual_Ration : FrmBaseForm
    {
        /// <summary>
        /// Reads the data set (employee tables and format-cell table) and writes only to the grid's
        /// columns and its band-header event, so it can run once the view's columns exist.
        /// </summary>
        private void ApplyBandedColumnFormatting()
        {
            // Shared across iterations, but every branch that reads it calls Find first, and the
            // summary step re-finds it, so a row from an earlier column is never used for a later
            // one.
            DataRow drFormat = null;
            // Columns are visited in collection order, not visible order. The VisibleIndex values
            // assigned below place the named columns regardless of that order.
            foreach (BandedGridColumn bandColumn in ((BandedGridView)grid.ViewAdv).Columns)
            {
                bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                // Strips the leading TMS_TimeConstant-length prefix from the column name to get
                // the lookup code; for a name made of that prefix plus "A", the code is "A". Any
                // column whose name is shorter than that prefix makes Substring throw
                // ArgumentOutOfRangeException, so every column name must be at least that long.
                string empCode = bandColumn.Name.Substring(TMS_TimeConstant.Length, bandColumn.Name.Length - TMS_TimeConstant.Length);
                // Rows.Find needs a primary key on the table and returns null when no row matches.
                // The result is only consulted by the last branch of the chain, after all
                // named-column checks have failed.
                DataRow drEmp = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Employee_Main].Rows.Find(empCode);
                // Looked up independently of the main table. The SEC row takes precedence later
                // because its branch is tested before the main-table branch.
                DataRow drSecEmp = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Employee_SEC].Rows.Find(empCode);
                // The else-if chain below is exclusive: the first test that matches decides the
                // column's styling, and every later branch is skipped for that column.
                if (Functions.InList(bandColumn.Name, windowTitle))
                {
                    // IndexOf tests containment, not equality, and the tests run in MKH, STT, NVHT
                    // order. A name containing more than one of these markers is handled only by
                    // the first one it contains.
                    if (bandColumn.Name.IndexOf(MKH_NVColName) != -1)
                    {
                        // When hasFirstRecord is set, the column gets a localized caption and a
                        // fixed width. Otherwise only its visibility is assigned, and caption and
                        // width stay as they were.
                        if (hasFirstRecord)
                        {
                            bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_MKH);
                            // Width comes from a field here rather than from the format-cell
                            // table, unlike the named columns further down.
                            bandColumn.Width = captionPaddingLeft;
                        }
                        else
                            bandColumn.Visible = IsVisibleMKHColumn;
                    }
                    else if (bandColumn.Name.IndexOf(STT_NVColName) != -1)
                    {
                        // Same pattern as the MKH case: caption and width when hasSecondRecord is
                        // set, otherwise the column's visibility is set from IsVisibleSTTColumn.
                        if (hasSecondRecord)
                        {
                            bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_STT_COLUMNS);
                            bandColumn.Width = captionPaddingExtra;
                        }
                        else
                            bandColumn.Visible = IsVisibleSTTColumn;
                    }
                    else if (bandColumn.Name.IndexOf(NVHT_NvColName) != -1)
                    {
                        // When hasThirdRecord is set, the column also gets its edit permission. In
                        // the other case the visibility flag used is IsVisibleSTTColumn, the same
                        // one as the STT case.
                        if (hasThirdRecord)
                        {
                            bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_NVHT_COLUMNS);
                            bandColumn.Width = captionPaddingRight;
                            // AllowEdit is set only in this branch of the three fixed-caption
                            // cases; the MKH and STT columns keep their existing edit setting.
                            bandColumn.OptionsColumn.AllowEdit = IsVisibleHRotRationColumn;
                        }
                        else
                            bandColumn.Visible = IsVisibleSTTColumn;
                    }
                }
                else if (bandColumn.Name == SEC_NVColName)
                {
                    // Named-column styling starts here. Each named branch looks up the column's
                    // format row by a two-part key of (TMS_TimeConstant, column name), so the
                    // format-cell table must have a two-column primary key in that order.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    // The array order must match the order of the table's primary-key columns, or
                    // Find compares the values against the wrong key parts.
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    // Here, and in the RMG branch, only the row's existence is checked. The
                    // Visible flag is ignored, and there is no else, so a column without a format
                    // row keeps its current caption, width, visibility and position.
                    if (drFormat != null)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_WORKSTYLE);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        // ReadOnly follows the shared IsSecCol_ReadOnly flag rather than anything
                        // stored in the format row.
                        bandColumn.OptionsColumn.ReadOnly = IsSecCol_ReadOnly;
                        // Width is taken from the format row's Width value through
                        // HfFunctions.ConvertToInt32, so the grid shows the width stored in the
                        // table.
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        // Named columns are placed at fixed offsets from GridOrderNumberX0. If
                        // that base were 5, this column would sit at 5, RMG at 6 and GRC at 7, and
                        // so on through the chain.
                        bandColumn.VisibleIndex = GridOrderNumberX0;
                    }
                }
                else if (bandColumn.Name == RMG_NVColName)
                {
                    // Same lookup as the SEC branch. Setting VisibleIndex to the base plus one
                    // places this column right after the SEC column.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_ROOM);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.OptionsColumn.ReadOnly = IsSecCol_ReadOnly;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 1;
                    }
                }
                else if (bandColumn.Name == GRC_NVColName)
                {
                    // From this branch on, the format row must exist and its Visible value must
                    // equal TrueValue. Otherwise the column is not styled and its visibility is
                    // set from IsVisibleSecColumn.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    // A missing format row and a row whose Visible value differs from TrueValue
                    // take the same else path. Because the null check comes first, the Visible
                    // lookup is never reached on a null row.
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_BRANCH);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.OptionsColumn.ReadOnly = IsSecCol_ReadOnly;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        // Offset +2 from the base. The ORG, STA, PRO, TYC, PER and WSD branches
                        // use +3 to +8 in turn.
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 2;
                    }
                    else
                        bandColumn.Visible = IsVisibleSecColumn;
                }
                else if (bandColumn.Name == ORG_NVColName)
                {
                    // Same structure as the GRC branch, with a different localized caption and
                    // offset +3.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_TEAM);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.OptionsColumn.ReadOnly = IsSecCol_ReadOnly;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 3;
                    }
                    else
                        bandColumn.Visible = IsVisibleSecColumn;
                }
                else if (bandColumn.Name == STA_NVColName)
                {
                    // Offset +4. Unlike the neighbouring branches, no caption is assigned, so this
                    // column keeps the caption it already had.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        // Alignment, read-only state, width and position are set just as in the
                        // other named branches.
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.OptionsColumn.ReadOnly = IsSecCol_ReadOnly;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 4;
                    }
                    else
                        bandColumn.Visible = IsVisibleSecColumn;
                }
                else if (bandColumn.Name == PRO_NVColName)
                {
                    // Same structure as the GRC branch, with offset +5.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_PROJECT);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.OptionsColumn.ReadOnly = IsSecCol_ReadOnly;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 5;
                    }
                    else
                        bandColumn.Visible = IsVisibleSecColumn;
                }
                else if (bandColumn.Name == TYC_NVColName)
                {
                    // Same structure as the GRC branch, with offset +6.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_MASTER);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.OptionsColumn.ReadOnly = IsSecCol_ReadOnly;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 6;
                    }
                    else
                        bandColumn.Visible = IsVisibleSecColumn;
                }
                else if (bandColumn.Name == PER_NVColName)
                {
                    // Same structure as the GRC branch, with offset +7.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_PERIOD_COLUMNS);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.OptionsColumn.ReadOnly = IsSecCol_ReadOnly;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 7;
                    }
                    else
                        bandColumn.Visible = IsVisibleSecColumn;
                }
                else if (bandColumn.Name == WSD_NVColName)
                {
                    // Same structure as the GRC branch, with offset +8.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_WORKING_DAY);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.OptionsColumn.ReadOnly = IsSecCol_ReadOnly;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 8;
                    }
                    else
                        bandColumn.Visible = IsVisibleSecColumn;
                }
                else if (bandColumn.Name == SRI_NVColName)
                {
                    // Offset +9. No ReadOnly assignment is made here or in the TLT, CAB, WK and
                    // GSTG branches, so those columns keep their current read-only state.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_LEAVESHORT);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 9;
                    }
                    else
                        bandColumn.Visible = IsVisibleSecColumn;
                }
                else if (bandColumn.Name == TLT_NVColName)
                {
                    // Same lookup and visibility rule, with offset +10 and no ReadOnly assignment.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_RTGHOLATE_COLUMNS);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 10;
                    }
                    else
                        bandColumn.Visible = IsVisibleSecColumn;
                }
                else if (bandColumn.Name == CAB_NVColName)
                {
                    // Same lookup and visibility rule, with offset +11 and no ReadOnly assignment.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_TERRITORY);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 11;
                    }
                    else
                        bandColumn.Visible = IsVisibleSecColumn;
                }
                else if (bandColumn.Name == WK_NVColName)
                {
                    // Same lookup and visibility rule, with offset +12.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        // Here the localization key is the column name constant itself, not a
                        // NameSpace entry as in the other branches.
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, WK_NVColName);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 12;
                    }
                    else
                        bandColumn.Visible = IsVisibleSecColumn;
                }
                else if (bandColumn.Name == GSTG_NVColName)
                {
                    // The GSTG, DKG and NVNB branches use offsets +26, +27 and +28.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_GSTG_COLUMNS);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 26;
                    }
                    else
                    {
                        // Unlike the earlier branches, this else path still applies the stored
                        // width when a format row exists whose Visible value is not TrueValue, so
                        // a hidden column keeps its configured width.
                        bandColumn.Visible = IsVisibleSecColumn;
                        // Needed because this else path is also taken when the row is missing;
                        // reading Width from a null row would throw.
                        if (drFormat != null)
                            bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                    }
                }
                else if (bandColumn.Name == DKG_NVColName)
                {
                    // Same structure as the GSTG branch, with its own caption and offset +27.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_DKG);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 27;
                    }
                    else
                    {
                        bandColumn.Visible = IsVisibleSecColumn;
                        if (drFormat != null)
                            bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                    }
                }
                else if (bandColumn.Name == NVNB_NVColName)
                {
                    // Same structure as the GSTG branch, with offset +28 and, unlike GSTG and DKG,
                    // a ReadOnly assignment.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue)
                    {
                        bandColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(NameSpace.HRMUI_TIME_Time_Work_Manual_Registration, NameSpace.ERR_STRINGTABLE_COLUMNHEADERCAPTION_NVNB_COLUMNS);
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        // Read-only state follows IsSecCol_ReadOnly, as in the earlier named
                        // branches.
                        bandColumn.OptionsColumn.ReadOnly = IsSecCol_ReadOnly;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        bandColumn.VisibleIndex = GridOrderNumberX0 + 28;
                    }
                    else
                    {
                        bandColumn.Visible = IsVisibleSecColumn;
                        if (drFormat != null)
                            bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                    }
                }
                else if (drSecEmp != null)
                {
                    // Reached only when the column name matched none of the named constants and
                    // the code was found in the SEC table. A code present in both employee tables
                    // is therefore styled from the SEC row.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    // Three conditions must all hold: a format row exists, its Visible value
                    // equals TrueValue, and the employee row's trimmed MessageContent is
                    // non-empty. Failing any one hides or shows the column per
                    // IsVisibleNVIDColumn.
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue
                        && HfFunctions.ConvertToString(drSecEmp[ColumnName.MessageContent]).Trim() != "")
                    {
                        // The caption is the employee's own trimmed message text, not a localized
                        // resource string.
                        bandColumn.Caption = HfFunctions.ConvertToString(drSecEmp[ColumnName.MessageContent]).Trim();
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.OptionsColumn.ReadOnly = IsSecCol_ReadOnly;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        // Position comes from the format row's OrderNumber, not from
                        // GridOrderNumberX0, so these columns are ordered by the table data.
                        bandColumn.VisibleIndex = HfFunctions.ConvertToInt32(drFormat[ColumnName.OrderNumber]);
                    }
                    else
                        bandColumn.Visible = IsVisibleNVIDColumn;
                }
                else if (drEmp != null)
                {
                    // Fallback for codes found only in the main employee table. It applies the
                    // same three-part test and styling as the SEC branch.
                    DataRowCollection drFormatCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                    object[] objKey = new object[2];
                    objKey[0] = TMS_TimeConstant;
                    objKey[1] = bandColumn.Name;
                    drFormat = drFormatCell.Find(objKey);
                    // A message that is whitespace only counts as empty after Trim, so such a
                    // column is not given a caption and its visibility follows
                    // IsVisibleNVIDColumn.
                    if (drFormat != null && HfFunctions.ConvertToInt32(drFormat[ColumnName.Visible]) == TrueValue
                        && HfFunctions.ConvertToString(drEmp[ColumnName.MessageContent]).Trim() != "")
                    {
                        bandColumn.Caption = HfFunctions.ConvertToString(drEmp[ColumnName.MessageContent]).Trim();
                        bandColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        bandColumn.OptionsColumn.ReadOnly = IsSecCol_ReadOnly;
                        bandColumn.Width = HfFunctions.ConvertToInt32(drFormat[ColumnName.Width]);
                        // Ordered by the stored OrderNumber, like the SEC branch.
                        bandColumn.VisibleIndex = HfFunctions.ConvertToInt32(drFormat[ColumnName.OrderNumber]);
                    }
                    else
                        bandColumn.Visible = IsVisibleNVIDColumn;
                }
                // Runs for every column after the chain, whichever branch handled it, including
                // columns that matched no branch at all.
                DataRowCollection drSummaryCell = businessObject.DataSet.Tables[TableName.Hr_Time_Work_Format_Cell].Rows;
                object[] objSummaryKey = new object[2];
                objSummaryKey[0] = TMS_TimeConstant;
                objSummaryKey[1] = bandColumn.Name;
                // A fresh lookup with the same two-part key. Even a column in the fixed-caption
                // group can get a summary if it has a format row.
                drFormat = drSummaryCell.Find(objSummaryKey);
                if (drFormat != null)
                {
                    // A summary is attached only when SummaryType equals TrueValue; any other
                    // value, or a missing row, leaves the column without one.
                    if (HfFunctions.ConvertToInt32(drFormat[ColumnName.SummaryType]) == TrueValue)
                    {
                        // The stored SummaryDisplayFormat is passed as a string to SetSummary,
                        // which decides how the summary is built.
                        SetSummary(bandColumn, drFormat[ColumnName.SummaryDisplayFormat].ToString());
                    }
                }
                // The shared header style is applied last to every column, so it is in place
                // whatever branch ran. A new bold Font object is created per column.
                bandColumn.AppearanceHeader.Font = new Font(FontNameConstants.Time_New_Roman, TextSize, FontStyle.Bold);
                // The font only takes effect if this flag is true; likewise UseTextOptions gates
                // the alignment and wrap settings that follow.
                bandColumn.AppearanceHeader.Options.UseFont = IsAppearanceHeader_Options_UseFont;
                bandColumn.AppearanceHeader.Options.UseTextOptions = IsUseTextOptions;
                // Horizontal centring and word wrap let long captions, such as the employee
                // message text, wrap inside the header.
                bandColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                // Wrapping applies to the header only; cell appearance is not changed here.
                bandColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;

            }
            ((BandedGridView)grid.ViewAdv).CustomDrawBandHeader += DrawBandHeader;
        }
    }
}
