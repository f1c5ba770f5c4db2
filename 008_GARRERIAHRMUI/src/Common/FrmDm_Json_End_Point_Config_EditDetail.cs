/*
 * Edits one record of a data object built from Dm_Json_End_Point_Config, and can run a batch file
 * against the record's body text. The constructor builds the controls, binds four of them to
 * columns of the data object's table, and then either starts a new record or loads one by id. The
 * toolbar and the name field change with the new or existing state. The Run button fills date
 * placeholders in the body and writes it to a temporary file. It then starts a batch file with
 * that file's path and appends the process output and errors to the debug memo.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMUI.Systems;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Common
{
    public class FrmDm_Json_End_Point_Config_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// The order matters: bindings need the controls from InitializeComponent, and the record
        /// is created or loaded only after binding so the bound controls show its row.
        /// </summary>
        public FrmDm_Json_End_Point_Config_EditDetail(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, Object id, string condition)
            : base(ftsmain,SaveandClose,condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }
        public override void BinControls()
        {
            // Each binding ties a control property to a column named TableName plus the column,
            // inside DataObject.DataSet; the local variables are not used afterwards.
            System.Windows.Forms.Binding bindingLook_up_Code = textName.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Code");
            System.Windows.Forms.Binding bindingText = textValue.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".User_Name");
            System.Windows.Forms.Binding bindingBody = memoEdit.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Body");
            // The check box's Checked state is bound to the Is_Active column.
            System.Windows.Forms.Binding bindingSo_Thu_Tu = checkIsBearerToken.CheckBox.DataBindings.Add("Checked", DataObject.DataSet, DataObject.TableName + ".Is_Active");
        }
        public override void LoadData()
        {
            // The data object gets true only when the main form's IsSaveandClose is true, so a
            // null or false value passes false.
            DataObject = new Dm_Json_End_Point_Config(GARRERIAMain, GARRERIAMain.IsSaveandClose == true);
        }
        public override void SetControls()
        {
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The "save and new" button is hidden while creating a record and shown when editing
            // one.
            if (FlagNew == true)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }
        /// <summary>
        /// Hien thi thong tin giao dien theo cac trang thai
        /// 
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The name, bound to Code, can be typed only for a new record and is read-only once
            // the record exists.
            if (FlagNew == true)
            {
                textName.Enabled = true;
            }
            else
            {
                textName.Enabled = false;
            }
        }
        public override Type GetFrmDicList(string tablename)
        {
            // List forms are resolved by table name through the shared lookup, while edit-detail
            // forms use the HRM lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        private void simpleButtonRun_Click(object sender, EventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "list_data.bat";
            // Only this local copy is changed, so the bound Body text keeps its placeholders.
            string inputData = memoEdit.Text;
            // Placeholders are the name text plus a suffix; with name X and BillingCycleMonth 3,
            // XD0B and XD0D become today and XD0E becomes the date three months later, all
            // formatted yyyy-MM-dd.
            inputData = inputData.Replace(textName.Text + "D0B", DateTime.Now.Date.ToString("yyyy-MM-dd"));
            inputData = inputData.Replace(textName.Text + "D0E", DateTime.Now.Date.AddMonths(SystemValue.BillingCycleMonth).ToString("yyyy-MM-dd"));
            inputData = inputData.Replace(textName.Text + "D0D", DateTime.Now.Date.ToString("yyyy-MM-dd"));
            // A GUID without dashes gives a unique file name in the temp folder for each run.
            string filePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString().Replace("-", "") + ".txt");
            File.WriteAllText(filePath, inputData, System.Text.Encoding.UTF8);
            // The path is quoted so spaces in the temp folder survive, and a fixed second argument
            // follows it.
            startInfo.Arguments = $"\"{filePath}\" /data5.txt";
            startInfo.RedirectStandardOutput = true;
            startInfo.StandardOutputEncoding = System.Text.Encoding.UTF8;
            startInfo.RedirectStandardError = true;
            startInfo.StandardErrorEncoding = System.Text.Encoding.UTF8;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = false;
            // create process
            Process process = new Process();
            process.StartInfo = startInfo;
            process.StartInfo.Verb = "runas";
            // start process
            bool sucess = process.Start();
            try
            {
                // Standard error is read in the background while standard output is read to its end.
                // Each stream is then appended to the debug memo, followed by a newline.
                var errorTask = process.StandardError.ReadToEndAsync();
                // Reading both streams at once keeps the child from blocking on a full error pipe
                // while output is still being read.
                string output = process.StandardOutput.ReadToEnd();
                string error = errorTask.GetAwaiter().GetResult();
                // A null memo value turns into an empty string here, so the first run starts with
                // the output alone.
                memoDebug.Memo.EditValue = memoDebug.Memo.EditValue?.ToString() + output + Environment.NewLine;
                memoDebug.Memo.EditValue = memoDebug.Memo.EditValue?.ToString() + error + Environment.NewLine;
            }
            catch (Exception ex)
            {
                memoDebug.Memo.EditValue = memoDebug.Memo.EditValue?.ToString() + ex.Message + Environment.NewLine;
            }
            finally
            {
                try
                {
                    // close the process if it doesn't response
                    var close = process.CloseMainWindow();
                    // Close frees the Process object's resources; it does not end the child
                    // process.
                    process.Close();
                }
                catch { }
            }

            try
            {
                // A failed delete is ignored, which can leave the temporary file behind.
                File.Delete(filePath);
            }
            catch (Exception) { }
        }

        #region Designer
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIATextCom textName;
        private GARRERIAMemoCom memoDebug;
        private GARRERIAButton simpleButtonRun;
        private GARRERIACheckCom checkIsBearerToken;
        private GARRERIATextCom textValue;
        private GARRERIALabel labelControl26;
        /// <summary>
        /// A plain RichTextBox holds the Body template that the Run button reads.
        /// </summary>
        private RichTextBox memoEdit;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Json_End_Point_Config_EditDetail));
            textName = new GARRERIATextCom();
            textValue = new GARRERIATextCom();
            checkIsBearerToken = new GARRERIACheckCom();
            simpleButtonRun = new GARRERIAButton();
            memoDebug = new GARRERIAMemoCom();
            memoEdit = new RichTextBox();
            labelControl26 = new GARRERIALabel();
            ((System.ComponentModel.ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.Size = new System.Drawing.Size(1556, 81);
            // 
            // palMain
            // 
            palMain.Controls.Add(labelControl26);
            palMain.Controls.Add(memoEdit);
            palMain.Controls.Add(memoDebug);
            palMain.Controls.Add(simpleButtonRun);
            palMain.Controls.Add(checkIsBearerToken);
            palMain.Controls.Add(textValue);
            palMain.Controls.Add(textName);
            palMain.Size = new System.Drawing.Size(1556, 614);
            // 
            // textName
            // 
            textName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            textName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            textName.HelpText = "";
            textName.LabelText = "Ten";
            textName.Location = new System.Drawing.Point(12, 12);
            textName.Name = "textName";
            textName.Size = new System.Drawing.Size(553, 34);
            textName.TabIndex = 0;
            textName.Text = "Ten";
            // 
            // textValue
            // 
            textValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            textValue.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            textValue.HelpText = "";
            textValue.LabelText = "Gia tri";
            textValue.Location = new System.Drawing.Point(12, 52);
            textValue.Name = "textValue";
            textValue.Size = new System.Drawing.Size(553, 34);
            textValue.TabIndex = 1;
            textValue.Text = "Gia tri";
            // 
            // checkIsBearerToken
            // 
            checkIsBearerToken.HelpText = "";
            checkIsBearerToken.LabelLenght = 151;
            checkIsBearerToken.LabelText = "Key";
            checkIsBearerToken.Location = new System.Drawing.Point(12, 92);
            checkIsBearerToken.Name = "checkIsBearerToken";
            checkIsBearerToken.Size = new System.Drawing.Size(553, 34);
            checkIsBearerToken.TabIndex = 2;
            checkIsBearerToken.Text = "Key";
            // 
            // simpleButtonRun
            // 
            simpleButtonRun.Appearance.Options.UseTextOptions = true;
            simpleButtonRun.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            simpleButtonRun.HelpText = "";
            simpleButtonRun.Image = (System.Drawing.Image)resources.GetObject("simpleButtonRun.Image");
            simpleButtonRun.Location = new System.Drawing.Point(12, 132);
            simpleButtonRun.Name = "simpleButtonRun";
            simpleButtonRun.Size = new System.Drawing.Size(553, 34);
            simpleButtonRun.TabIndex = 3;
            simpleButtonRun.Text = "Chay";
            simpleButtonRun.Click += simpleButtonRun_Click;
            // 
            // memoDebug
            // 
            memoDebug.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            memoDebug.HelpText = "";
            memoDebug.LabelText = "Debug";
            memoDebug.Location = new System.Drawing.Point(12, 264);
            memoDebug.Name = "memoDebug";
            memoDebug.Size = new System.Drawing.Size(920, 296);
            memoDebug.TabIndex = 4;
            memoDebug.Text = "Debug";
            // 
            // memoEdit
            // 
            memoEdit.Location = new System.Drawing.Point(12, 172);
            memoEdit.Name = "memoEdit";
            memoEdit.Size = new System.Drawing.Size(920, 86);
            memoEdit.TabIndex = 5;
            memoEdit.Text = "";
            // 
            // labelControl26
            // 
            labelControl26.AutoSize = true;
            labelControl26.HelpText = "";
            labelControl26.Location = new System.Drawing.Point(12, 1028);
            labelControl26.Name = "labelControl26";
            labelControl26.Size = new System.Drawing.Size(17, 19);
            labelControl26.TabIndex = 6;
            labelControl26.Text = "...";
            // 
            // FrmDm_Json_End_Point_Config_EditDetail
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(1556, 695);
            Name = "FrmDm_Json_End_Point_Config_EditDetail";
            Text = "FrmDm_Json_End_Point_Config_EditDetail";
            ((System.ComponentModel.ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            palMain.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
