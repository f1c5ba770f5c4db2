/*
 * Loads employee rows from a chosen Excel worksheet into the grid and writes each row into several
 * HR record objects. Opening a file lists the workbook's sheets into an ExcelSheet table in
 * DsSource. BuildComboboxSource then reloads that table with rows filtered by the cbo_Data value;
 * each row pairs an EocValue with an EocField. It pulls the chosen sheet's columns into a table
 * stored under the Hr_Employee_Info_View name. ImportDb walks that table, and GetColumnData turns
 * each target field name into the sheet column to read. Other buttons export the grid or an empty
 * template, and pack or unpack the ExcelSheet rows as zipped XML.
 */
#region Ds
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using System.Resources;
using System.IO;
using GARRERIA.Base.Utilities;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Microsoft.Identity.Client;
using Excel = Microsoft.Office.Interop.Excel;
using DevExpress.Pdf;
using GARRERIA.HRMUI;
using System.Xml;
#endregion Ds

namespace GARRERIA.HRMUI.HR
{
    public class FrmImportEmployee : GARRERIA.Base.Forms.FrmBaseFormGrid
    {
        /// <summary>
        /// Shared by every handler. It holds the view table loaded at start and the ExcelSheet
        /// table, which first holds the sheet list and later the filtered EocValue/EocField rows.
        /// It also holds the sheet data, which replaces the view table under the same name each
        /// time a sheet is loaded.
        /// </summary>
        private DataSet DsSource;
        /// <summary>
        /// Read only by BuildDataDestination, which writes to its table at index 0, so a table must
        /// exist there before that method runs.
        /// </summary>
        private DataSet DsDestination;
        /// <summary>
        /// Kept after btnOpen_Click so the other handlers can reuse FileName. It stays null until
        /// Open is first clicked, and btnImport_Click checks for that before reading it.
        /// </summary>
        OpenFileDialog dialog = null;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupFile;
        private GARRERIA.Base.Controls.GARRERIAButton btnImport;
        private GARRERIA.Base.Controls.GARRERIAButton btnOpen;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_FileExcel;
        private GARRERIA.Base.Controls.GARRERIAButton btnExportExcel;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbo_SheetSource;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupData;
        private GARRERIA.Base.Controls.GARRERIAButton btnImportTemplate;
        private GARRERIA.Base.Controls.GARRERIAButton btnImportConfig;
        private GARRERIA.Base.Controls.GARRERIAButton btnImportDestination;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbo_Data;

        #region Constructor
        /// <summary>
        /// Order matters: SetupDataSet must create DsSource before InitCombobox binds cbo_Data to a
        /// table inside it.
        /// </summary>
        public FrmImportEmployee(GARRERIAMain ftsmain)
            : base(ftsmain, false)
        {
            InitializeComponent();
            LoadLayout();
            SetupDataSet();
            InitCombobox();
        }

