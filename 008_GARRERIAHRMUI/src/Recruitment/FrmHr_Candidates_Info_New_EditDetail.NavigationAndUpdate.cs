/*
 * Handles cascading lookup filtering, record navigation, toolbar state, saving and closing for the
 * candidate detail form. Picking a value in the province, city, channel or sub-channel combo calls
 * ReplaceFilteredTable. That swaps a filtered copy of a lookup table into the shared DataSet, and
 * the handler then rebinds the next combo to it. Navigation and NewRecord keep the secondary
 * object mHr_Candidates_Other_New on the current Candidates_Id. After the base save, UpdateRecord
 * uses that ID to insert or overwrite the object's first row with photo, CV and note data.
 */
namespace GARRERIA.HRMUI.Recruitment
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.Recruitment;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmHr_Candidates_Info_New_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Writes a department summary into the remark box. The Department_Id of the first
        /// candidate row must parse as a GUID, since an empty or DBNull value gives a string that
        /// Guid.Parse rejects with a FormatException. Guid.Empty skips the lookup.
        /// </summary>
        private void ShowCandidateSummary()
        {
            if (Guid.Parse(base.DataObject.DataSet.Tables["Hr_Candidates_Info"]
                                    .Rows[0]["Department_Id"]
                                    .ToString()) != Guid.Empty)
            {
                // SingleOrDefault returns null when no department row passes MatchesCurrentRow,
                // and throws InvalidOperationException when more than one does.
                DataRow serow = (from se in base.DataObject.DataSet.Tables["Hr_Department"].AsEnumerable()
                              where MatchesCurrentRow(se)
                              select se).SingleOrDefault<DataRow>();
                // Only format slots 0, 1, 3, 4 and 5 are used, so the null at index 2 never
                // prints. The text reads business unit, code and English name, then path and name.
                if (serow != null)
                    this.RemarkBox.Textbox.Text = string.Format("Phòng : {3} - {4} ; {5} ; {1}, {0}", 
                        new object[] { 
                            serow["Department_Name"], serow["Department_Path"], 
                        null, serow["BusinessUnit_Name_EN"],
                        serow["Department_Code"], serow["Department_Name_EngIsh"] });
            }
        }

        private void OnProvinceChanged(object sender, EventArgs e)
        {
            // Narrows Hr_Sem_Info to rows whose Sem_Id equals the picked province and stores the
            // result under the same name, so a later pick filters what the previous pick left. A
            // null pick gives an empty value, and the table is then copied unfiltered.
            this.ReplaceFilteredTable(base.DataObject.DataSet, "Hr_Sem_Info", "Hr_Sem_Info", "Sem_Id = '" + Convert.ToString(((DevExpress.XtraEditors.BaseEdit)this.ProvinceCombo.ComboBox).EditValue) + "'", Convert.ToString(((DevExpress.XtraEditors.BaseEdit)this.ProvinceCombo.ComboBox).EditValue));
            // The combo is set after the swap, so the DataSet it is given already holds the
            // filtered table.
            this.CityCombo.Set(base.GARRERIAMain, "Hr_Sem_Info", base.DataObject.DataSet, "Hr_Degree_Info", "Degree_Id", ComboComType.NameOnly, false);
        }

        private void OnCityChanged(object sender, EventArgs e)
        {
            DataSet dataSet = base.DataObject.DataSet;
            string tableName = "Hr_Degree_Info";
            string relativeTable = "Hr_Degree_Info";
            string filterPrefix = "Degree_Id = '";
            object editValue = ((DevExpress.XtraEditors.BaseEdit)this.CityCombo.ComboBox).EditValue;
            string str3 = (editValue != null) ? editValue.ToString() : null;
            // str3 tolerates a null pick for the filter, and the last argument is then empty, so
            // no filter is applied.
            this.ReplaceFilteredTable(dataSet, tableName, relativeTable, filterPrefix + str3 + "'", Convert.ToString(((DevExpress.XtraEditors.BaseEdit)this.CityCombo.ComboBox).EditValue));
            // By now Hr_Degree_Info has been replaced by its filtered copy, so the district combo
            // is set from the DataSet that holds it.
            this.DistrictCombo.Set(base.GARRERIAMain, "Hr_Degree_Info", base.DataObject.DataSet, "Gen_Branch_Info", "Branch_Id", ComboComType.NameOnly, false);
        }

        private void OnChannelChanged(object sender, EventArgs e)
        {
            // The filtered rows come from Hr_Sem_Info but are stored as Hr_Candidates_Source_Info,
            // so Hr_Sem_Info itself is left unchanged. Hr_Candidates_Source_Info must already be
            // in the DataSet for the removal step to succeed.
            this.ReplaceFilteredTable(base.DataObject.DataSet, "Hr_Candidates_Source_Info", "Hr_Sem_Info", "Sem_Id = '" + Convert.ToString(((DevExpress.XtraEditors.BaseEdit)this.ChannelCombo.ComboBox).EditValue) + "'", Convert.ToString(((DevExpress.XtraEditors.BaseEdit)this.ChannelCombo.ComboBox).EditValue));
            this.SubChannelCombo.Set(base.GARRERIAMain, "Hr_Candidates_Source_Info", base.DataObject.DataSet, "Hr_Degree_Info", "Degree_Id", ComboComType.NameOnly, false);
        }

        private void OnSubChannelChanged(object sender, EventArgs e)
        {
            DataSet dataSet = base.DataObject.DataSet;
            string tableName = "Hr_Sex_Info";
            string relativeTable = "Hr_Degree_Info";
            string filterPrefix = "Degree_Id = '";
            object editValue = ((DevExpress.XtraEditors.BaseEdit)this.SubChannelCombo.ComboBox).EditValue;
            string str3 = (editValue != null) ? editValue.ToString() : null;
            // Degree rows matching the sub-channel pick are stored as Hr_Sex_Info, replacing that
            // table, while Hr_Degree_Info is left as it was.
            this.ReplaceFilteredTable(dataSet, tableName, relativeTable, filterPrefix + str3 + "'", Convert.ToString(((DevExpress.XtraEditors.BaseEdit)this.SubChannelCombo.ComboBox).EditValue));
            this.TypeCombo.Set(base.GARRERIAMain, "Hr_Sex_Info", base.DataObject.DataSet, "Gen_Branch_Info", "Branch_Id", ComboComType.NameOnly, false);
        }

        /// <summary>
        /// Copies the rows of tableRelative that match filter into a new table named tableResult,
        /// keyed on the first primary-key column of tableRelative, and swaps it in for the table of
        /// that name. An empty columnValue copies every row unfiltered. Only GARRERIAException is
        /// caught, so a missing table or key escapes to the caller.
        /// </summary>
        private void ReplaceFilteredTable(
          DataSet dataObject, 
          string tableResult, string tableRelative, string filter, string columnValue)
        {
            try
            {
                // The view reads the source table without changing it, and ToTable below copies
                // the visible rows into a new, detached table.
                DataView tableView = new DataView(dataObject.Tables[tableRelative]);
                if (columnValue != string.Empty)
                {
                    // The filter is a DataView expression: for example, "Degree_Id = 'D01'" keeps
                    // only rows whose Degree_Id is D01.
                    tableView.RowFilter = filter;
                }

                DataTable tableResult_Row = tableView.ToTable();
                tableResult_Row.TableName = tableResult;
                // Only the first key column is carried over, so a source with a composite key
                // yields a single-column key on the copy.
                DataColumn[] primaryKey = dataObject.Tables[tableRelative].PrimaryKey;
                DataColumn[] dataColumnArray2 = new DataColumn[1];
                dataColumnArray2[0] = tableResult_Row.Columns[
                            primaryKey[0].ColumnName];
                tableResult_Row.PrimaryKey = dataColumnArray2;
                if (tableResult_Row != null)
                {
                    // Removal must come first, because DataTableCollection rejects a second table
                    // with the same name.
                    dataObject.Tables.Remove(tableResult);
                    dataObject.Tables.Add(tableResult_Row);
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Moves to the next record, then reads the new Candidates_Id from row 0 of the main
        /// candidate table. It points the secondary object at that ID, reloads it and reruns the
        /// asynchronous setup. When no secondary object exists, only the base move happens.
        /// </summary>
        public override void NextRecord()
        {
            base.NextRecord();
            string str = ((ObjectBase)this.mHr_Candidates_Info_New)
                .DataTable.Rows[0]["Candidates_Id"]
                .ToString();
            if (this.mHr_Candidates_Other_New != null)
            {
                this.mHr_Candidates_Other_New.Candidates_Id = str;
                this.mHr_Candidates_Other_New.LoadData();
                this.RunAsyncSetup(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Mirrors NextRecord after moving back, keeping the secondary object on the same candidate
        /// as the main record.
        /// </summary>
        public override void PreviousRecord()
        {
            base.PreviousRecord();
            string str = ((ObjectBase)this.mHr_Candidates_Info_New)
                .DataTable.Rows[0]["Candidates_Id"]
                .ToString();
            if (this.mHr_Candidates_Other_New != null)
            {
                this.mHr_Candidates_Other_New.Candidates_Id = str;
                this.mHr_Candidates_Other_New.LoadData();
                this.RunAsyncSetup(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A fresh secondary object is created for the new record. Candidates_Id is read from row 0
        /// of the base table after base.NewRecord has run, so UpdateRecord still has an ID if the
        /// ID box stays null.
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
            this.mHr_Candidates_Other_New = new Hr_Candidates_Other_New(base.GARRERIAMain, true);
            this.Candidates_Id = base.DataObject.DataTable.Rows[0]["Candidates_Id"].ToString();
        }

        /// <summary>
        /// For an existing record the ID box is locked, and every toolbar action, including next
        /// and previous, is enabled and shown. For a new record the ID box is editable, and the
        /// next and previous buttons keep whatever state they had.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (!base.FlagNew)
            {
                this.candidateIdBox.Enabled = false;
                this.toolbar.NewEnable =  true;
                this.toolbar.EditEnable = true;
                this.toolbar.CopyEnable = true;
                this.toolbar.DeleteEnable = true;
                this.toolbar.RefreshEnable = true;
                this.toolbar.UndoEnable = true;
                this.toolbar.SaveEnable = true;
                this.toolbar.SaveNewEnable = true;
                this.toolbar.PrintEnable = true;

                this.toolbar.NextEnable = true;
                this.toolbar.PreviousEnable = true;
                this.toolbar.NextVisible = BarItemVisibility.Always;
                this.toolbar.PreviousVisible = BarItemVisibility.Always;
            }
            else
            {
                this.candidateIdBox.Enabled = true;
                this.toolbar.NewEnable = true;
                this.toolbar.EditEnable = true;
                this.toolbar.CopyEnable = true;
                this.toolbar.DeleteEnable = true;
                this.toolbar.RefreshEnable = true;
                this.toolbar.UndoEnable = true;
                this.toolbar.SaveEnable = true;
                this.toolbar.SaveNewEnable = true;
                this.toolbar.PrintEnable = true;
            }
        }

        public override void UpdateRecord()
        {
            try
            {
                // The main candidate record is saved by the base class first, and the secondary
                // row is written afterwards under the resulting ID.
                base.UpdateRecord();
                // A null ID box value keeps the Candidates_Id set earlier, for example by
                // NewRecord. Otherwise surrounding spaces are trimmed, so " C01 " becomes "C01".
                if (((DevExpress.XtraEditors.BaseEdit)this.candidateIdBox.Textbox).EditValue != null)
                {
                    this.Candidates_Id = ((DevExpress.XtraEditors.BaseEdit)this.candidateIdBox.Textbox).EditValue.ToString().Trim();
                }

                if ((this.mHr_Candidates_Other_New == null) ||
                    (this.mHr_Candidates_Other_New.DataTable.Rows.Count == 0))
                {
                    // With no secondary row yet, a new one is built and inserted at position 0,
                    // with Mark defaulting to an empty string.
                    if (this.Candidates_Id != string.Empty)
                    {
                        DataRow row = this.mHr_Candidates_Other_New.DataTable.NewRow();
                        row["Candidates_Id"] = this.Candidates_Id;
                        row["Mark"] = string.Empty;
                        if (this.photoEdit.Image != null)
                        {
                            // The photo is stored only when it is not the placeholder at index 0
                            // of PhotoImages. The check compares references, so only that exact
                            // Image object is skipped.
                            if ((this.photoEdit.Image != this.PhotoImages.Images[0]))
                            {
                                Image image = this.photoEdit.Image;
                                // A Bitmap copy of the shown image is turned into bytes through
                                // its TypeConverter for the Employee_Image column.
                                Bitmap bitmap = new Bitmap(image);
                                TypeConverter converter = TypeDescriptor.GetConverter(bitmap);
                                byte[] buffer =
                                    (byte[])converter.ConvertTo(null, CultureInfo.InvariantCulture,
                                    bitmap, typeof(byte[]));
                                row["Employee_Image"] = buffer;
                            }
                        }

                        // CV bytes and file name are written only for a non-empty array, and a
                        // zero-length array leaves both columns as they were.
                        if (this.ImageBytes != null)
                        {
                            if ((this.ImageBytes == null) ||
                                (this.ImageBytes.Length != 0))
                            {
                                row["Attached_CV"] = this.ImageBytes;
                                row["Attached_CV_Name"] = this.ImageFileName;
                            }
                        }

                        // The note title and its date are written together, and only when the
                        // title is neither null nor empty.
                        if (!string.IsNullOrEmpty(this.ImageTitle))
                        {
                            row["Mark"] = this.ImageTitle;
                            row["Create_Date"] = this.ImageDate;
                        }

                        this.mHr_Candidates_Other_New.DataTable.Rows.InsertAt(row, 0);
                        this.mHr_Candidates_Other_New.UpdateData();
                    }
                }
                else if (this.mHr_Candidates_Other_New.DataTable.Rows.Count > 0)
                {
                    // With an existing row, the secondary object is rebuilt from the ID and row 0
                    // is overwritten field by field. Here the photo is stored without the
                    // placeholder check used for a new row.
                    this.mHr_Candidates_Other_New = new Hr_Candidates_Other_New(base.GARRERIAMain, this.Candidates_Id);
                    if (this.photoEdit.Image != null)
                    {
                        Image image = this.photoEdit.Image;
                        Bitmap bitmap = new Bitmap(image);
                        TypeConverter converter = TypeDescriptor.GetConverter(bitmap);
                        byte[] buffer =
                            (byte[])converter.ConvertTo(null, CultureInfo.InvariantCulture,
                            bitmap, typeof(byte[]));
                        this.mHr_Candidates_Other_New.DataTable.Rows[0]["Employee_Image"] = buffer;
                    }

                    if (this.ImageBytes != null)
                    {
                        if ((this.ImageBytes == null) ||
                            (this.ImageBytes.Length != 0))
                        {
                            this.mHr_Candidates_Other_New.DataTable.Rows[0]["Attached_CV"] = this.ImageBytes;
                            this.mHr_Candidates_Other_New.DataTable.Rows[0]["Attached_CV_Name"] = this.ImageFileName;
                        }
                    }

                    if (!string.IsNullOrEmpty(this.ImageTitle))
                    {
                        this.mHr_Candidates_Other_New.DataTable.Rows[0]["Mark"] = this.ImageTitle;
                        this.mHr_Candidates_Other_New.DataTable.Rows[0]["Create_Date"] = this.ImageDate;
                    }

                    this.mHr_Candidates_Other_New.UpdateData();
                }

                ((DevExpress.XtraEditors.Repository.RepositoryItem)this.candidateIdBox.Textbox.Properties).ReadOnly = true;
            }
            catch (GARRERIAException ex)
            {
                // GARRERIAException goes to the caller. A failure after the base save therefore
                // leaves the main record saved, while the secondary row and the read-only ID lock
                // are not applied.
                throw ex;
            }
        }

        public override void CloseForm()
        {
            try
            {
                // The base close runs before the layout is saved and customization removed. If any
                // step throws, the later steps are skipped, and the exception goes to the
                // application's exception manager instead of the caller.
                base.CloseForm();
                this.SaveLayout(base.GARRERIAMain);
                base.DestroyCustomization();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
