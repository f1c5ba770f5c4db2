/*
 * Fills the time-keeping tree list from the Hr_Time_Work_V3 table and saves edits back through
 * mHr_Time_Work. UpdateRecord shows a wait dialog and times the save. It then reports the saved,
 * changed and total row counts, or shows the exception ID if the save throws a GARRERIAException.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_All_EditList : FrmDataEditList
    {
        override public void BindTreeList()
        {
            // Builds the tree over the Hr_Time_Work_V3 table, passing the time-keeping ID and name
            // fields as its key columns.
            this.treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Time_Work_V3"], "hr_time_work_v3_all_t_id", "Profile_NameF");
            // Each column's second argument is true when its integer constant is nonzero.
            this.treeList.SetTextColumn(DataObject.GetFieldInfo("hr_time_work_v3_all_t_id"), global::Resources.IntConstants.Get(278960) != 0);  // Mã chấm công,
            this.treeList.SetTextColumn(DataObject.GetFieldInfo("Profile_NameF"), global::Resources.IntConstants.Get(278964) != 0);  

            this.treeList.SetTextColumn(DataObject.GetFieldInfo("org_descriptionvn"), global::Resources.IntConstants.Get(278968) != 0); 
            // The three text columns are set up first, so the data binds against them.
            this.treeList.BindData();

        }        
        override public void UpdateRecord()
        {
            try
            {
                // The dialog is kept in a field so the success path and the catch block can both
                // hide it.
                waitDialog = new DevExpress.Utils.WaitDialogForm("", GARRERIAMain.MsgManager.Localize("ApplyToDatabase"), new Size(global::Resources.IntConstants.Get(278972), global::Resources.IntConstants.Get(278976)));
                this.Cursor = Cursors.WaitCursor;
                loadStopwatch.Start();
                mHr_Time_Work.UpdateData();
                this.Cursor = Cursors.Default;                
                waitDialog.Hide();
                loadStopwatch.Stop();
                // The total counts changed rows plus rejected changes, so 5 modified and 2
                // rejected report 7.
                var totalSuccessUpdate = mHr_Time_Work.num_modified + mHr_Time_Work.num_reject_change;
                // The eight pieces alternate between labels and values and are joined with no
                // separators in between.
                string[] tempStrings = new string[8];
                // Đã cập nhật dữ liệu thành công           
                tempStrings[0] = GARRERIAMain.ResourceManager.GetLocalizedText("Updated_successed", global::Resources.StringTable.Get(289229));
                tempStrings[1] = totalSuccessUpdate.ToString(); 
                tempStrings[2] = global::Resources.StringTable.Get(716618);
                // Si so thay doi thanh cong
                tempStrings[3] = mHr_Time_Work.num_modified.ToString();
                tempStrings[4] = global::Resources.StringTable.Get(93624);
                // sổ dòng cập nhật        
                tempStrings[5] = mHr_Time_Work.DataTable.Rows.Count.ToString(); 
                tempStrings[6] = global::Resources.StringTable.Get(716677);
                // The elapsed time is formatted with a format string taken from the string table.
                tempStrings[7] = (loadStopwatch.Elapsed).ToString(global::Resources.StringTable.Get(385841));
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(tempStrings));
            }
            catch (GARRERIAException ftex)
            {
                // The catch handles only GARRERIAException; it restores the cursor and hides the
                // dialog before the error message opens.
                this.Cursor = Cursors.Default;
                waitDialog.Hide();
                // loi cap nhat
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("ErrorUpdate") + ",Error: " + ftex.ExceptionID);
            }          
        }        
    }
}