        /// <summary>
        /// The filter passed is the view's table name with 0 appended, and it is used unchanged.
        /// The same call is repeated after a config import to reload this table.
        /// </summary>
        private void SetupDataSet()
        {
            DsSource = new DataSet();
            DsDestination = new DataSet();
            DataTable dataTableSourceHr_Employee_Info_View = GARRERIAMain.TableManager.LoadTableByFilter(DsSource, HrmDbConst.TableName.Hr_Employee_Info_View, HrmDbConst.TableName.Hr_Employee_Info_View + "" + 0);
        }
        /// <summary>
        /// EmployeeCode becomes cbo_Data's edit value while EmployeeName is shown. That edit value
        /// is the TABLE_NAME key used by every filter and by GetColumnData.
        /// </summary>
        private void InitCombobox()
        {
            cbo_Data.Set(GARRERIAMain,HrmDbConst.TableName.Hr_Employee_Info_View,
            DsSource,HrmDbConst.ViewField.Hr_Employee_Info_View.EmployeeCode, HrmDbConst.ViewField.Hr_Employee_Info_View.EmployeeName,
            ComboComType.NameOnly,true);

        }
        #endregion
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted filter literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, and string concatenation then turns it into an empty
        /// literal ''.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #region Event Controls Click
        /// <summary>
        /// A fresh dialog replaces the field on every click. The loading happens in the FileOk
        /// handler, which runs before ShowDialog returns; the returned result is not read.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            dialog = new OpenFileDialog();
            dialog.FileName = string.Empty;
            dialog.Filter = HrmDbConst.Filter.ExcelFilter;
            dialog.FileOk += ImportHrmEmployee_FileOk;
            dialog.Title = this.ShareText.OpenFileTitle;
            var rs = dialog.ShowDialog();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs while the open dialog is still closing. It rejects a missing file, then builds the
        /// sheet list and the grid data for the chosen file.
        /// </summary>
        private void ImportHrmEmployee_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!File.Exists(dialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(HrmDbConst.MessageCode.BAS00063));
                    return;
                }
                System.Data.DataTable dataTableSheets = GARRERIA.MainUI.Customize.ImportSecurities.GetExcelSheetNames(dialog.FileName);
                dataTableSheets.TableName = HrmDbConst.TableName.ExcelSheet;
                // A DataSet cannot hold two tables with the same name, because Tables.Add throws
                // on a duplicate. So an earlier sheet list is removed before the new one is added.
                if (DsSource.Tables.IndexOf(HrmDbConst.TableName.ExcelSheet) < 0)
                {
                    DsSource.Tables.Add(dataTableSheets);
                }
                else
                {
                    DsSource.Tables.Remove(HrmDbConst.TableName.ExcelSheet);
                    DsSource.Tables.Add(dataTableSheets);
                }
                // TABLE_NAME serves as both value and display text, so the selected sheet name is
                // the edit value that BuildComboboxSource passes to GetSheetData.
                this.cbo_SheetSource.Set(GARRERIAMain,HrmDbConst.TableName.ExcelSheet, DsSource,
                "TABLE_NAME", "TABLE_NAME",
                ComboComType.NameOnly, true);
                // Selecting the first sheet gives the combo an edit value before
                // BuildComboboxSource reads it.
                cbo_SheetSource.ComboBox.ItemIndex = 0;
                BuildComboboxSource();

            }
            catch(Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    
        /// <summary>
        /// Maps a target field name to the sheet column holding it. It looks up the ExcelSheet row
        /// whose TABLE_NAME is the cbo_Data value and whose EocValue is ColumnData, then returns
        /// that row's EocField. Example: a row (X, EmployeeCode, Code) with cbo_Data set to X
        /// returns "Code" for "EmployeeCode". A pair with no row returns an empty string.
        /// </summary>
        public string GetColumnData(string ColumnData)
        {
            System.Data.DataTable sourceTable = DsSource.Tables[HrmDbConst.TableName.ExcelSheet];
            // The composite key is reset on every call so Rows.Find can match two values. Setting
            // it fails if two rows share the same TABLE_NAME and EocValue pair, or if either
            // column holds a null.
            sourceTable.PrimaryKey = new System.Data.DataColumn[2]
            {
                DsSource.Tables[HrmDbConst.TableName.ExcelSheet].Columns["TABLE_NAME"],
                DsSource.Tables[HrmDbConst.TableName.ExcelSheet].Columns["EocValue"]
            };

            string returnData = string.Empty;
            DataRow drv = null;
            DataRowCollection drc = DsSource.Tables[HrmDbConst.TableName.ExcelSheet].Rows;
            object[] findTheseVals = new object[2];
            findTheseVals[0] = cbo_Data.ComboBox.EditValue.ToString();
            findTheseVals[1] = ColumnData;
            // Find works on the key set above and returns null when nothing matches, leaving
            // returnData empty. Callers index a DataRow with the result, so every field the import
            // reads needs a matching row.
            drv = drc.Find(findTheseVals);
            if (drv != null)
            {
                returnData = drv["EocField"].ToString();
            }
            return returnData;
        }
        #endregion
        #region Event Controls Click

        /// <summary>
        /// Three guards run in order: the file exists, cbo_Data has a value, and a sheet is
        /// selected. Each guard shows its own localized message and stops. Anything thrown during
        /// the import is passed to the exception manager.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (dialog == null || !File.Exists(dialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(HrmDbConst.MessageCode.BAS00063));
                    return;
                }
                if (StringEnum.IsStringNullOrEmpty(this.cbo_Data.ComboBox.EditValue.ToString()))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(HrmDbConst.MessageCode.HRM01341));
                    return;
                }
                if (StringEnum.IsStringNullOrEmpty(this.cbo_SheetSource.ComboBox.EditValue.ToString()))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(HrmDbConst.MessageCode.HRM03985));
                    return;
                }
           
                ImportDb();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Processes every row of the loaded sheet data. For each row it fills a Hr_Employee_Temp
        /// row through CreateDataSourceInfo and a view row through
        /// CreateDataDestHr_Employee_Info_View. It then fills new contract, status, position and
        /// other rows, reading each value through GetColumnData, and calls UpdateData on the
        /// Hr_Employee_Temp object. DateTime.Parse uses the current culture and throws on an empty
        /// or unreadable cell. That stops the loop at that row and skips the success message.
        /// </summary>
        private void ImportDb()
        {
            // One flag per sheet row, in the same order as the loop below, which reads the flags
            // back by index.
            bool[] rdoc= new bool[DsSource.Tables[HrmDbConst.TableName.Hr_Employee_Info_View].Rows.Count];
            int i = 0;
            foreach (System.Data.DataRow dr in DsSource.Tables[HrmDbConst.TableName.Hr_Employee_Info_View].Rows)
            {

                Hr_Employee_Temp objSource = new Hr_Employee_Temp(GARRERIAMain);
                DataRow drSource = objSource.AddNew();
                CreateDataSourceInfo(dr, ref drSource);
                DataRow drDes = new Hr_Employee_Info_View(GARRERIAMain).AddNew();
                CreateDataDestHr_Employee_Info_View(dr, ref drDes);
				DataRow drSourceHr_Employee_Contract = new Hr_Employee_Contract(GARRERIAMain).AddNew();
				// The contract dates are read from the columns mapped to IssueDate and ExpireDate.
				drSourceHr_Employee_Contract[HrmDbConst.Field.Hr_Employee_Contract.EmployeeID] = dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Contract.EmployeeID)];
				drSourceHr_Employee_Contract[HrmDbConst.Field.Hr_Employee_Contract.ContractCode] = dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Contract.ContractCode)];
				drSourceHr_Employee_Contract[HrmDbConst.Field.Hr_Employee_Contract.DateFrom] = DateTime.Parse(dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.IssueDate)].ToString());
				drSourceHr_Employee_Contract[HrmDbConst.Field.Hr_Employee_Contract.DateTo] = DateTime.Parse(dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.ExpireDate)].ToString());
				
				DataRow drSourceHr_Employee_Status = new Hr_Employee_Status(GARRERIAMain).AddNew();
				drSourceHr_Employee_Status[HrmDbConst.Field.Hr_Employee_Status.EmployeeID] = dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Status.EmployeeID)];
				drSourceHr_Employee_Status[HrmDbConst.Field.Hr_Employee_Status.StatusID] = dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Status.StatusID)];
				drSourceHr_Employee_Status[HrmDbConst.Field.Hr_Employee_Status.EffectiveDate] = DateTime.Parse(dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Status.EffectiveDate)].ToString());						
				
				DataRow drSourceHr_Employee_Position = new Hr_Employee_Position(GARRERIAMain).AddNew();
				drSourceHr_Employee_Position[HrmDbConst.Field.Hr_Employee_Position.EmployeeID] = dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Position.EmployeeID)];
				drSourceHr_Employee_Position[HrmDbConst.Field.Hr_Employee_Position.JobID] = dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Position.JobID)];
				drSourceHr_Employee_Position[HrmDbConst.Field.Hr_Employee_Position.PositionID] = dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Position.PositionID)];
				// The position dates are read from the columns mapped to ExPassDate and Passport.
				drSourceHr_Employee_Position[HrmDbConst.Field.Hr_Employee_Position.DateFrom] = DateTime.Parse(dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.ExPassDate)].ToString());
				drSourceHr_Employee_Position[HrmDbConst.Field.Hr_Employee_Position.DateTo] = DateTime.Parse(dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.Passport)].ToString());		
				
				DataRow drSourceHr_Employee_Other = new Hr_Employee_Other(GARRERIAMain).AddNew();
				drSourceHr_Employee_Other[HrmDbConst.Field.Hr_Employee_Other.EmployeeID] = dr[GetColumnData(HrmDbConst.Field.Hr_Employee_Other.EmployeeID)];
				// Only EmployeeID comes from the sheet for this record; every equipment field is
				// set to 0.
				drSourceHr_Employee_Other[HrmDbConst.Field.Hr_Employee_Other.EquipmentTypeID] = 0;						
				drSourceHr_Employee_Other[HrmDbConst.Field.Hr_Employee_Other.EquipmentID] = 0;	
				drSourceHr_Employee_Other[HrmDbConst.Field.Hr_Employee_Other.EquipmentCondition] = 0;	
				drSourceHr_Employee_Other[HrmDbConst.Field.Hr_Employee_Other.Description] = 0;		
				drSourceHr_Employee_Other[HrmDbConst.Field.Hr_Employee_Other.Quantity] = 0;	
				drSourceHr_Employee_Other[HrmDbConst.Field.Hr_Employee_Other.OtherStatus] = 0;	
				drSourceHr_Employee_Other[HrmDbConst.Field.Hr_Employee_Other.EQuantity] = 0;	
				var pResult = objSource.UpdateData();
            }
            // The second pass walks the rows in the same order, so index i pairs each row with its
            // flag and deletes the rows whose flag is true.
            i = 0;
            foreach (System.Data.DataRow dr in DsSource.Tables[HrmDbConst.TableName.Hr_Employee_Info_View].Rows)
            {
                if (rdoc[i++])
                {
                    dr.Delete();
                }
            }
            // Reached only when no row threw, because any exception jumps to btnImport_Click's
            // catch.
            System.Windows.Forms.DialogResult rs = MessageBox.Show("Thêm dữ liệu thành công");
        }    
        #endregion Event Controls Click

        /// <summary>
        /// Rebuilds the grid data whenever another sheet is chosen, after checking that the file
        /// still exists.
        /// </summary>
        private void cboSheetSource_ComboChange(object sender, System.EventArgs e)
        {
            try
            {
                if (!File.Exists(dialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(HrmDbConst.MessageCode.BAS00063));
                    return;
                }
                BuildComboboxSource();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Loads the selected sheet into DsSource and shows it. The ExcelSheet rows are reloaded
        /// with a filter on the cbo_Data value and a non-empty EocValue. columnArray is sized to
        /// all loaded rows, but only rows whose TABLE_NAME equals that value fill it from the
        /// front, so later slots stay null.
        /// </summary>
        private void BuildComboboxSource()
        {
            string sheetName = (string)this.cbo_Data.ComboBox.EditValue;
            System.Data.DataTable sourceTable = GARRERIAMain.TableManager.LoadTableByFilter(DsSource, HrmDbConst.TableName.ExcelSheet,
                "Table_Name = '" + EscapeFilterValue(sheetName) + "' and EocValue is not null and EocValue<>''");
            string[] columnArray = new string[DsSource.Tables[HrmDbConst.TableName.ExcelSheet].Rows.Count];
            int i = 0;
            string columns;
            foreach (System.Data.DataRow dr in DsSource.Tables[HrmDbConst.TableName.ExcelSheet].Rows)
            {
                if (StringEnum.IsEqual(dr["TABLE_NAME"].ToString(), sheetName))
                {
                    columnArray[i] = dr["EocField"].ToString();
                    i++;
                }
            }
            columns = string.Empty;
            i = 0;
            // Every row's trimmed EocField is joined with commas, for example "Code" and " Name "
            // give ",Code,Name". Remove(0, 1) then drops the leading comma. With no rows the
            // string is empty and Remove throws, so at least one row is needed.
            foreach (System.Data.DataRow dr in DsSource.Tables[HrmDbConst.TableName.ExcelSheet].Rows)
            {
                columns = string.Concat(columns, ",", dr["EocField"].ToString().Trim());
            }
            columns = columns.Remove(0, 1);
            // The previous sheet data is removed first, because the new table is added under the
            // same name.
            if (DsSource.Tables.IndexOf(HrmDbConst.TableName.Hr_Employee_Info_View) >= 0)
            {
                DsSource.Tables.Remove(HrmDbConst.TableName.Hr_Employee_Info_View);
            }
            var temp = GARRERIA.MainUI.Customize.ImportSecurities.GetSheetData(dialog.FileName, columns,
                this.cbo_SheetSource.ComboBox.EditValue.ToString(), columnArray);
            temp.TableName = HrmDbConst.TableName.Hr_Employee_Info_View;
            DsSource.Tables.Add(temp);

            // AcceptChanges marks every loaded row Unchanged, so the sheet data does not appear as
            // pending inserts.
            temp.AcceptChanges();
            System.Windows.Forms.Application.DoEvents();
            this.grid.DataSource = temp;
            this.txt_FileExcel.Textbox.Text = dialog.FileName;
        }
        /// <summary>
        /// Fills the Hr_Employee_Temp row from one sheet row, reading each value through
        /// GetColumnData. Gender matches only the exact trimmed text 男 or 女; any other value leaves
        /// the field unset. Accept status is always Approved with an empty reject reason. PassDate
        /// is copied as read, while the other date fields are parsed.
        /// </summary>
        private void CreateDataSourceInfo(DataRow drSource, ref DataRow drDes)
        {

            drDes[HrmDbConst.Field.Hr_Employee_Info_View.EmployeeCode] = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.EmployeeCode)];
            drDes[HrmDbConst.Field.Hr_Employee_Info_View.EmployeeName] = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.EmployeeName)];
            String tempGender = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.Gender)].ToString().Trim();
            if (tempGender.Equals("男"))
            {
                drDes[HrmDbConst.Field.Hr_Employee_Info_View.Gender] = HrmDbConst.ConstValue.Hr_Employee_Info_View.Gender_Male;
            }
            if (tempGender.Equals("女"))
            {
                drDes[HrmDbConst.Field.Hr_Employee_Info_View.Gender] = HrmDbConst.ConstValue.Hr_Employee_Info_View.Gender_Female;
            }
            drDes[HrmDbConst.Field.Hr_Employee_Info_View.DateBirth] = DateTime.Parse(drSource[GetColumnData (HrmDbConst.Field.Hr_Employee_Info_View.DateBirth)].ToString());
			drDes[HrmDbConst.Field.Hr_Employee_Accept_Info.AcceptStatus] = Hr_Employee_Accept_Status.Approved;
			drDes[HrmDbConst.Field.Hr_Employee_Accept_Info.RejectReason] = string.Empty;
			drDes[HrmDbConst.Field.Hr_Employee_Info_View.IdentityID] = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.IdentityID)]; 
			drDes[HrmDbConst.Field.Hr_Employee_Info_View.IssueDate] = DateTime.Parse(drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.IssueDate)].ToString()); 
			drDes[HrmDbConst.Field.Hr_Employee_Info_View.ExpireDate] = DateTime.Parse(drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.ExpireDate)].ToString()); 
			drDes[HrmDbConst.Field.Hr_Employee_Info_View.IDAddress] = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.IDAddress)]; 
			drDes[HrmDbConst.Field.Hr_Employee_Info_View.ContactDate] = DateTime.Parse(drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.ContactDate)].ToString()); 
			drDes[HrmDbConst.Field.Hr_Employee_Info_View.TaxtNumber] = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.TaxtNumber)]; 
			drDes[HrmDbConst.Field.Hr_Employee_Info_View.PassNumber] = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.PassNumber)]; 
			drDes[HrmDbConst.Field.Hr_Employee_Info_View.PassDate] = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.PassDate)]; 
			drDes[HrmDbConst.Field.Hr_Employee_Info_View.ExPassDate] = DateTime.Parse(drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.ExPassDate)].ToString()); 
			drDes[HrmDbConst.Field.Hr_Employee_Info_View.Passport] = DateTime.Parse(drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.Passport)].ToString()); 
			drDes[HrmDbConst.Field.Hr_Employee_Info_View.PassOffice] = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.PassOffice)]; 
			drDes[HrmDbConst.Field.Hr_Employee_Info_View.Birthplace] = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.Birthplace)]; 
        }

        /// <summary>
        /// Fills only code, name, gender, birth date and accept status on the view row. The gender
        /// rule is the same: only 男 or 女 set the field.
        /// </summary>
        private void CreateDataDestHr_Employee_Info_View(DataRow drSource, ref DataRow drDes)
        {
            drDes[HrmDbConst.Field.Hr_Employee_Info_View.EmployeeCode] = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.EmployeeCode)];
            drDes[HrmDbConst.Field.Hr_Employee_Info_View.EmployeeName] = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.EmployeeName)];
            String gender = drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.Gender)].ToString().Trim();
            if (gender.Equals("男"))
            {
                drDes[HrmDbConst.Field.Hr_Employee_Info_View.Gender] = HrmDbConst.ConstValue.Hr_Employee_Info_View.Gender_Male;
            }
            if (gender.Equals("女"))
            {
                drDes[HrmDbConst.Field.Hr_Employee_Info_View.Gender] = HrmDbConst.ConstValue.Hr_Employee_Info_View.Gender_Female;
            }
            drDes[HrmDbConst.Field.Hr_Employee_Info_View.DateBirth] = DateTime.Parse(drSource[GetColumnData(HrmDbConst.Field.Hr_Employee_Info_View.DateBirth)].ToString());
            drDes[HrmDbConst.Field.Hr_Employee_Accept_Info.AcceptStatus] = Hr_Employee_Accept_Status.Approved;
            drDes[HrmDbConst.Field.Hr_Employee_Accept_Info.RejectReason] = string.Empty;
        }

        /// <summary>
        /// Copies values by position, so the source row and the table at index 0 must agree in
        /// column order. Assigning ItemArray throws if the row has more values than the table has
        /// columns. Clone gives the new row its own array.
        /// </summary>
        private void BuildDataDestination(DataRow drSource)
        {
            DataRow drDes = DsDestination.Tables[0].NewRow();
            drDes.ItemArray = (object[])drSource.ItemArray.Clone();
            DsDestination.Tables[0].Rows.Add(drDes);
        }

        /// <summary>
        /// Wired to the Export Excel button and writes whatever the grid is currently bound to. A
        /// cancelled dialog leaves FileName empty, which ends the handler.
        /// </summary>
        private void ImportDestination_Excel(object sender, EventArgs e)
        {
            SaveFileDialog File = new SaveFileDialog();
            File.Filter = HrmDbConst.Filter.ExcelFilterSave;
            DialogResult rs = File.ShowDialog();
            if (string.Equals(File.FileName, ""))
            {
                return;
            }           
            grid.ExportToExcelOld(File.FileName);
        }

        /// <summary>
        /// Wired to the hidden Export config button. It loads the view rows and ExcelSheet rows
        /// whose Table_Name equals the cbo_Data value into a new DataSet and writes it as XML to a
        /// fixed path under the startup folder. It zips that file into the chosen file as
        /// config_export.xml, then deletes the temporary XML and shows message BAS00181. Failures
        /// are shown as plain messages.
        /// </summary>
        private void btnImportDestination_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet temp = new DataSet(HrmDbConst.TableName.ExcelTable);
                string sheetname = (string)this.cbo_Data.ComboBox.EditValue;
                System.Data.DataTable dataTableExportField = GARRERIAMain.TableManager.LoadTableByFilter(temp, HrmDbConst.TableName.Hr_Employee_Info_View, "Table_Name = '" + EscapeFilterValue(sheetname) + "'");
                System.Data.DataTable dataTableExport = GARRERIAMain.TableManager.LoadTableByFilter(temp, HrmDbConst.TableName.ExcelSheet, "Table_Name = '" + EscapeFilterValue(sheetname) + "'");
                SaveFileDialog File = new SaveFileDialog();
                File.Filter = HrmDbConst.Filter.ExcelFilterSave;
                DialogResult rs = File.ShowDialog();
                if (string.Equals(File.FileName, ""))
                { 
                    return;
                }
                temp.WriteXml(Application.StartupPath + HrmDbConst.Path.PathExport);
                int fileSize = File.FileName.Length;
                this.grid.DataSource = temp;
                GARRERIAZip.AddFilesToZip(File.FileName, Application.StartupPath + HrmDbConst.Path.PathExport, "config_export.xml");
                if (System.IO.File.Exists(Application.StartupPath + HrmDbConst.Path.PathExport))
                {
                    System.IO.File.Delete(Application.StartupPath + HrmDbConst.Path.PathExport);
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(HrmDbConst.MessageCode.BAS00181));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Wired to the hidden Import config button and reverses the export. It unpacks the zip to
        /// the fixed path and reads the XML with DTD processing prohibited and no resolver. It then
        /// takes TABLE_NAME from the first view row, so an empty table throws here. If the database
        /// already has rows under that name, it shows ImportConfigExisted and stops. Otherwise both
        /// tables are written through generated insert, update and delete commands.
        /// </summary>
        private void btnImportConfig_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet dsConfig = new DataSet();
                DataSet dsExist = new DataSet();
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.Filter = HrmDbConst.Filter.ExcelFilterSave;
                DialogResult rs = openDialog.ShowDialog();
                Application.DoEvents();
                if (string.Equals(openDialog.FileName, ""))
                {
                    return;
                }
                GARRERIAZip.ExtractZip(openDialog.FileName, Application.StartupPath + HrmDbConst.Path.PathExport);
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(Application.StartupPath + HrmDbConst.Path.PathExport, settings))
                {
                    dsConfig.ReadXml(reader);
                }
                string tableName = dsConfig.Tables[HrmDbConst.TableName.Hr_Employee_Info_View].Rows[0]["TABLE_NAME"]?.ToString();
                System.Data.DataTable dataTableExist = GARRERIAMain.TableManager.LoadTableByFilter(dsExist, HrmDbConst.TableName.Hr_Employee_Info_View, "Table_Name = '" + EscapeFilterValue(tableName) + "'");
                System.Data.DataTable dataTableExistField = GARRERIAMain.TableManager.LoadTableByFilter(dsExist, HrmDbConst.TableName.ExcelSheet, "Table_Name = '" + EscapeFilterValue(tableName) + "'");
                if (dsExist.Tables[HrmDbConst.TableName.Hr_Employee_Info_View].Rows.Count <= 0)
                {
                    foreach (System.Data.DataRow dr in dsConfig.Tables[HrmDbConst.TableName.Hr_Employee_Info_View].Rows)
                    {
                        // Any row left Unchanged after ReadXml is switched to Added, so
                        // UpdateTable sends it through the insert command rather than skipping it.
                        if (dr.RowState == DataRowState.Unchanged)
                        {
                            dr.SetAdded();
                        }
                    }
                    foreach (System.Data.DataRow dr in dsConfig.Tables[HrmDbConst.TableName.ExcelSheet].Rows)
                    {
                        if (dr.RowState == DataRowState.Unchanged)
                        {
                            dr.SetAdded();
                        }
                    }
                    System.Data.DataTable configTable = dsConfig.Tables[HrmDbConst.TableName.Hr_Employee_Info_View];
                    int resultTable = GARRERIAMain.DbMain.UpdateTable(configTable,
                        GARRERIAMain.DbMain.CreateInsertCommand(HrmDbConst.TableName.Hr_Employee_Info_View, configTable, ""),
                        GARRERIAMain.DbMain.CreateUpdateCommand(HrmDbConst.TableName.Hr_Employee_Info_View, configTable, "TABLE_NAME", ""),
                        GARRERIAMain.DbMain.CreateDeleteCommand(HrmDbConst.TableName.Hr_Employee_Info_View, configTable, "TABLE_NAME"),
                        UpdateBehavior.Standard);
                    System.Data.DataTable configField = dsConfig.Tables[HrmDbConst.TableName.ExcelSheet];
                    int resultField = GARRERIAMain.DbMain.UpdateTable(configField,
                        GARRERIAMain.DbMain.CreateInsertCommand(HrmDbConst.TableName.ExcelSheet, configField, ""),
                        GARRERIAMain.DbMain.CreateUpdateCommand(HrmDbConst.TableName.ExcelSheet, configField, "TABLE_NAME", ""),
                        GARRERIAMain.DbMain.CreateDeleteCommand(HrmDbConst.TableName.ExcelSheet, configField, "TABLE_NAME"),
                        UpdateBehavior.Standard);
                    dsConfig.Dispose();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(HrmDbConst.MessageCode.ImportConfigExisted));
                    return;
                }
                // Cleanup and the reload of the view table happen only when the temporary file
                // exists. The reload uses the same filter as SetupDataSet.
                if (System.IO.File.Exists(Application.StartupPath + HrmDbConst.Path.PathExport))
                {
                    System.IO.File.Delete(Application.StartupPath + HrmDbConst.Path.PathExport);
                    System.Data.DataTable dataTableSource = GARRERIAMain.TableManager.LoadTableByFilter(DsSource, HrmDbConst.TableName.Hr_Employee_Info_View, HrmDbConst.TableName.Hr_Employee_Info_View + "" + 0);
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(HrmDbConst.MessageCode.ImportConfigSuccess));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the ExcelSheet rows for the new cbo_Data value. The grid keeps its current data
        /// until a sheet is chosen or a file is opened again.
        /// </summary>
        private void cboData_ComboChange(object sender, System.EventArgs e)
        {
            string sheetName = (string)this.cbo_Data.ComboBox.EditValue;
            System.Data.DataTable sourceTable = GARRERIAMain.TableManager.LoadTableByFilter(DsSource, HrmDbConst.TableName.ExcelSheet, "Table_Name = '" + EscapeFilterValue(sheetName) + "'");
        }

        /// <summary>
        /// Builds an empty table whose columns are the trimmed EocField names of the filtered rows,
        /// binds it to the grid and exports it, giving a workbook with headers only. A repeated
        /// name makes Columns.Add throw. An empty name gets a default column name. The grid then
        /// shows this template instead of the sheet data.
        /// </summary>
        private void btnImportTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog File = new SaveFileDialog();
                File.Filter = HrmDbConst.Filter.ExcelFilterSave;
                DialogResult rs = File.ShowDialog();
                if (string.Equals(File.FileName, ""))
                {
                    return;
                }
                string sheetname = (string)this.cbo_Data.ComboBox.EditValue;
                System.Data.DataTable dataTableExport = GARRERIAMain.TableManager.LoadTableByFilter(DsSource, HrmDbConst.TableName.ExcelSheet,
                    "Table_Name = '" + EscapeFilterValue(sheetname) + "' and EocValue is not null and EocValue<>''");
                System.Data.DataTable dtTemp = new System.Data.DataTable();
                foreach (System.Data.DataRow mappingRow in DsSource.Tables[HrmDbConst.TableName.ExcelSheet].Rows)
                {
                    System.Data.DataColumn templateColumn = dtTemp.Columns.Add(mappingRow["EocField"].ToString().Trim());
                }
                dtTemp.AcceptChanges();
                grid.DataSource = dtTemp;
                grid.ExportToExcelOld(File.FileName);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer component container, if any, before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a file group (path box, Open, sheet combo, Import, Export Excel) and a data
        /// group (cbo_Data, Export template and two config buttons). Both config buttons start
        /// hidden. Export Excel is wired to ImportDestination_Excel, and the Export config button
        /// to btnImportDestination_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupFile = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txt_FileExcel = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnOpen = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cbo_SheetSource = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnImport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnExportExcel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cbo_Data = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnImportDestination = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnImportConfig = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnImportTemplate = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupData = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFile)).BeginInit();
            this.groupFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupData)).BeginInit();
            this.groupData.SuspendLayout();
            this.SuspendLayout();

            this.groupBox.Controls.Add(this.groupData);
            this.groupBox.Controls.Add(this.groupFile);
            this.groupBox.Size = new System.Drawing.Size(784, 90);

            this.groupGrid.Location = new System.Drawing.Point(0, 90);
            this.groupGrid.Size = new System.Drawing.Size(784, 431);

            this.groupBottom.Location = new System.Drawing.Point(0, 521);
            this.groupBottom.NoBorderColor = true;
            this.groupBottom.Size = new System.Drawing.Size(784, 40);

            this.groupFile.Controls.Add(this.txt_FileExcel);
            this.groupFile.Controls.Add(this.btnOpen);
            this.groupFile.Controls.Add(this.cbo_SheetSource);
            this.groupFile.Controls.Add(this.btnImport);
            this.groupFile.Controls.Add(this.btnExportExcel);
            this.groupFile.Location = new System.Drawing.Point(5, 5);
            this.groupFile.Name = "groupFile";
            this.groupFile.Size = new System.Drawing.Size(480, 80);
            this.groupFile.TabIndex = 0;
            this.groupFile.Text = "Excel file";

            this.txt_FileExcel.BackColor = System.Drawing.Color.Transparent;
            this.txt_FileExcel.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_FileExcel.HelpText = "";
            this.txt_FileExcel.LabelLength = 100;
            this.txt_FileExcel.LabelText = "Excel file";
            this.txt_FileExcel.Location = new System.Drawing.Point(6, 24);
            this.txt_FileExcel.Name = "txt_FileExcel";
            this.txt_FileExcel.Size = new System.Drawing.Size(360, 21);
            this.txt_FileExcel.TabIndex = 0;
            this.txt_FileExcel.Text = "Excel file";

            this.btnOpen.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.btnOpen.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnOpen.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnOpen.Appearance.Options.UseBackColor = true;
            this.btnOpen.Appearance.Options.UseFont = true;
            this.btnOpen.Appearance.Options.UseForeColor = true;
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpen.HelpText = "";
            this.btnOpen.Location = new System.Drawing.Point(372, 23);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(100, 23);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);

            this.cbo_SheetSource.HelpText = "";
            this.cbo_SheetSource.LabelLength = 100;
            this.cbo_SheetSource.LabelText = "";
            this.cbo_SheetSource.Location = new System.Drawing.Point(6, 50);
            this.cbo_SheetSource.Name = "cbo_SheetSource";
            this.cbo_SheetSource.Size = new System.Drawing.Size(260, 21);
            this.cbo_SheetSource.TabIndex = 2;
            this.cbo_SheetSource.ComboChange += new System.EventHandler(this.cboSheetSource_ComboChange);

            this.btnImport.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.btnImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnImport.Appearance.Options.UseBackColor = true;
            this.btnImport.Appearance.Options.UseFont = true;
            this.btnImport.Appearance.Options.UseForeColor = true;
            this.btnImport.HelpText = "";
            this.btnImport.Location = new System.Drawing.Point(272, 49);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(95, 23);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Import";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);

            this.btnExportExcel.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.btnExportExcel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnExportExcel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnExportExcel.Appearance.Options.UseBackColor = true;
            this.btnExportExcel.Appearance.Options.UseFont = true;
            this.btnExportExcel.Appearance.Options.UseForeColor = true;
            this.btnExportExcel.HelpText = "";
            this.btnExportExcel.Location = new System.Drawing.Point(372, 49);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(100, 23);
            this.btnExportExcel.TabIndex = 4;
            this.btnExportExcel.Text = "Export Excel";
            this.btnExportExcel.Click += new System.EventHandler(this.ImportDestination_Excel);

            this.cbo_Data.BackColor = System.Drawing.Color.Transparent;
            this.cbo_Data.HelpText = "";
            this.cbo_Data.LabelLength = 60;
            this.cbo_Data.LabelText = "Data";
            this.cbo_Data.Location = new System.Drawing.Point(6, 24);
            this.cbo_Data.Name = "cbo_Data";
            this.cbo_Data.Size = new System.Drawing.Size(278, 21);
            this.cbo_Data.TabIndex = 0;
            this.cbo_Data.Text = "Data";
            this.cbo_Data.ComboChange += new System.EventHandler(this.cboData_ComboChange);

            this.btnImportDestination.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.btnImportDestination.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnImportDestination.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnImportDestination.Appearance.Options.UseBackColor = true;
            this.btnImportDestination.Appearance.Options.UseFont = true;
            this.btnImportDestination.Appearance.Options.UseForeColor = true;
            this.btnImportDestination.HelpText = "";
            this.btnImportDestination.Location = new System.Drawing.Point(194, 50);
            this.btnImportDestination.Name = "btnImportDestination";
            this.btnImportDestination.Size = new System.Drawing.Size(90, 23);
            this.btnImportDestination.TabIndex = 3;
            this.btnImportDestination.Text = "Export config";
            this.btnImportDestination.Visible = false;
            this.btnImportDestination.Click += new System.EventHandler(this.btnImportDestination_Click);

            this.btnImportConfig.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.btnImportConfig.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnImportConfig.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnImportConfig.Appearance.Options.UseBackColor = true;
            this.btnImportConfig.Appearance.Options.UseFont = true;
            this.btnImportConfig.Appearance.Options.UseForeColor = true;
            this.btnImportConfig.HelpText = "";
            this.btnImportConfig.Location = new System.Drawing.Point(100, 50);
            this.btnImportConfig.Name = "btnImportConfig";
            this.btnImportConfig.Size = new System.Drawing.Size(90, 23);
            this.btnImportConfig.TabIndex = 2;
            this.btnImportConfig.Text = "Import config";
            this.btnImportConfig.Visible = false;
            this.btnImportConfig.Click += new System.EventHandler(this.btnImportConfig_Click);

            this.btnImportTemplate.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.btnImportTemplate.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnImportTemplate.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnImportTemplate.Appearance.Options.UseBackColor = true;
            this.btnImportTemplate.Appearance.Options.UseFont = true;
            this.btnImportTemplate.Appearance.Options.UseForeColor = true;
            this.btnImportTemplate.HelpText = "";
            this.btnImportTemplate.Location = new System.Drawing.Point(6, 50);
            this.btnImportTemplate.Name = "btnImportTemplate";
            this.btnImportTemplate.Size = new System.Drawing.Size(90, 23);
            this.btnImportTemplate.TabIndex = 1;
            this.btnImportTemplate.Text = "Export template";
            this.btnImportTemplate.Click += new System.EventHandler(this.btnImportTemplate_Click);

            this.groupData.Controls.Add(this.cbo_Data);
            this.groupData.Controls.Add(this.btnImportTemplate);
            this.groupData.Controls.Add(this.btnImportConfig);
            this.groupData.Controls.Add(this.btnImportDestination);
            this.groupData.Location = new System.Drawing.Point(490, 5);
            this.groupData.Name = "groupData";
            this.groupData.Size = new System.Drawing.Size(290, 80);
            this.groupData.TabIndex = 1;
            this.groupData.Text = "Data";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Name = "FrmImportEmployee";
            this.Text = "Import employees";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFile)).EndInit();
            this.groupFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupData)).EndInit();
            this.groupData.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
