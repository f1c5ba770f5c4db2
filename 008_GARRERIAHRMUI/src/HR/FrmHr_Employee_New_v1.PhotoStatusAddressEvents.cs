/*
 * Event handlers for an employee edit form, all working on the shared employeeManager tables,
 * DataObject.DataSet, contractEditKey and the text in contractNoBox. The add and new handlers for
 * positions and statuses open a detail editor modally with the next effective date, then reload
 * the affected table and Hr_Info and set Result_close to Yes. The photo handlers move an image
 * between a file, photoPicture and the byte array in Hr_Img.EMPLOYEE_PHOTO. The combo handlers
 * build filtered tables from one shared source table and rebind or sync combos by finding rows
 * through its primary key.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;

using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_v1 : FrmDataEditDetail
    {
        #region "event - control"

        /// <summary>
        /// Opens the position editor with no company id; ShowDialog blocks, so the reloads below
        /// run only after the editor closes.
        /// </summary>
        private void OnAddPositionClick(object sender, EventArgs e)
        {
            try
            {
                // The next-record date is computed before the dialog opens and handed to the
                // editor as its starting effective date.
                DateTime EFF_DATE = employeeManager.Hr_Position.GetDateTimeNextRecord();

                FrmHr_Employee_Position_EditDetail frmEditDetail
                    = new FrmHr_Employee_Position_EditDetail(this.GARRERIAMain, null, Lookups.IntLookup.Get(635236) != 0, Lookups.IntLookup.Get(635240) != 0
                    , null, "", contractEditKey, contractNoBox.Textbox.EditValue.ToString(), EFF_DATE);

                frmEditDetail.ShowDialog();

                // The reloads run whether the editor saved or was cancelled, because the dialog
                // result is not checked.
                employeeManager.Hr_Position.LoadData();
                employeeManager.Hr_Info.LoadData();
                // Result_close becomes Yes on every path that reaches this line, including a
                // cancelled editor.
                Result_close = DialogResult.Yes;
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; any other exception type leaves the
                // handler.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Lets the user pick an image, shows it in photoPicture and stores its encoded bytes in
        /// Hr_Img.EMPLOYEE_PHOTO, the array the save handler writes out. If the dialog is
        /// cancelled, neither the picture nor the stored bytes change.
        /// </summary>
        private void OnBrowsePhotoClick(object sender, EventArgs e)
        {
            Image img = photoPicture.Image;

            OpenFileDialog dlg = new OpenFileDialog();
            // A filter is a label and its patterns separated by a bar; FilterIndex is 1-based, so
            // 1 selects this single entry.
            dlg.Filter = "Images (*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";
            dlg.FilterIndex = 1;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Image.FromFile keeps the source file open for as long as the Image object
                // exists, so the chosen file stays locked while it is displayed.
                img = Image.FromFile(dlg.FileName);
                photoPicture.Image = img;

                // The stored bytes come from re-encoding the loaded Image, not from reading the
                // file's raw bytes.
                employeeManager.Hr_Img.EMPLOYEE_PHOTO = imageToByteArray(img);
            }
        }

        /// <summary>
        /// ImageConverter serialises the Image into an encoded byte array; the cast holds because
        /// byte[] is the requested target type.
        /// </summary>
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(imageIn, typeof(byte[]));
        }

        /// <summary>
        /// Writes the stored photo bytes to a file the user chooses and then offers to open it. If
        /// Hr_Img is null or has no rows, the handler does nothing and shows nothing. Past that, a
        /// missing photo, an empty image type or an empty text in contractNoBox each lead to the
        /// same no-data message.
        /// </summary>
        private void OnSavePhotoClick(object sender, EventArgs e)
        {
            try
            {
                if (employeeManager.Hr_Img != null)
                {
                    if (employeeManager.Hr_Img.DataTable.Rows.Count > 0)
                    {
                        if (employeeManager.Hr_Img.DataTable.Rows[0] != null)
                        {
                            // A DBNull cell turns into an empty string through ToString, so a row
                            // with no value in this column leads to the no-data branch.
                            string imageType = employeeManager.Hr_Img.DataTable.Rows[0][Lookups.StringLookup.Get(4996)].ToString();
                            string employeeId = contractNoBox.Textbox.EditValue.ToString();

                            // Each switch on a bool works as an if: the true or false case is the
                            // passing branch and default shows the message.
                            switch (employeeManager.Hr_Img.EMPLOYEE_PHOTO == null)
                            {
                                case false:
                                    switch (!imageType.Equals(string.Empty))
                                    {
                                        case true:
                                            switch (!employeeId.Equals(string.Empty))
                                            {
                                                case true:
                                                    SaveFileDialog dlg = new SaveFileDialog();
                                                    dlg.Title = "Save attachment file";
                                                    // The dialog starts in the process's current working
                                                    // directory.
                                                    dlg.InitialDirectory = Directory.GetCurrentDirectory();
                                                    dlg.Filter = "Images (*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";
                                                    dlg.FilterIndex = 1;
                                                    // The suggested name is the image type, a dot, then
                                                    // the contractNoBox text; for example "A" and "100"
                                                    // give "A.100".
                                                    dlg.FileName = string.Format("{0}.{1}", imageType, employeeId);

                                                    if (dlg.ShowDialog() == DialogResult.OK)
                                                    {
                                                        // SaveFileDialog.OpenFile creates or truncates the
                                                        // chosen file; the cast to FileStream gives access
                                                        // to Name, the full path used below.
                                                        FileStream Stream = (FileStream)dlg.OpenFile();
                                                        // The whole photo array goes to the file in a single
                                                        // Write call.
                                                        Stream.Write(employeeManager.Hr_Img.EMPLOYEE_PHOTO, 0, employeeManager.Hr_Img.EMPLOYEE_PHOTO.Length);
                                                        // The stream is closed before the prompt, so the
                                                        // file has been written by the time the user is
                                                        // asked to open it.
                                                        Stream.Close();

                                                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Msg000001"));

                                                        // The Yes/No prompt text comes from the localized
                                                        // resources under the given section and key.
                                                        if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Text_Menu_ExportEmployeeToExcel",
                                                            "Msg000004")) == System.Windows.Forms.DialogResult.Yes)
                                                        {
                                                            try
                                                            {
                                                                // Starting a process with a file path and the Open
                                                                // verb has the shell open the file with the
                                                                // application registered for its extension.
                                                                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                                                                proc.StartInfo.FileName = Stream.Name;
                                                                proc.StartInfo.Verb = "Open";
                                                                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                                                                proc.Start();
                                                            }
                                                            catch
                                                            {
                                                                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("Send mail Error."));
                                                            }
                                                        }
                                                    }

                                                    break;

                                                default:
                                                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Common", "Text_Info_NoData"));

                                                    break;
                                            }

                                            break;

                                        default:
                                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Common", "Text_Info_NoData"));

                                            break;
                                    }

                                    break;

                                default:
                                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Common", "Text_Info_NoData"));

                                    break;
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // This handler shows ExceptionID and ExtraInformation, while the other handlers in
                // the form show Message.
                GARRERIAMessageBox.ShowErrorMessage(ex.ExceptionID + ": " + ex.ExtraInformation);
            }
        }

        /// <summary>
        /// Works like OnAddPositionClick, but it also passes the company id from the first Hr_Info
        /// row, uses other lookup flags and has no try/catch. With no Hr_Info rows it returns
        /// without any message, since row 0 could not be read.
        /// </summary>
        private void OnAddFirstPositionClick(object sender, EventArgs e)
        {
            if (this.employeeManager.Hr_Info.DataTable.Rows.Count == 0) return;

            DateTime EFF_DATE = employeeManager.Hr_Position.GetDateTimeNextRecord();
            // COMPANY_ID is passed on as a plain object, so a DBNull cell reaches the editor
            // unchanged.
            object companyId = employeeManager.Hr_Info.DataTable.Rows[0]["COMPANY_ID"];

            FrmHr_Employee_Position_EditDetail frmEditDetail
                  = new FrmHr_Employee_Position_EditDetail(this.GARRERIAMain, null, Lookups.IntLookup.Get(635296) != 0
                  , Lookups.IntLookup.Get(635300) != 0, companyId, ""
                  , contractEditKey, contractNoBox.Textbox.EditValue.ToString(), EFF_DATE);

            frmEditDetail.ShowDialog();

            this.employeeManager.Hr_Position.LoadData();
            this.employeeManager.Hr_Info.LoadData();
            this.Result_close = DialogResult.Yes;
        }

        /// <summary>
        /// Follows the pattern of OnAddFirstPositionClick for statuses: it returns early when
        /// Hr_Info is empty, passes the first row's COMPANY_ID and always passes false as the
        /// editor's last argument.
        /// </summary>
        private void OnAddFirstStatusClick(object sender, EventArgs e)
        {
            if (this.employeeManager.Hr_Info.DataTable.Rows.Count == 0) return;

            DateTime EFF_DATE = this.employeeManager.Hr_Status.GetDateTimeNextRecord();
            object companyId = this.employeeManager.Hr_Info.DataTable.Rows[0]["COMPANY_ID"];

            FrmHr_Employee_Status_EditDetail frmEditDetail = new
                FrmHr_Employee_Status_EditDetail(this.GARRERIAMain, null, Lookups.IntLookup.Get(635316) != 0, Lookups.IntLookup.Get(635320) != 0
                   , companyId, "", contractEditKey, contractNoBox.Textbox.EditValue.ToString(), EFF_DATE, false);

            frmEditDetail.ShowDialog();

            this.employeeManager.Hr_Status.LoadData();
            this.employeeManager.Hr_Info.LoadData();
            this.Result_close = DialogResult.Yes;

        }

        /// <summary>
        /// Works out isDataBound from the comboBoxField10 selection and passes it as the status
        /// editor's last argument, with no company id.
        /// </summary>
        private void OnAddStatusClick(object sender, EventArgs e)
        {
            // A non-empty selection is checked against the table named by the lookup; an empty
            // selection takes a fixed flag from IntLookup instead.
            if (comboBoxField10.ComboBox.EditValue.ToString() != string.Empty)
            {
                // isDataBound is a field, not a local, so the value set here remains after the
                // handler returns.
                isDataBound = Dm_Employee_Status.GetEmployee_Is_Leave_Reason(comboBoxField10.ComboBox.EditValue.ToString(),
                    this.DataObject.DataSet.Tables[Lookups.StringLookup.Get(25844)]);
            }
            else
            {
                isDataBound = Lookups.IntLookup.Get(635332) != 0;
            }

            DateTime EFF_DATE = this.employeeManager.Hr_Status.GetDateTimeNextRecord();

            FrmHr_Employee_Status_EditDetail frmEditDetail = new
                FrmHr_Employee_Status_EditDetail(this.GARRERIAMain, null, Lookups.IntLookup.Get(635336) != 0, Lookups.IntLookup.Get(635340) != 0
                   , null, "", contractEditKey, contractNoBox.Textbox.EditValue.ToString(), EFF_DATE, (isDataBound == true ? true : false));

            frmEditDetail.ShowDialog();

            this.employeeManager.Hr_Status.LoadData();
            this.employeeManager.Hr_Info.LoadData();
            this.Result_close = DialogResult.Yes;
        }

        /// <summary>
        /// Same as OnAddStatusClick, except that the editor's last flag comes straight from a
        /// lookup and not from the comboBoxField10 selection.
        /// </summary>
        private void OnNewStatusClick(object sender, EventArgs e)
        {
            DateTime EFF_DATE = this.employeeManager.Hr_Status.GetDateTimeNextRecord();

            FrmHr_Employee_Status_EditDetail frmEditDetail = new
                FrmHr_Employee_Status_EditDetail(this.GARRERIAMain, null, Lookups.IntLookup.Get(635352) != 0, Lookups.IntLookup.Get(635356) != 0
                   , null, "", contractEditKey, contractNoBox.Textbox.EditValue.ToString(), EFF_DATE, Lookups.IntLookup.Get(635360) != 0);

            frmEditDetail.ShowDialog();

            this.employeeManager.Hr_Status.LoadData();
            this.employeeManager.Hr_Info.LoadData();
            this.Result_close = DialogResult.Yes;
        }

        /// <summary>
        /// Empty handler; any event wired to it does nothing.
        /// </summary>
        private void OnNoOpClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the CV print form modally for contractEditKey, but only while the toolbar has
        /// printing enabled; the dialog result is not used.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.ToolBar.PrintEnable)
            {
                DialogResult dlgResult = new
                    FrmHr_Employee_PrintCV_V2(this.GARRERIAMain, "EmployeeId", contractEditKey).ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds a filtered table from the shared source table for the value in comboBoxField7,
        /// then binds comboBoxField8 to it.
        /// </summary>
        private void OnLoadCountryCombo(object sender, EventArgs e)
        {
            try
            {
                DataSet employeeDataSet = this.DataObject.DataSet;
                // The same lookup key names both the table created below and the table
                // comboBoxField8 is bound to, so the combo shows exactly the rows just filtered.
                string tableName = Lookups.StringLookup.Get(915803);
                string sourceTable = Lookups.StringLookup.Get(136541);
                string filterPrefix = Lookups.StringLookup.Get(446064);
                object selected = comboBoxField7.ComboBox.EditValue;
                // A null EditValue gives null text, which string.Concat treats as an empty string.
                string selectedText = selected == null ? null : selected.ToString();

                // The row filter is the prefix, then the selected value, then the closing part,
                // joined together. A null selection contributes nothing, which leaves only the
                // prefix and the closing part. The last argument is then an empty string.
                CreateFilteredTable(employeeDataSet, tableName, sourceTable,
                    string.Concat(filterPrefix, selectedText, Lookups.StringLookup.Get(6511)),
                    selectedText ?? string.Empty);

                comboBoxField8.Set(this.GARRERIAMain, Lookups.StringLookup.Get(915803), this.DataObject.DataSet,
                    Lookups.StringLookup.Get(189320), Lookups.StringLookup.Get(189293),
                    (ComboComType)Lookups.IntLookup.Get(635368), Lookups.IntLookup.Get(635372) != 0);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors OnLoadCountryCombo: it filters the same source table by the value in
        /// comboBoxField9 into its own table and binds cityCombo to that table.
        /// </summary>
        private void OnLoadCityCombo(object sender, EventArgs e)
        {
            try
            {
                DataSet employeeDataSet = this.DataObject.DataSet;
                string tableName = Lookups.StringLookup.Get(915731);
                string sourceTable = Lookups.StringLookup.Get(136541);
                string filterPrefix = Lookups.StringLookup.Get(446064);
                object selected = comboBoxField9.ComboBox.EditValue;
                string selectedText = selected == null ? null : selected.ToString();

                CreateFilteredTable(employeeDataSet, tableName, sourceTable,
                    string.Concat(filterPrefix, selectedText, Lookups.StringLookup.Get(6511)),
                    selectedText ?? string.Empty);

                cityCombo.Set(this.GARRERIAMain, Lookups.StringLookup.Get(915731), this.DataObject.DataSet,
                    Lookups.StringLookup.Get(189320), Lookups.StringLookup.Get(189293),
                    (ComboComType)Lookups.IntLookup.Get(635376), Lookups.IntLookup.Get(635380) != 0);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Finds the source-table row whose primary key equals the cityCombo value and copies one
        /// of its columns into comboBoxField9. When no row matches, comboBoxField9 keeps its value.
        /// </summary>
        private void OnCityChanged(object sender, EventArgs e)
        {
            try
            {
                // Rows.Find searches by the table's primary key, so the source table needs one for
                // this lookup to work.
                DataRow dr = this.DataObject.DataSet.Tables[Lookups.StringLookup.Get(136541)].Rows.Find(cityCombo.ComboBox.EditValue.ToString());
                if (dr != null)
                {
                    comboBoxField9.ComboBox.EditValue = dr[Lookups.StringLookup.Get(184837)].ToString();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Does for comboBoxField8 and comboBoxField7 what OnCityChanged does for cityCombo and
        /// comboBoxField9, looking up the same source table and reading the same column.
        /// </summary>
        private void OnCountryChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = this.DataObject.DataSet.Tables[Lookups.StringLookup.Get(136541)].Rows.Find(comboBoxField8.ComboBox.EditValue.ToString());
                if (dr != null)
                {
                    comboBoxField7.ComboBox.EditValue = dr[Lookups.StringLookup.Get(184837)].ToString();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Binds comboBoxField7 and comboBoxField8 to their tables, then sets both from the
        /// source-table row keyed by the comboBoxField15 value.
        /// </summary>
        private void OnLoadAddressCombos(object sender, EventArgs e)
        {
            try
            {
                comboBoxField7.Set(this.GARRERIAMain, Lookups.StringLookup.Get(136508), this.DataObject.DataSet,
                    Lookups.StringLookup.Get(184837), Lookups.StringLookup.Get(184860),
                    (ComboComType)Lookups.IntLookup.Get(635384), Lookups.IntLookup.Get(635388) != 0);
                // comboBoxField8 is bound directly to the unfiltered source table here, unlike the
                // filtered binding in OnLoadCountryCombo.
                comboBoxField8.Set(this.GARRERIAMain, Lookups.StringLookup.Get(136541), this.DataObject.DataSet,
                    Lookups.StringLookup.Get(189320), Lookups.StringLookup.Get(189293),
                    (ComboComType)Lookups.IntLookup.Get(635392), Lookups.IntLookup.Get(635396) != 0);

                DataRow dr = this.DataObject.DataSet.Tables[Lookups.StringLookup.Get(136541)].Rows.Find(comboBoxField15.ComboBox.EditValue.ToString());
                if (dr != null)
                {
                    // Each value assigned here comes from the same column that was passed first to
                    // that combo's Set call above, so it matches that combo's bound column.
                    comboBoxField7.ComboBox.EditValue = dr[Lookups.StringLookup.Get(184837)].ToString();
                    comboBoxField8.ComboBox.EditValue = dr[Lookups.StringLookup.Get(189320)].ToString();

                    // The Hr_Address values are written only when the form's first data row has
                    // the row state given by the lookup, and Hr_Address must then hold a row at
                    // index 0.
                    if (this.DataObject.DataTable.Rows[0].RowState == (DataRowState)Lookups.IntLookup.Get(635404))
                    {
                        // The same two values go into the first Hr_Address row, so the address
                        // data agrees with the combos.
                        this.employeeManager.Hr_Address.DataTable.Rows[0][Lookups.StringLookup.Get(933832)] = dr[Lookups.StringLookup.Get(184837)].ToString();
                        this.employeeManager.Hr_Address.DataTable.Rows[0][Lookups.StringLookup.Get(933867)] = dr[Lookups.StringLookup.Get(189320)].ToString();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
