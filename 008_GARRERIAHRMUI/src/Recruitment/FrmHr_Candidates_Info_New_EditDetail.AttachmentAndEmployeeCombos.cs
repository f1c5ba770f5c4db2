/*
 * Event handlers on the candidate edit form: they open child lists for the candidate's
 * certifications and education, write the stored attachment to a temp file and show it, fill three
 * employee pickers from a selection dialog, and keep two pairs of combo boxes in step. Each temp
 * path that OpenAttachment creates is added to itemList, and OnClosing deletes those files when
 * the form closes. The fill handlers rebuild a filtered table in DataObject.DataSet from a parent
 * combo's value and rebind the child combo to it. The sync handlers go the other way, finding the
 * child's selected row and setting the parent from it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.HRM;
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Info_New_EditDetail : Base.Forms.FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Opens the certification list as a modal dialog for the current candidate. A non-blank id
        /// in candidateIdBox is required. Candidates_Id is copied from that box only while it is
        /// still blank, so an id already set on the form wins over the box.
        /// </summary>
        private void OpenCertificationList(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(candidateIdBox.Textbox.EditValue.ToString().Trim()))
                {
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetString("msgSelectEmployee"));
                    return;
                }
                if (string.IsNullOrWhiteSpace(Candidates_Id))
                {
                    Candidates_Id = candidateIdBox.Textbox.EditValue.ToString().Trim();
                }
                new FrmHr_Candidates_Certification_EditList(base.GARRERIAMain, Candidates_Id)
                {
                    MdiParent = base.GARRERIAMain.ParentForm
                }.ShowDialog();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Uses the same guard and id handling as OpenCertificationList. The education list also
        /// receives an empty string and !IsModify, so its last argument is true whenever the form
        /// is not in modify mode.
        /// </summary>
        private void OpenEducationList(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(candidateIdBox.Textbox.EditValue.ToString().Trim()))
                {
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetString("msgSelectEmployee"));
                    return;
                }
                if (string.IsNullOrWhiteSpace(Candidates_Id))
                {
                    Candidates_Id = candidateIdBox.Textbox.EditValue.ToString().Trim();
                }
                new FrmHr_Candidates_Education_EditList(base.GARRERIAMain, Candidates_Id, string.Empty, !IsModify)
                {
                    MdiParent = base.GARRERIAMain.ParentForm
                }.ShowDialog();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Writes the bytes of the first attachment row to a temp file and opens that file. Nothing
        /// happens when the attachment table has no rows.
        /// </summary>
        private void OpenAttachment(object sender, EventArgs e)
        {
            try
            {
                if (mHr_Candidates_Other_New.DataTable.Rows.Count > 0)
                {
                    string extension = string.Empty;
                    string fileName = string.Empty;
                    extension = mHr_Candidates_Other_New.DataTable.Rows[0]["Candidates_Other_ExtendName"].ToString();
                    // The name is a fixed prefix, then the personal column, then "_", then the
                    // recruitment resource column, all taken from row 0 of the info table. For
                    // example, values "A" and "B" give prefix + "A_B", and the extension is
                    // appended after that.
                    fileName = StringTable.Get(916593) + mHr_Candidates_Info_New.DataTable.Rows[0]["Candidates_Info_Personal"].ToString() + "_" + mHr_Candidates_Info_New.DataTable.Rows[0]["Candidates_Info_Personal_ResourceName_Recruitment"].ToString();
                    // ToFileName replaces characters that file names cannot contain, so candidate
                    // data can safely form part of the temp path.
                    string tempFilePath = Path.Combine(Path.GetTempPath(), ToFileName(fileName + extension));
                    // Only extensions for which TranslateCode returns non-empty text are written
                    // and opened. Any other extension shows the browse-picture message instead.
                    if (TranslateCode(extension) != string.Empty)
                    {
                        // The path is recorded before the file is written, so OnClosing deletes it
                        // even when a later step throws.
                        itemList.Add(tempFilePath);
                        byte[] fileBytes = mHr_Candidates_Other_New.DataTable.Rows[0]["Candidates_Other_Image"] as byte[];
                        // When the row holds no image, the bytes kept in ImageBytes are used
                        // instead, but only if there are any.
                        if (mHr_Candidates_Other_New.DataTable.Rows[0]["Candidates_Other_Image"] == null || mHr_Candidates_Other_New.DataTable.Rows[0]["Candidates_Other_Image"] == DBNull.Value)
                        {
                            if (ImageBytes.Length != 0)
                            {
                                fileBytes = ImageBytes;
                            }
                        }
                        // FileMode.Create overwrites a file left behind by an earlier open of the
                        // same attachment.
                        using (FileStream fileStream = new FileStream(tempFilePath, FileMode.Create))
                        {
                            fileStream.Write(fileBytes, 0, fileBytes.Length);
                        }
                        // Extensions are compared in lower case. .jpg, .png and .gif are shown
                        // inside FrmViewFile; every other type goes to the shell "Open" verb, so
                        // its registered program opens it maximized.
                        if (!extension.ToLower().Equals(".jpg") && !extension.ToLower().Equals(".png") && !extension.ToLower().Equals(".gif"))
                        {
                            Process process = new Process();
                            process.StartInfo.FileName = tempFilePath;
                            process.StartInfo.Verb = "Open";
                            process.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                            process.Start();
                        }
                        else
                        {
                            FrmViewFile frmViewFile = new FrmViewFile(tempFilePath, extension);
                            DialogResult dialogResult = frmViewFile.ShowDialog(this);
                            // After the modal viewer returns, the picture's image is disposed
                            // instead of being left for the garbage collector.
                            if (frmViewFile.PicEdit != null)
                            {
                                frmViewFile.PicEdit.Image.Dispose();
                            }
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("msgBrowsePicture"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown as the full exception text, which includes the stack
                // trace, instead of going through ExceptionManager as the list handlers do.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Each invalid character becomes an underscore; for example, "a/b:c" becomes "a_b_c".
        /// </summary>
        private static string ToFileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }

        /// <summary>
        /// Deletes the temp files recorded by OpenAttachment after the base closing logic has run.
        /// Any exception ends the loop and is swallowed, so files listed after a failing delete
        /// stay in the temp folder.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            try
            {
                foreach (string item in itemList)
                {
                    File.Delete(item);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the employee picker for today's date. On OK, the chosen id and name are copied
        /// into the first selector; on any other result the selector keeps its values. Exceptions
        /// are swallowed.
        /// </summary>
        private void SelectFirstEmployee(object sender, EventArgs e)
        {
            try
            {
                FrmSelectEmployee frmSelectEmployee = new FrmSelectEmployee(base.GARRERIAMain, DateTime.Today);
                if (frmSelectEmployee.ShowDialog(this) == DialogResult.OK)
                {
                    FirstEmployeeSelector.txtID.EditValue = frmSelectEmployee.Employee_ID;
                    FirstEmployeeSelector.txtName.Text = frmSelectEmployee.Employee_Name;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works like SelectFirstEmployee but fills the second selector.
        /// </summary>
        private void SelectSecondEmployee(object sender, EventArgs e)
        {
            try
            {
                FrmSelectEmployee frmSelectEmployee = new FrmSelectEmployee(base.GARRERIAMain, DateTime.Today);
                if (frmSelectEmployee.ShowDialog(this) == DialogResult.OK)
                {
                    SecondEmployeeSelector.txtID.EditValue = frmSelectEmployee.Employee_ID;
                    SecondEmployeeSelector.txtName.Text = frmSelectEmployee.Employee_Name;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works like SelectFirstEmployee but fills the third selector.
        /// </summary>
        private void SelectThirdEmployee(object sender, EventArgs e)
        {
            try
            {
                FrmSelectEmployee frmSelectEmployee = new FrmSelectEmployee(base.GARRERIAMain, DateTime.Today);
                if (frmSelectEmployee.ShowDialog(this) == DialogResult.OK)
                {
                    ThirdEmployeeSelector.txtID.EditValue = frmSelectEmployee.Employee_ID;
                    ThirdEmployeeSelector.txtName.Text = frmSelectEmployee.Employee_Name;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the table behind ComboSecond, filtered by ComboFirst's current value, then
        /// rebinds ComboSecond to that table with name-only display.
        /// </summary>
        private void FillComboFirst(object sender, EventArgs e)
        {
            try
            {
                DataSet dataSet = base.DataObject.DataSet;
                string tableName = StringTable.Get(915803);
                string parentColumnName = StringTable.Get(136541);
                string filterPrefix = StringTable.Get(446064);
                object editValue = ComboFirst.ComboBox.EditValue;
                // A null EditValue becomes an empty piece of the filter text, and Convert.ToString
                // of null gives an empty string, so an empty first combo still produces a filter.
                string selectedValue = editValue == null ? null : editValue.ToString();
                ReplaceFilteredTable(dataSet, tableName, parentColumnName, filterPrefix + selectedValue + StringTable.Get(6511), Convert.ToString(ComboFirst.ComboBox.EditValue));
                ComboSecond.Set(base.GARRERIAMain, StringTable.Get(915803), base.DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), ComboComType.NameOnly, false);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Does the same as FillComboFirst for the third and fourth pair, using a different table
        /// name.
        /// </summary>
        private void FillComboThird(object sender, EventArgs e)
        {
            try
            {
                DataSet dataSet = base.DataObject.DataSet;
                string tableName = StringTable.Get(915731);
                string parentColumnName = StringTable.Get(136541);
                string filterPrefix = StringTable.Get(446064);
                object editValue = ComboThird.ComboBox.EditValue;
                string selectedValue = editValue == null ? null : editValue.ToString();
                ReplaceFilteredTable(dataSet, tableName, parentColumnName, filterPrefix + selectedValue + StringTable.Get(6511), Convert.ToString(ComboThird.ComboBox.EditValue));
                ComboFourth.Set(base.GARRERIAMain, StringTable.Get(915731), base.DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), ComboComType.NameOnly, false);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs the reverse direction. It looks up ComboSecond's value as a primary key in a table
        /// of the dataset and sets ComboFirst from a column of that row. If no row matches, nothing
        /// changes. Focus then moves to the toolbar.
        /// </summary>
        private void SyncComboFirstFromSecond(object sender, EventArgs e)
        {
            try
            {
                // Rows.Find searches by primary key, so the looked-up table needs a primary key
                // defined.
                DataRow selectedRow = base.DataObject.DataSet.Tables[StringTable.Get(136541)].Rows.Find(ComboSecond.ComboBox.EditValue.ToString());
                if (selectedRow != null)
                {
                    ComboFirst.ComboBox.EditValue = selectedRow[StringTable.Get(184837)].ToString();
                    toolbar.Focus();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Works like SyncComboFirstFromSecond, reading ComboFourth and setting ComboThird.
        /// </summary>
        private void SyncComboThirdFromFourth(object sender, EventArgs e)
        {
            try
            {
                DataRow selectedRow = base.DataObject.DataSet.Tables[StringTable.Get(136541)].Rows.Find(ComboFourth.ComboBox.EditValue.ToString());
                if (selectedRow != null)
                {
                    ComboThird.ComboBox.EditValue = selectedRow[StringTable.Get(184837)].ToString();
                    toolbar.Focus();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
