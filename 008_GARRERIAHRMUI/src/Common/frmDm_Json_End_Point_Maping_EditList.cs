/*
 * Edits one JSON endpoint mapping record: header fields are bound to the record's data table, and
 * its field_mapping column holds a JSON list of column mappings that is unpacked into the local
 * table dt for grid editing. On save, UpdateRecord rebuilds that JSON from dt, writes it back into
 * the record and closes the form. The Run Query button takes the query text stored as the
 * description of the selected input type, fills in date placeholders, writes it to a temporary
 * file and runs an external tool against it, appending that tool's output to a text box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout.HitInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;

namespace GARRERIA.HRMUI.Common
{
    public class FrmDm_Json_End_Point_Maping_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Variables
        /// <summary>
        /// Key of the record being edited; LoadData loads that record when it is set and adds a
        /// blank record when it is null.
        /// </summary>
        object _pr_key = null;

        /// <summary>
        /// Working copy of the field_mapping entries shown in the grid; its three columns are added
        /// only in the first LoadData pass, and every later read or write depends on them.
        /// </summary>
        DataTable dt = new DataTable("MappingConfigurations");

        #endregion
        /// <summary>
        /// FrmDm_Json_End_Point_Maping_EditList
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="pr_key"></param>
        public FrmDm_Json_End_Point_Maping_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, object pr_key)
            : base(ftsmain)
        {
            InitializeComponent();
            // Set before LoadData, which reads it to decide between loading and creating a record.
            this._pr_key = pr_key;
            base.ShowTextFooter = false;

            this.ConfigGrid();

            this.LoadLayout();

            this.LoadData();
        }

        #region FrmDataEditList
        public override void LoadData()
        {
            // First pass: create the data object and dt's columns, then return without binding;
            // bindings and record loading happen on a call where DataObject is already set.
            if (this.DataObject == null)
            {
                this.DataObject = new Dm_Json_End_Point_Maping(this.GARRERIAMain, false);
                DataColumn JsonRootName = dt.Columns.Add("JsonRootName", typeof(string));
                DataColumn JsonFieldName = dt.Columns.Add("JsonFieldName", typeof(string));
                DataColumn ColumnName = dt.Columns.Add("ColumnName", typeof(string));
                return;
            }
            this.ftstxtDescription.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "description");
            this.ftscboio_input_type.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "io_input_type");
            this.ftschkdo_check.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "do_check");

            // Fills the combo from the DIC_Input_Type table, using code_id as the value and name
            // as the text; btn_Run_Query_Click later reads description from the same table.
            this.ftscboio_input_type.Set(this.GARRERIAMain, "DIC_Input_Type", this.DataObject.DataSet, "code_id", "name", Base.Controls.ComboComType.NameOnly, false);
            if (this._pr_key != null)
            {
                this.DataObject.LoadDataByID(this._pr_key);
                List<ColumnMappingConfig> listColumnMappingConfig = new List<ColumnMappingConfig>();
                // Assumes LoadDataByID produced at least one row. A field_mapping of
                // [{"JsonRootName":"Responses","JsonFieldName":"id","ColumnName":"emp_id"}] yields
                // one grid row.
                listColumnMappingConfig = JsonConvert.DeserializeObject<List<ColumnMappingConfig>>(this.DataObject.DataTable.Rows[0]["field_mapping"].ToString());
                if (listColumnMappingConfig != null)
                {
                    foreach (var item in listColumnMappingConfig)
                    {
                        DataRow rows = dt.Rows.Add(new Object[] { item.JsonRootName, item.JsonFieldName, item.ColumnName });
                    }
                }
            }
            else
            {
                DataRow row = this.DataObject.AddNew();
            }
        }
        /// <summary>
        /// LoadLayout
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
        /// <summary>
        /// BindGrid
        /// </summary>
        public override void BindGrid()
        {
            // The grid is built directly over dt, so edits in it change dt, the table UpdateRecord
            // serializes.
            grid.CreateGrid(dt);
            grid.SetTextColumn(new FieldInfo("JsonRootName", DbType.String, true, false), false, true);
            grid.SetTextColumn(new FieldInfo("JsonFieldName", DbType.String, true, false), false, true);
            grid.SetTextColumn(new FieldInfo("ColumnName", DbType.String, true, false), false, true);
            grid.BindDataTable();
        }
        /// <summary>
        /// New Record
        /// </summary>
        public override void NewRecord()
        {
            DataRow rd = dt.NewRow();
            // Only the root name gets a default; the other two cells stay DBNull and are saved as
            // empty strings by ToString in UpdateRecord.
            rd["JsonRootName"] = "Responses";
            dt.Rows.Add(rd);
        }
        /// <summary>
        /// Delete Record
        /// </summary>
        public override void DeleteRecord()
        {
            if (grid.ViewGrid.GetSelectedRows() != null)
            {
                // Rows are collected first and removed afterwards, because removing a row while
                // walking the handles would shift the handles still to be read.
                List<DataRow> reals = new List<DataRow>();
                int[] rowshandle = grid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < rowshandle.Length; i += 1)
                {
                    int handle = rowshandle[i];
                    DataRow dr = grid.ViewGrid.GetDataRow(handle);
                    reals.Add(dr);
                }
                foreach (DataRow removerow in reals)
                {
                    dt.Rows.Remove(removerow);
                }
            }
            else
            {
                // A negative handle means no data row is focused, so nothing is removed.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataRow removerow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    dt.Rows.Remove(removerow);
                }
            }
        }

        /// <summary>
        /// UpdateRecord
        /// </summary>
        public override void UpdateRecord()
        {
            List<ColumnMappingConfig> columnMappingConfigs = new List<ColumnMappingConfig>();
            foreach (DataRow row in this.dt.Rows)
            {
                // Rows flagged Deleted are skipped because their values can no longer be read.
                if (row.RowState != DataRowState.Deleted)
                {
                    ColumnMappingConfig columnMappingConfig = new ColumnMappingConfig();
                    columnMappingConfig.JsonRootName = row["JsonRootName"].ToString();
                    columnMappingConfig.JsonFieldName = row["JsonFieldName"].ToString();
                    columnMappingConfig.ColumnName = row["ColumnName"].ToString();
                    columnMappingConfigs.Add(columnMappingConfig);
                }
            }
            // Replaces the whole stored mapping list with dt's current rows before the base class
            // saves the record.
            this.DataObject.DataTable.Rows[0]["field_mapping"] = JsonConvert.SerializeObject(columnMappingConfigs);

            base.UpdateRecord();
            this.Close();
        }
        public override Type GetFrmDicList(string tablename)
        {
            // Supplies the dictionary list form type for a table name by delegating to the shared
            // lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Function
        #endregion

        #region Event

        private void btn_Run_Query_Click(object sender, EventArgs e)
        {
            ProcessStartInfo start = new ProcessStartInfo();
            start.FileName = @"tools\plink.exe";
            if(String.IsNullOrWhiteSpace(ftscboio_input_type.ComboBox.EditValue.ToString().Trim()))
            {
                return;
            }
            // First() throws InvalidOperationException when no DIC_Input_Type row has the selected
            // code_id; the matching row's description is the query text.
            string query = this.DataObject.DataSet.Tables["DIC_Input_Type"].AsEnumerable().Where(r => r["code_id"].ToString().Trim() == ftscboio_input_type.ComboBox.EditValue.ToString().Trim()).First()["description"].ToString();
            query = query.Replace("CURDATE_VALUE", DateTime.Now.Date.ToString("yyyy-MM-dd"));
            // AddMonths keeps the day when it can and otherwise clamps to month end, so the 31st
            // becomes the last day of a shorter previous month.
            query = query.Replace("LASTMONTH_VALUE", DateTime.Now.Date.AddMonths(-1).ToString("yyyy-MM-dd"));
            // Gets the same value as CURDATE_VALUE: today's date as yyyy-MM-dd.
            query = query.Replace("LASTDAY_VALUE", DateTime.Now.Date.ToString("yyyy-MM-dd"));
            // A GUID without hyphens is 32 hex characters, which gives a unique file name in the
            // temp folder for each click.
            string tempSqlPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString().Replace("-", "") + ".sql");

            File.WriteAllText(tempSqlPath, query, Encoding.UTF8);

            // The temporary query file path is inserted as the {0} argument.
            start.Arguments = string.Format(@"-P 5432 -l postgres -pw YOUR_PASSWORD -m {0} db-host.example", tempSqlPath);
            start.RedirectStandardOutput = true;
            start.StandardOutputEncoding = System.Text.Encoding.UTF8;
            start.RedirectStandardError = true;
            start.StandardErrorEncoding = System.Text.Encoding.UTF8;
            start.UseShellExecute = false;
            start.CreateNoWindow = true;
            Process proc = new Process();
            proc.StartInfo = start;
            proc.StartInfo.Verb = "runas";
            bool result = proc.Start();

            try
            {
                // Standard error is read asynchronously while standard output is read to the end,
                // so the tool cannot stall on a full error pipe while this thread waits on output.
                var errorTask = proc.StandardError.ReadToEndAsync();
                string output = proc.StandardOutput.ReadToEnd();
                string error = errorTask.GetAwaiter().GetResult();
                // richEditVersion1 sits in groupBox, which InitializeComponent sets to Visible =
                // false.
                this.richEditVersion1.Text += (output + Environment.NewLine);
                this.richEditVersion1.Text += (error + Environment.NewLine);
            }
            catch (Exception err)
            {
                this.richEditVersion1.Text += (err.Message + Environment.NewLine);
            }
            finally
            {
                try
                {
                    // Errors while closing the process are swallowed so the temporary file is
                    // still deleted.
                    bool close = proc.CloseMainWindow();
                    proc.Close();
                }
                catch { }
            }

           
            try
            {
                // If deletion fails, the error is ignored and the file stays in the temp folder.
                File.Delete(tempSqlPath);
            }
            catch (Exception) { }
        }
        #endregion
        #region Designer
        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components container, then lets the base form release its own
        /// resources.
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
        /// Builds the header controls in groupTop and puts the output box in the hidden groupBox
        /// below the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.ftstxtDescription = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftschkdo_check = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ftscboio_input_type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btn_Run_Query = new GARRERIA.Base.Controls.GARRERIAButton();
            this.richEditVersion1 = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 15);
            this.groupGrid.Size = new System.Drawing.Size(1277, 534);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Controls.Add(this.richEditVersion1);
            this.groupBox.Location = new System.Drawing.Point(0, 553);
            this.groupBox.Size = new System.Drawing.Size(1277, 173);
            this.groupBox.Visible = false;
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1277, 15);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btn_Run_Query);
            this.groupTop.Controls.Add(this.ftscboio_input_type);
            this.groupTop.Controls.Add(this.ftschkdo_check);
            this.groupTop.Controls.Add(this.ftstxtDescription);
            this.groupTop.Size = new System.Drawing.Size(1277, 154);
            // 
            // ftstxtDescription
            // 
            this.ftstxtDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftstxtDescription.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftstxtDescription.HelpText = "";
            this.ftstxtDescription.LabelText = "description";
            this.ftstxtDescription.Location = new System.Drawing.Point(11, 13);
            this.ftstxtDescription.Name = "ftstxtDescription";
            this.ftstxtDescription.Size = new System.Drawing.Size(609, 24);
            this.ftstxtDescription.TabIndex = 2;
            this.ftstxtDescription.Text = "description";
            // 
            // ftschkdo_check
            // 
            this.ftschkdo_check.HelpText = "";
            this.ftschkdo_check.LabelLenght = 137;
            this.ftschkdo_check.LabelText = "";
            this.ftschkdo_check.Location = new System.Drawing.Point(62, 43);
            this.ftschkdo_check.Name = "ftschkdo_check";
            this.ftschkdo_check.Size = new System.Drawing.Size(120, 24);
            this.ftschkdo_check.TabIndex = 3;
            this.ftschkdo_check.Text = "do_check";
            // 
            // ftscboio_input_type
            // 
            this.ftscboio_input_type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftscboio_input_type.HelpText = "";
            this.ftscboio_input_type.IsChanged = true;
            this.ftscboio_input_type.LabelText = "io_input_type";
            this.ftscboio_input_type.Location = new System.Drawing.Point(218, 69);
            this.ftscboio_input_type.Name = "ftscboio_input_type";
            this.ftscboio_input_type.Size = new System.Drawing.Size(343, 24);
            this.ftscboio_input_type.TabIndex = 4;
            this.ftscboio_input_type.Text = "io_input_type";
            // 
            // btn_Run_Query
            // 
            this.btn_Run_Query.Appearance.Options.UseTextOptions = true;
            this.btn_Run_Query.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btn_Run_Query.HelpText = "";
            this.btn_Run_Query.Location = new System.Drawing.Point(436, 113);
            this.btn_Run_Query.Name = "btn_Run_Query";
            this.btn_Run_Query.Size = new System.Drawing.Size(175, 23);
            this.btn_Run_Query.TabIndex = 5;
            this.btn_Run_Query.Text = "Run Query";
            this.btn_Run_Query.Click += new System.EventHandler(this.btn_Run_Query_Click);
            // 
            // richEditVersion1
            // 
            this.richEditVersion1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEditVersion1.Location = new System.Drawing.Point(2, 2);
            this.richEditVersion1.Name = "richEditVersion1";
            this.richEditVersion1.Size = new System.Drawing.Size(1273, 169);
            this.richEditVersion1.TabIndex = 6;
            this.richEditVersion1.Text = "";
            // 
            // FrmDm_Json_End_Point_Maping_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1279, 726);
            this.Name = "FrmDm_Json_End_Point_Maping_EditList";
            this.Text = "FrmDm_Json_End_Point_Maping_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Output box that btn_Run_Query_Click appends the tool's output, errors and exception
        /// messages to.
        /// </summary>
        private System.Windows.Forms.RichTextBox richEditVersion1;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Run_Query;
        private GARRERIA.Base.Controls.GARRERIAComboCom ftscboio_input_type;
        private GARRERIA.Base.Controls.GARRERIACheckCom ftschkdo_check;
        private GARRERIA.Base.Controls.GARRERIATextCom ftstxtDescription;
        #endregion
        #endregion
    }
}
