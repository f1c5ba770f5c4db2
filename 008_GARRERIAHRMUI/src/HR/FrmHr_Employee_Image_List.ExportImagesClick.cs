/*
 * Exports employee images from the list form to JPEG files on disk when the export command is
 * clicked. ExportImagesClick first copies the rows of employeeImages' table whose Is_Default is
 * false. If there are any, it writes files for every copied row into one folder the user picks;
 * otherwise it saves only the focused grid row, through save dialogs. The
 * FrmHr_Image_Download_Type_Select form decides what is exported: the single Employee_Photo
 * column, or the pair Employee_Image and Employee_Image_Profile, saved with _I and _P suffixes.
 * The value in cmbIdentity chooses how each file name is built from the Employee_No, File_Name,
 * File_Name_P and Extension columns.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.HRMUI.HR;
using System.Diagnostics;
using System.IO;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Image_List : FrmDataList
    {
        /// <summary>
        /// Runs entirely on the UI thread: every dialog is modal and all files are written
        /// synchronously before the handler returns. Which of the two export paths runs depends on
        /// whether the table has any row with Is_Default false. It does not depend on how many grid
        /// rows the user selected.
        /// </summary>
        private void ExportImagesClick(object sender, EventArgs e)
        {
            try
            {
                // A negative handle means no data row is focused, for example an empty grid or a
                // focused group row, and then the click does nothing. The bulk path below does not
                // use the focused row itself; it only needs one to be focused.
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // RowFilter is set on the table's shared DefaultView, so the filter stays on
                    // that view after this handler returns. Anything that reads DefaultView
                    // afterwards sees only rows whose Is_Default is false. Rows where Is_Default
                    // is null also fail this test.
                    System.Data.DataView dv = employeeImages.DataTable.DefaultView;
                    dv.RowFilter = "Is_Default = false";
                    // ToTable copies the filtered rows into a new DataTable, so the loop below
                    // walks a separate snapshot. Its Rows.Count chooses the path: for example 3
                    // non-default rows lead to the folder export, and 0 lead to saving the focused
                    // row alone.
                    DataTable dt = dv.ToTable();
                    // The selection form is created once here and shown in whichever path runs.
                    // After it closes, its DialogResult gates the export and its Is_Employee_Photo
                    // flag picks between one photo file and an _I/_P pair.
                    FrmHr_Image_Download_Type_Select Child = new FrmHr_Image_Download_Type_Select(this.GARRERIAMain);

                    if (dt.Rows.Count > 0)
                    {
                        // The result is read back through Child.DialogResult on the next line.
                        // Cancelling the form leaves the handler with no files written and no
                        // message shown.
                        DialogResult result = Child.ShowDialog();

                        if (Child.DialogResult == DialogResult.OK)
                        {
                            // One folder is chosen for the whole batch. Every name below is built
                            // as SelectedPath, a backslash, the scheme's parts and a suffix, and
                            // no dialog is shown for each file.
                            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                            folderBrowserDialog1.ShowNewFolderButton = true;
                            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                            {
                                // Each row is written on its own. An exception in one row ends the
                                // loop, and files already written for earlier rows stay on disk.
                                foreach (System.Data.DataRow r in dt.Rows)
                                {
                                    // ToString on a DBNull cell gives an empty string, so a
                                    // missing value becomes an empty part of the name rather than
                                    // an error. For example, an empty File_Name with Employee_No
                                    // 1001 under the default scheme gives 1001..jpg.
                                    string emp_no = r["Employee_No"].ToString(), file_name = r["File_Name"].ToString(), p_file_name = r["File_Name_P"].ToString(), extension = r["Extension"].ToString();
                                    byte[] Image_I, Image_P;
                                    // When Is_Employee_Photo is set, only the Employee_Photo
                                    // column is exported, one .jpg per row. Otherwise each row
                                    // yields two files: the Employee_Image bytes with _I and the
                                    // Employee_Image_Profile bytes with _P.
                                    if (Child.Is_Employee_Photo)
                                    {
                                        // GetImage turns the raw cell value into a byte array. The
                                        // null check further down handles a null result.
                                        Image_I = employeeImages.GetImage(r["Employee_Photo"]);
                                        // This dialog is never shown in the bulk path. It only
                                        // holds FileName so that OpenFile can create the file at
                                        // that path.
                                        SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                                        // cmbIdentity's EditValue is compared as a string against
                                        // the Data_Type constants and the literal names
                                        // File_Name_P and Employee_No. The first match decides the
                                        // name, and any other value falls to the final else. For
                                        // Original_File_Name with folder C:\Out, Employee_No 1001
                                        // and File_Name abc, the result is C:\Out\1001.abc.jpg.
                                        if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Original_File_Name)
                                        {
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                emp_no,
                                                ".",
                                                file_name,
                                                ".jpg"
                                            });
                                        }
                                        else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Picture_File_Name)
                                        {
                                            // Picture_File_Name puts File_Name_P first:
                                            // File_Name_P p7 with File_Name abc gives
                                            // <folder>\p7.abc.jpg.
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                p_file_name,
                                                ".",
                                                file_name,
                                                ".jpg"
                                            });
                                        }
                                        else if (cmbIdentity.ComboBox.EditValue.ToString() == "File_Name_P")
                                        {
                                            // Only File_Name_P is used. An empty File_Name_P
                                            // therefore produces a file named just .jpg in the
                                            // folder, and every row with that empty value writes
                                            // to that same path.
                                            saveFileDialog1.FileName = string.Concat(folderBrowserDialog1.SelectedPath, "\\", p_file_name, ".jpg");
                                        }
                                        else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Original_File_Name_Employee_Name)
                                        {
                                            // Three values are joined by dots: Employee_No,
                                            // File_Name_P and File_Name. For example, 1001, p7 and
                                            // abc give 1001.p7.abc.jpg.
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                emp_no,
                                                ".",
                                                p_file_name,
                                                ".",
                                                file_name,
                                                ".jpg"
                                            });
                                        }
                                        else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Picture_File_Name_Employee_Name)
                                        {
                                            // This scheme takes its first part from the Extension
                                            // column, not from Employee_No. Extension E55 with
                                            // File_Name abc gives E55.abc.jpg.
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                extension,
                                                ".",
                                                file_name,
                                                ".jpg"
                                            });
                                        }
                                        else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Employee_File_Name_Employee_Name)
                                        {
                                            // Only the Extension value names the file. Rows that
                                            // share an Extension value, or that all have it empty,
                                            // resolve to one path, and the last row written is the
                                            // one left.
                                            saveFileDialog1.FileName = string.Concat(folderBrowserDialog1.SelectedPath, "\\", extension, ".jpg");
                                        }
                                        else if (cmbIdentity.ComboBox.EditValue.ToString() == "Employee_No")
                                        {
                                            // Only Employee_No names the file. Several rows for
                                            // employee 1001 all target <folder>\1001.jpg, so the
                                            // last such row processed is the file left on disk.
                                            saveFileDialog1.FileName = string.Concat(folderBrowserDialog1.SelectedPath, "\\", emp_no, ".jpg");
                                        }
                                        else
                                        {
                                            // Any scheme not matched above, including an empty
                                            // selection string, falls back to the same
                                            // Employee_No.File_Name.jpg form as
                                            // Original_File_Name.
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                emp_no,
                                                ".",
                                                file_name,
                                                ".jpg"
                                            });
                                        }

                                        // OpenFile on a SaveFileDialog creates the file at
                                        // FileName, or truncates one that already exists at that
                                        // path. The returned Stream is cast to FileStream for
                                        // writing.
                                        System.IO.FileStream fileStream = (System.IO.FileStream)saveFileDialog1.OpenFile();
                                        // The file is created before this check runs. A row whose
                                        // photo is null therefore still leaves a zero-length .jpg
                                        // in the folder.
                                        if (Image_I != null)
                                        {
                                            fileStream.Write(Image_I, 0, Image_I.Length);
                                        }
                                        fileStream.Close();

                                    }
                                    else
                                    {
                                        // Both images are read up front. Either may be null on its
                                        // own, and each one is checked just before its own write.
                                        Image_I = employeeImages.GetImage(r["Employee_Image"]);
                                        Image_P = employeeImages.GetImage(r["Employee_Image_Profile"]);
                                        // As in the photo path, this dialog only carries FileName.
                                        // FileName is reassigned between the _I and _P files, so
                                        // one object produces both paths for the row.
                                        SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                                        // Each branch below writes the _I file first and the _P
                                        // file second, using the same base name. Under this
                                        // scheme, for example, the files are 1001.abc_I.jpg and
                                        // 1001.abc_P.jpg.
                                        if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Original_File_Name)
                                        {
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                emp_no,
                                                ".",
                                                file_name,
                                                "_I.jpg"
                                            });

                                            // In this branch both the _I and the _P file are
                                            // opened, and so created, whether or not their image
                                            // exists. Only the Write depends on the null checks.
                                            System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_I != null)
                                            {
                                                fileStream1.Write(Image_I, 0, Image_I.Length);
                                                fileStream1.Close();
                                            }

                                            // Reassigning FileName before the second OpenFile
                                            // points the dialog at the _P path. The fileStream1
                                            // variable is then reused for the second stream.
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                emp_no,
                                                ".",
                                                file_name,
                                                "_P.jpg"
                                            });

                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }

                                        else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Picture_File_Name)
                                        {
                                            // The Picture_File_Name pair is built from File_Name_P
                                            // and File_Name, for example p7.abc_I.jpg and
                                            // p7.abc_P.jpg.
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                p_file_name,
                                                ".",
                                                file_name,
                                                "_I.jpg"
                                            });

                                            System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_I != null)
                                            {
                                                fileStream1.Write(Image_I, 0, Image_I.Length);
                                                fileStream1.Close();
                                            }
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                p_file_name,
                                                ".",
                                                file_name,
                                                "_P.jpg"
                                            });

                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                        else if (cmbIdentity.ComboBox.EditValue.ToString() == "File_Name_P")
                                        {
                                            // File_Name_P alone plus the suffix, for example
                                            // p7_I.jpg and p7_P.jpg. An empty File_Name_P gives
                                            // _I.jpg and _P.jpg, shared by every such row.
                                            saveFileDialog1.FileName = string.Concat(folderBrowserDialog1.SelectedPath, "\\", p_file_name, "_I.jpg");

                                            System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_I != null)
                                            {
                                                fileStream1.Write(Image_I, 0, Image_I.Length);
                                                fileStream1.Close();
                                            }

                                            saveFileDialog1.FileName = string.Concat(folderBrowserDialog1.SelectedPath, "\\", p_file_name, "_P.jpg");

                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                        else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Original_File_Name_Employee_Name)
                                        {
                                            // Employee_No, File_Name_P and File_Name are joined by
                                            // dots, giving 1001.p7.abc_I.jpg and then
                                            // 1001.p7.abc_P.jpg.
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                emp_no,
                                                ".",
                                                p_file_name,
                                                ".",
                                                file_name,
                                                "_I.jpg"
                                            });

                                            System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_I != null)
                                            {
                                                fileStream1.Write(Image_I, 0, Image_I.Length);
                                                fileStream1.Close();
                                            }
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                emp_no,
                                                ".",
                                                p_file_name,
                                                ".",
                                                file_name,
                                                "_P.jpg"
                                            });

                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                        else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Picture_File_Name_Employee_Name)
                                        {
                                            // The Extension column again leads the name, giving
                                            // E55.abc_I.jpg and E55.abc_P.jpg.
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                extension,
                                                ".",
                                                file_name,
                                                "_I.jpg"
                                            });

                                            System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_I != null)
                                            {
                                                fileStream1.Write(Image_I, 0, Image_I.Length);
                                                fileStream1.Close();
                                            }
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                extension,
                                                ".",
                                                file_name,
                                                "_P.jpg"
                                            });

                                            // Here the _P file is opened only inside the null
                                            // check. A row without a profile image therefore gets
                                            // no _P file at all, while the other schemes create an
                                            // empty one.
                                            if (Image_P != null)
                                            {
                                                fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                            }
                                            // Close runs outside the check, on whichever stream
                                            // fileStream1 last held. That is the _P stream when it
                                            // was opened, and the _I stream otherwise.
                                            fileStream1.Close();
                                        }
                                        else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Employee_File_Name_Employee_Name)
                                        {
                                            // The Extension value alone plus the suffix, for
                                            // example E55_I.jpg and E55_P.jpg. Rows that share an
                                            // Extension value overwrite each other's pair.
                                            saveFileDialog1.FileName = string.Concat(folderBrowserDialog1.SelectedPath, "\\", extension, "_I.jpg");

                                            System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_I != null)
                                            {
                                                fileStream1.Write(Image_I, 0, Image_I.Length);
                                                fileStream1.Close();
                                            }
                                            saveFileDialog1.FileName = string.Concat(folderBrowserDialog1.SelectedPath, "\\", extension, "_P.jpg");

                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                        else if (cmbIdentity.ComboBox.EditValue.ToString() == "Employee_No")
                                        {
                                            // Employee_No alone plus the suffix, for example
                                            // 1001_I.jpg and 1001_P.jpg. When one employee has
                                            // several rows, only the last row's pair remains.
                                            saveFileDialog1.FileName = string.Concat(folderBrowserDialog1.SelectedPath, "\\", emp_no, "_I.jpg");

                                            System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_I != null)
                                            {
                                                fileStream1.Write(Image_I, 0, Image_I.Length);
                                                fileStream1.Close();
                                            }
                                            saveFileDialog1.FileName = string.Concat(folderBrowserDialog1.SelectedPath, "\\", emp_no, "_P.jpg");

                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                        else
                                        {
                                            // This fallback pair has the same form as the
                                            // Original_File_Name branch: Employee_No.File_Name
                                            // with _I and _P.
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                emp_no,
                                                ".",
                                                file_name,
                                                "_I.jpg"
                                            });

                                            System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_I != null)
                                            {
                                                fileStream1.Write(Image_I, 0, Image_I.Length);
                                                fileStream1.Close();
                                            }
                                            saveFileDialog1.FileName = string.Concat(new string[]
                                            {
                                                folderBrowserDialog1.SelectedPath,
                                                "\\",
                                                emp_no,
                                                ".",
                                                file_name,
                                                "_P.jpg"
                                            });

                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                    }
                                }
                            }
                            // This message comes after the folder check, not inside it. It is
                            // shown once after the whole loop, and also when the folder dialog was
                            // cancelled and nothing was written.
                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Information_1"));
                        }
                    }
                    else
                    {
                        // Reached when the filtered copy has no rows. Only the focused grid row is
                        // exported here, through save dialogs the user must confirm.
                        DialogResult result = Child.ShowDialog();

                        if (Child.DialogResult == DialogResult.OK)
                        {
                            // One dialog object serves every save in this path. Its FileName is
                            // preset from the naming scheme, and the user can still change the
                            // folder or the name before confirming.
                            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                            saveFileDialog1.Title = "Select Save Folder";
                            // The dialog starts in the process's current working directory at the
                            // time of the click.
                            saveFileDialog1.InitialDirectory = Directory.GetCurrentDirectory();
                            saveFileDialog1.Filter = "JPG (*.jpg)|JPG (*.jpg)";
                            saveFileDialog1.FilterIndex = 2;

                            // These values come from the focused grid row rather than from the
                            // filtered copy, which is empty in this path.
                            string emp_no = this.grid.ViewGrid.GetFocusedRowCellValue("Employee_No").ToString();
                            string file_name = this.grid.ViewGrid.GetFocusedRowCellValue("File_Name").ToString();
                            string p_file_name = this.grid.ViewGrid.GetFocusedRowCellValue("File_Name_P").ToString();
                            // Rows.Find looks up the row by the table's primary key, using
                            // Employee_No as the key value. It searches the whole table regardless
                            // of the DefaultView filter set above, and it needs the table to have
                            // a primary key.
                            DataRow row = employeeImages.DataTable.Rows.Find(emp_no);
                            // emp_id stays empty when no row matches or when Extension is DBNull.
                            // The schemes that rely on it then fall back to Employee_No.File_Name.
                            string emp_id = string.Empty;
                            if (row != null)
                            {
                                emp_id = row["Extension"].ToString();
                            }
                            byte[] Image_I, Image_P;
                            // Photo mode writes one file and then offers to open it. The other
                            // mode saves the _I and _P files through two dialogs in turn.
                            if (Child.Is_Employee_Photo)
                            {
                                Image_I = employeeImages.GetImage(this.grid.ViewGrid.GetFocusedRowCellValue("Employee_Photo"));
                                // Every branch below overwrites this preset, so it has no effect
                                // of its own. Photo names here get a .jpg suffix appended once
                                // the scheme has been applied, as the profile names do.
                                saveFileDialog1.FileName = string.Concat(emp_no, ".", file_name);

                                // Names chosen here carry no extension yet. For example,
                                // Original_File_Name with 1001 and abc presets 1001.abc.
                                if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Original_File_Name)
                                {
                                    saveFileDialog1.FileName = string.Concat(emp_no, ".", file_name);
                                }
                                else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Picture_File_Name)
                                {
                                    // File_Name_P first, then File_Name: p7 and abc give p7.abc.
                                    saveFileDialog1.FileName = string.Concat(p_file_name, ".", file_name);
                                }
                                else if (cmbIdentity.ComboBox.EditValue.ToString() == "File_Name_P")
                                {
                                    // The whole name is the File_Name_P value. When that value is
                                    // empty the dialog opens with just .jpg filled in.
                                    saveFileDialog1.FileName = p_file_name;
                                }
                                else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Original_File_Name_Employee_Name)
                                {
                                    // Three parts joined by dots, for example 1001.p7.abc.
                                    saveFileDialog1.FileName = string.Concat(new string[]
                                    {
                                        emp_no,
                                        ".",
                                        p_file_name,
                                        ".",
                                        file_name
                                    });
                                }
                                else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Picture_File_Name_Employee_Name)
                                {
                                    // With an Extension value of E55 the name is E55.abc. With no
                                    // value it falls back to 1001.abc.
                                    if (emp_id != string.Empty)
                                    {
                                        saveFileDialog1.FileName = string.Concat(emp_id, ".", file_name);
                                    }
                                    else
                                    {
                                        saveFileDialog1.FileName = string.Concat(emp_no, ".", file_name);
                                    }
                                }
                                else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Employee_File_Name_Employee_Name)
                                {
                                    // Uses the Extension value alone, such as E55, when one was
                                    // found. Otherwise it uses Employee_No.File_Name.
                                    if (emp_id != string.Empty)
                                    {
                                        saveFileDialog1.FileName = emp_id;
                                    }
                                    else
                                    {
                                        saveFileDialog1.FileName = string.Concat(emp_no, ".", file_name);
                                    }
                                }
                                else if (cmbIdentity.ComboBox.EditValue.ToString() == "Employee_No")
                                {
                                    // Employee_No alone, for example 1001, which becomes 1001.jpg
                                    // once the suffix is added.
                                    saveFileDialog1.FileName = emp_no;
                                }
                                else
                                {
                                    saveFileDialog1.FileName = string.Concat(emp_no, ".", file_name);
                                }

                                saveFileDialog1.FileName = string.Concat(saveFileDialog1.FileName, ".jpg");

                                // Cancelling this dialog ends the handler with nothing written and
                                // no message.
                                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                {
                                    // OpenFile uses the name the user confirmed in the dialog,
                                    // which may differ from the preset name.
                                    System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                    // OpenFile has already created the file at the chosen path by
                                    // this point. A null photo shows Cannot_Be_Empty_1 and returns
                                    // at once, skipping the success message and the open prompt.
                                    if (Image_I != null)
                                    {
                                        fileStream1.Write(Image_I, 0, Image_I.Length);
                                        fileStream1.Close();
                                    }
                                    else
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Cannot_Be_Empty_1"));

                                        return;
                                    }

                                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Information_1"));

                                    // Only a Yes answer starts a viewer. Any other answer ends the
                                    // handler after the success message.
                                    if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Open_File", "Do you want to open the file?")) == DialogResult.Yes)
                                    {
                                        try
                                        {
                                            // fileStream1.Name gives the path of the file just
                                            // written. The open verb with a maximized window asks
                                            // the system to show the file in the program
                                            // associated with its type.
                                            Process filePro = new Process
                                            {
                                                StartInfo = new ProcessStartInfo(fileStream1.Name)
                                                {
                                                    Verb = "open",
                                                    WindowStyle = ProcessWindowStyle.Maximized
                                                }
                                            };
                                            filePro.Start();
                                        }
                                        catch
                                        {
                                            // Any exception from starting the process, such as a
                                            // file type with no associated program, is caught here
                                            // and shown as Information_10. It therefore never
                                            // reaches the outer catch.
                                            GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("Information_10"));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Both images are read from the focused row. Each may be null, and
                                // each is checked only just before its own write.
                                Image_I = employeeImages.GetImage(this.grid.ViewGrid.GetFocusedRowCellValue("Employee_Image"));
                                Image_P = employeeImages.GetImage(this.grid.ViewGrid.GetFocusedRowCellValue("Employee_Image_Profile"));
                                // Each branch below replaces this preset with a name that carries
                                // its own _I.jpg suffix.
                                saveFileDialog1.FileName = string.Concat(emp_no, ".", file_name);

                                // Every scheme here shows the dialog twice: first with the _I
                                // name, then with the _P name only if the first save was accepted.
                                // Cancelling the first dialog saves nothing; cancelling the second
                                // keeps the _I file.
                                if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Original_File_Name)
                                {
                                    saveFileDialog1.FileName = string.Concat(emp_no, ".", file_name, "_I.jpg");

                                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        // On OK the _I file is created even when Image_I is null,
                                        // and in that case it stays empty.
                                        System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                        if (Image_I != null)
                                        {
                                            fileStream1.Write(Image_I, 0, Image_I.Length);
                                            fileStream1.Close();
                                        }

                                        // Setting FileName before the second ShowDialog pre-fills
                                        // that dialog with the _P name.
                                        saveFileDialog1.FileName = string.Concat(emp_no, ".", file_name, "_P.jpg");

                                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                        {
                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                    }
                                }
                                else if (cmbIdentity.ComboBox.EditValue.ToString() == "Employee_No")
                                {
                                    // In this path the Employee_No test comes before
                                    // Picture_File_Name. The order has no effect because each test
                                    // is an exact string match. The names are 1001_I.jpg and
                                    // 1001_P.jpg.
                                    saveFileDialog1.FileName = string.Concat(emp_no, "_I.jpg");

                                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                        if (Image_I != null)
                                        {
                                            fileStream1.Write(Image_I, 0, Image_I.Length);
                                            fileStream1.Close();
                                        }

                                        saveFileDialog1.FileName = string.Concat(emp_no, "_P.jpg");

                                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                        {
                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                    }
                                }
                                else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Picture_File_Name)
                                {
                                    // Built from File_Name_P and File_Name: p7.abc_I.jpg, then
                                    // p7.abc_P.jpg.
                                    saveFileDialog1.FileName = string.Concat(p_file_name, ".", file_name, "_I.jpg");

                                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                        if (Image_I != null)
                                        {
                                            fileStream1.Write(Image_I, 0, Image_I.Length);
                                            fileStream1.Close();
                                        }
                                        saveFileDialog1.FileName = string.Concat(p_file_name, ".", file_name, "_P.jpg");

                                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                        {
                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                    }
                                }
                                else if (cmbIdentity.ComboBox.EditValue.ToString() == "File_Name_P")
                                {
                                    // File_Name_P alone with the suffix, for example p7_I.jpg. An
                                    // empty File_Name_P presets just _I.jpg.
                                    saveFileDialog1.FileName = string.Concat(p_file_name, "_I.jpg");

                                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                        if (Image_I != null)
                                        {
                                            fileStream1.Write(Image_I, 0, Image_I.Length);
                                            fileStream1.Close();
                                        }

                                        saveFileDialog1.FileName = string.Concat(p_file_name, "_P.jpg");

                                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                        {
                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                    }
                                }
                                else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Original_File_Name_Employee_Name)
                                {
                                    // Employee_No, File_Name_P and File_Name with the suffix:
                                    // 1001.p7.abc_I.jpg, then 1001.p7.abc_P.jpg.
                                    saveFileDialog1.FileName = string.Concat(new string[]
                                    {
                                        emp_no,
                                        ".",
                                        p_file_name,
                                        ".",
                                        file_name,
                                        "_I.jpg"
                                    });

                                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                        if (Image_I != null)
                                        {
                                            fileStream1.Write(Image_I, 0, Image_I.Length);
                                            fileStream1.Close();
                                        }

                                        saveFileDialog1.FileName = string.Concat(new string[]
                                        {
                                            emp_no,
                                            ".",
                                            p_file_name,
                                            ".",
                                            file_name,
                                            "_P.jpg"
                                        });

                                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                        {
                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                    }
                                }
                                else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Picture_File_Name_Employee_Name && emp_id != string.Empty)
                                {
                                    // This branch runs only when emp_id is non-empty, giving
                                    // E55.abc_I.jpg and E55.abc_P.jpg. With this scheme and no
                                    // Extension value, control falls to the final else and the
                                    // names become 1001.abc_I.jpg and 1001.abc_P.jpg.
                                    saveFileDialog1.FileName = string.Concat(emp_id, ".", file_name, "_I.jpg");

                                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                        if (Image_I != null)
                                        {
                                            fileStream1.Write(Image_I, 0, Image_I.Length);
                                            fileStream1.Close();
                                        }
                                        saveFileDialog1.FileName = string.Concat(emp_id, ".", file_name, "_P.jpg");

                                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                        {
                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                    }
                                }
                                else if (cmbIdentity.ComboBox.EditValue.ToString() == Data_Type.Employee_File_Name_Employee_Name && emp_id != string.Empty)
                                {
                                    // Also taken only with a non-empty emp_id, giving E55_I.jpg
                                    // and E55_P.jpg. Without one, the final else applies.
                                    saveFileDialog1.FileName = string.Concat(emp_id, "_I.jpg");

                                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                        if (Image_I != null)
                                        {
                                            fileStream1.Write(Image_I, 0, Image_I.Length);
                                            fileStream1.Close();
                                        }

                                        saveFileDialog1.FileName = string.Concat(emp_id, "_P.jpg");

                                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                        {
                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Handles any unmatched scheme, and also the two
                                    // Extension-based schemes when emp_id is empty. The names are
                                    // Employee_No.File_Name with the _I and _P suffixes.
                                    saveFileDialog1.FileName = string.Concat(emp_no, ".", file_name, "_I.jpg");

                                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                    {
                                        System.IO.FileStream fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                        if (Image_I != null)
                                        {
                                            fileStream1.Write(Image_I, 0, Image_I.Length);
                                            fileStream1.Close();
                                        }

                                        // Unlike the photo path, this two-image path shows no
                                        // success message and no open prompt after its saves, in
                                        // any scheme.
                                        saveFileDialog1.FileName = string.Concat(emp_no, ".", file_name, "_P.jpg");

                                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                        {
                                            fileStream1 = (System.IO.FileStream)saveFileDialog1.OpenFile();

                                            if (Image_P != null)
                                            {
                                                fileStream1.Write(Image_P, 0, Image_P.Length);
                                                fileStream1.Close();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ftse)
            {
                // Only GARRERIAException is caught. IO errors from OpenFile or Write, and a null
                // image passed to Write, are not handled here.
                GARRERIAMessageBox.ShowErrorMessage(string.Concat(ftse.ExceptionID, "-", ftse.ExtraInformation));
            }
        }
    }
}
