/*
 * Event handlers for the employee detail form: they open modal editors for contract, position and
 * status history, load and export the employee photo, print the CV and rebuild a filtered lookup
 * list. Most editor handlers share one pattern on employeeMain: load the child data object if it
 * is still null, ask it for the date of the next record, show the editor modally, then reload that
 * child and Hr_Info whatever the dialog returned. The photo handlers read and write
 * Hr_Img.EMPLOYEE_PHOTO as a byte array. ReloadLookups calls CopyFilteredTable to swap a filtered
 * copy into the form's DataSet before binding a combo to it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.ShareUI;
using GARRERIA.HRMBusiness.HR;
using System.Drawing;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHrMain_EditDetail_v1 : FrmDataEditDetail
    {
        #region user method
        /// <summary>
        /// Replaces the table named tablename in dss with a filtered copy of src_tablename; strsql
        /// is the filter, but it is applied only when condition is not empty, otherwise every
        /// source row is copied.
        /// </summary>
        private void CopyFilteredTable(DataSet dss, string tablename, string src_tablename, string strsql, string condition)
        {
            try
            {
                DataTable dttable = new DataTable();
                // The view reads the source table without changing it; ToTable below produces an
                // independent table holding only the rows that pass the filter.
                DataView sdv = new DataView(dss.Tables[src_tablename]);
                if (condition != string.Empty)
                {
                    sdv.RowFilter = strsql;
                }
                dttable = sdv.ToTable();
                dttable.TableName = tablename;
                // The source must have a primary key, because only its first column is read and
                // set as the key of the copy; a compound key therefore becomes a single-column
                // key.
                DataColumn[] MYCOL = dss.Tables[src_tablename].PrimaryKey;
                dttable.PrimaryKey = new DataColumn[1] { dttable.Columns[MYCOL[0].ColumnName] };
                if (dttable != null)
                {
                    // Remove must come before Add. The copy already carries the name tablename,
                    // and a DataSet cannot hold two tables with the same name.
                    // DataTableCollection.Remove(string) throws ArgumentException when tablename
                    // is not already in dss, and that is not a GARRERIAException, so it leaves this
                    // method.
                    dss.Tables.Remove(tablename);
                    dss.Tables.Add(dttable);
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here, so ADO.NET errors such as a bad filter
                // expression reach the caller.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion
        #region Event Generate
        private void OpenContractEditor(object sender, EventArgs e)
        {
            try
            {
                // Contract data is loaded through the EMPLOYEE_INFO object type the first time it
                // is needed.
                if (employeeMain.Hr_Contract == null)
                    employeeMain.LoadData(ObjectConstantsAndEnums.CreateInstance((int)ObjectConstantsAndEnums.ObjInfo.EMPLOYEE_INFO));
                DateTime NextRec = employeeMain.Hr_Contract.GetDateTimeNextRecord(string.Empty);//date next new
                // Opens the contract editor with true and a null key, while
                // OpenContractEditorForEmployee passes false and the current EMP_INFO_ID in the
                // same positions.
                FrmHr_Employee_Contract_EditDetail fee = new FrmHr_Employee_Contract_EditDetail(base.GARRERIAMain, null, true, true, null, "", employeeId, this.employeeIdText.Textbox.EditValue.ToString(), NextRec/*Input date next new*/);
                DialogResult rs = fee.ShowDialog();
                // Both data objects are reloaded whatever the dialog returned; rs is not read.
                employeeMain.Hr_Contract.LoadData();
                employeeMain.Hr_Info.LoadData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void OpenContractEditorForEmployee(object sender, EventArgs e)
        {
            // Runs only when Hr_Info holds exactly one row; with zero or several rows the click
            // does nothing, and without a try block any exception reaches the caller.
            if (this.employeeMain.Hr_Info.DataTable.Rows.Count == 1)
            {
                if (employeeMain.Hr_Contract == null)
                    employeeMain.LoadData(ObjectConstantsAndEnums.CreateInstance((int)ObjectConstantsAndEnums.ObjInfo.EMPLOYEE_INFO));
               DateTime NextRec = employeeMain.Hr_Contract.GetDateTimeNextRecord(string.Empty);
                // The key of the single Hr_Info row selects which contract record the editor
                // opens.
                object emp_info_id = this.employeeMain.Hr_Info.DataTable.Rows[0]["EMP_INFO_ID"];
                FrmHr_Employee_Contract_EditDetail fee = new FrmHr_Employee_Contract_EditDetail(base.GARRERIAMain, null, false, true, emp_info_id,"", employeeId, this.employeeIdText.Textbox.EditValue.ToString(), NextRec);
                DialogResult rs = fee.ShowDialog();
                employeeMain.Hr_Contract.LoadData();
                employeeMain.Hr_Info.LoadData();
            }
        }

        private void OpenPositionEditor(object sender, EventArgs e)
        {
            try
            {
                if (employeeMain.Hr_Position == null)
                    employeeMain.LoadData(ObjectConstantsAndEnums.CreateInstance((int)ObjectConstantsAndEnums.ObjInfo.EMPLOYEE_POSITION_HISTORY));
                // Unlike the contract call, this GetDateTimeNextRecord overload takes no argument.
                DateTime NextRec = employeeMain.Hr_Position.GetDateTimeNextRecord();//date next new
                FrmHr_Employee_Position_EditDetail fUTProjectReg = new FrmHr_Employee_Position_EditDetail(base.GARRERIAMain, null, true, true, null,"",employeeId, this.employeeIdText.Textbox.EditValue.ToString(), NextRec/*Input date next new*/);
                DialogResult rs = fUTProjectReg.ShowDialog();
                employeeMain.Hr_Position.LoadData();
                employeeMain.Hr_Info.LoadData();
                // Result_close is set to OK even when the position dialog was cancelled.
                this.Result_close = System.Windows.Forms.DialogResult.OK;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        private void OpenPositionEditorForEmployee(object sender, EventArgs e)
        {
            if (this.employeeMain.Hr_Info.DataTable.Rows.Count == 1)
            {
                if (employeeMain.Hr_Position == null)
                    employeeMain.LoadData(ObjectConstantsAndEnums.CreateInstance((int)ObjectConstantsAndEnums.ObjInfo.EMPLOYEE_POSITION_HISTORY));
                DateTime NextRec = employeeMain.Hr_Position.GetDateTimeNextRecord();
                // EMP_POSITION_ID from the single Hr_Info row picks the position record passed to
                // the editor.
                object emp_position_id = this.employeeMain.Hr_Info.DataTable.Rows[0]["EMP_POSITION_ID"];
                FrmHr_Employee_Position_EditDetail fUTProjectReg = new FrmHr_Employee_Position_EditDetail(base.GARRERIAMain, null, false, true, emp_position_id,"",employeeId, this.employeeIdText.Textbox.EditValue.ToString(), NextRec);
                DialogResult rs = fUTProjectReg.ShowDialog();
                employeeMain.Hr_Position.LoadData();
                employeeMain.Hr_Info.LoadData();
                this.Result_close = System.Windows.Forms.DialogResult.OK;
            }

        }

        private void BrowsePhoto(object sender, EventArgs e)
        {
            Image img = photoEdit.Image;
            OpenFileDialog opFile = new OpenFileDialog();
            // FilterIndex is 1-based, so index 2 preselects the second entry of the picture filter
            // string.
            opFile.Filter = ObjectConstantsAndEnums.CreateInstance((int)ObjectConstantsAndEnums.SodlgFile.strPicture);
            opFile.FilterIndex = 2;
            if (opFile.ShowDialog() == DialogResult.OK)
            {
                //Set image property of picture box control
                img = Image.FromFile(opFile.FileName);
                photoEdit.Image = img;
                // The bytes are stored immediately, so the new photo lands in Hr_Img without a
                // separate conversion step at save time; a cancelled dialog leaves both the
                // control and Hr_Img unchanged.
                employeeMain.Hr_Img.EMPLOYEE_PHOTO = imageToByteArray(img);
            }
        }
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            // ImageConverter encodes the GDI+ image into a byte array, the same form in which
            // EMPLOYEE_PHOTO is read back by ExportPhoto.
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(imageIn, typeof(byte[]));
        }
        /// <summary>
        /// Save Employee Photo to a file
        /// </summary>
        private void ExportPhoto(object sender, EventArgs e)
        {
            try
            {
                // With no Hr_Img, no rows or a null first row the handler exits silently; the
                // PickFileUnavailable message appears only past these three checks.
                if (employeeMain.Hr_Img != null)
                {
                    if (employeeMain.Hr_Img.DataTable.Rows.Count > 0)
                    {
                        if (employeeMain.Hr_Img.DataTable.Rows[0] != null)
                        {

                            string strEmpID = employeeMain.Hr_Img.DataTable.Rows[0]["WORK_ID"].ToString();
                            string strFullName = this.employeeIdText.Textbox.EditValue.ToString();
                            byte[] data = employeeMain.Hr_Img.EMPLOYEE_PHOTO;
                            if (data != null)
                            {
                                if (strEmpID != string.Empty)
                                {
                                    if (strFullName != string.Empty)
                                    {
                                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                                        saveFileDialog.Title = "Save" + " " + "Image";
                                        saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
                                        saveFileDialog.Filter = ObjectConstantsAndEnums.CreateInstance((int)ObjectConstantsAndEnums.SodlgFile.strPicture);
                                        saveFileDialog.FilterIndex = 2;
                                        // The suggested name joins WORK_ID and the employee text,
                                        // for example WORK_ID E01 and text A give E01_A.
                                        saveFileDialog.FileName = strEmpID + "_" + strFullName;
                                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                                        {
                                            // OpenFile creates or overwrites the chosen file; the
                                            // stored bytes are written unchanged, so the file
                                            // holds whatever encoding the photo was saved in.
                                            FileStream fs = (FileStream)saveFileDialog.OpenFile();

                                            //write to file
                                            fs.Write(data, 0, data.Length);
                                            // The stream is closed before the file is offered for
                                            // opening, so the launched program does not find it
                                            // still held by this process.
                                            fs.Close();
                                            GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("SAVESUCCESS"));

                                            if (GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("FTSHR", "PickFileNotExcute")) == DialogResult.Yes)
                                            {
                                                try
                                                {
                                                    System.Diagnostics.Process P = new System.Diagnostics.Process();
                                                    P.StartInfo.FileName = fs.Name;
                                                    P.StartInfo.Verb = ObjectConstantsAndEnums.CreateInstance((int)ObjectConstantsAndEnums.SodlgFile.strOpen);
                                                    P.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
                                                    // Starts the file through the shell with the verb
                                                    // taken from ObjectConstantsAndEnums, so the program
                                                    // registered for that file type opens it.
                                                    P.Start();
                                                }
                                                catch
                                                {
                                                    // Any launch failure, not only GARRERIAException,
                                                    // ends here with the generic Err:0 message.
                                                    GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("Err:0"));
                                                }
                                            }
                                        }
                                        // Returning here skips the unavailable message even when
                                        // the user cancels the save dialog.
                                        return;
                                    }
                                }
                            }
                            // Reached when the photo bytes are null or WORK_ID or the employee
                            // text is empty.
                            GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("FTSHR", "PickFileUnavailable"));
                        }
                    }
                }

            }
            catch (GARRERIAException ex)
            {
                // The shown text joins the exception ID, the literal Err:0 and the extra
                // information with no separators.
                GARRERIAMessageBox.ShowErrorMessage(ex.ExceptionID + "Err:0" + ex.ExtraInformation);
            }
        }

        private void OpenStatusEditorForEmployee(object sender, EventArgs e)
        {
            // Like the other ForEmployee handlers, does nothing unless Hr_Info has exactly one
            // row.
            if (this.employeeMain.Hr_Info.DataTable.Rows.Count == 1)
            {
                if (employeeMain.Hr_Status == null)
                    employeeMain.LoadData(ObjectConstantsAndEnums.CreateInstance((int)ObjectConstantsAndEnums.ObjInfo.EMPLOYEE_STATUS_HISTORY));
                DateTime NextRec = employeeMain.Hr_Status.GetDateTimeNextRecord();
                object emp_status_id = this.employeeMain.Hr_Info.DataTable.Rows[0]["EMP_STATUS_ID"];
                // The final true and the EMP_STATUS_ID of the current row open the existing status
                // record in the editor.
                FrmHr_Employee_Status_EditDetail fUTProjectReg = new FrmHr_Employee_Status_EditDetail(base.GARRERIAMain, null, false, true, emp_status_id,"", employeeId, this.employeeIdText.Textbox.EditValue.ToString(), NextRec, true);
                DialogResult rs = fUTProjectReg.ShowDialog();
                employeeMain.Hr_Status.LoadData();
                employeeMain.Hr_Info.LoadData();
                this.Result_close = System.Windows.Forms.DialogResult.OK;
            }

        }

        private void OpenLeaveStatusEditor(object sender, EventArgs e)
        {
            if (employeeMain.Hr_Status == null)
                employeeMain.LoadData(ObjectConstantsAndEnums.CreateInstance((int)ObjectConstantsAndEnums.ObjInfo.EMPLOYEE_STATUS_HISTORY));
            // With no value selected in cmbProvince the editor is opened with the leave flag set;
            // otherwise the flag comes from looking up the selected value in the
            // DM_EMPLOYEE_STATUS table.
            if (Convert.ToString(cmbProvince.ComboBox.EditValue) != string.Empty)
            {
                isLoaded = Dm_Employee_Status.GetEmployee_Is_Leave_Reason(cmbProvince.ComboBox.EditValue.ToString(), base.DataObject.DataSet.Tables["DM_EMPLOYEE_STATUS"]);
            }
            else
            {
                isLoaded = true;
            }
            DateTime NextRec = employeeMain.Hr_Status.GetDateTimeNextRecord();
            // The last argument is true when isLoaded converts to 1; a bool true converts to 1,
            // false to 0.
            FrmHr_Employee_Status_EditDetail fUTProjectReg = new FrmHr_Employee_Status_EditDetail(base.GARRERIAMain, null, true, true, null,"", employeeId, this.employeeIdText.Textbox.EditValue.ToString(), NextRec, Convert.ToInt32(isLoaded) == 1 /*Leave*/);
            DialogResult rs = fUTProjectReg.ShowDialog();
            employeeMain.Hr_Status.LoadData();
            employeeMain.Hr_Info.LoadData();
            // This handler has no try block, so a GARRERIAException from loading or from the
            // dialog reaches the caller.
            this.Result_close = System.Windows.Forms.DialogResult.OK;
        }

        private void OpenStatusEditor(object sender, EventArgs e)
        {
            if (employeeMain.Hr_Status == null)
                employeeMain.LoadData(ObjectConstantsAndEnums.CreateInstance((int)ObjectConstantsAndEnums.ObjInfo.EMPLOYEE_STATUS_HISTORY));
            DateTime NextRec = employeeMain.Hr_Status.GetDateTimeNextRecord();
            // Same as OpenLeaveStatusEditor except that the final flag is always true and no
            // lookup is made.
            FrmHr_Employee_Status_EditDetail fUTProjectReg = new FrmHr_Employee_Status_EditDetail(base.GARRERIAMain, null, true, true, null, "", employeeId, this.employeeIdText.Textbox.EditValue.ToString(), NextRec, true);
            DialogResult rs = fUTProjectReg.ShowDialog();
            employeeMain.Hr_Status.LoadData();
            employeeMain.Hr_Info.LoadData();
            this.Result_close = System.Windows.Forms.DialogResult.OK;
        }

        private void OnNoOpClick(object sender, EventArgs e)
        {
        }
        #endregion
        #region Overrides
        /// <summary>
        /// PrintReport
        /// </summary>
        public override void PrintRecord()
        {
            // The CV dialog opens only while the toolbar allows printing; its result is discarded.
            if (ToolBar.PrintEnable)
            {
                DialogResult rs = new FrmHr_Employee_PrintCV_V2(base.GARRERIAMain, ObjectConstantsAndEnums.CreateInstance((int)ObjectConstantsAndEnums.ObjInfo.EMPLOYEE_INFO), employeeId).ShowDialog();
            }
        }
        #endregion

        private void ReloadLookups(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = base.DataObject.DataSet;
                string tablename = "DM_EMPLOYEE_POSITION_ADD";
                // Single quotes in the value are doubled so the filter stays a valid string
                // literal, for example O'B becomes STATUS_CODE = 'O''B'; a null value yields
                // STATUS_CODE = '' through the null-conditional operator.
                string strsql = "STATUS_CODE = " + "'"+ cmbContractType.ComboBox.EditValue?.ToString().Replace("'", "''") + "'";
                // The raw value is passed as condition, so with nothing selected Convert.ToString
                // gives an empty string, the filter is skipped and every DM_EMPLOYEE_POSITION row
                // is copied.
                CopyFilteredTable(ds, tablename, "DM_EMPLOYEE_POSITION", strsql, Convert.ToString(cmbContractType.ComboBox.EditValue));
                // The combo is bound to the copied table, not the source table, so it shows only
                // positions matching the selected STATUS_CODE.
                cmbTrainingLevel.Set(base.GARRERIAMain, tablename, base.DataObject.DataSet, "STATUS_CODE", "STATUS_NAME",
                               ComboComType.NameOnly, true);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
