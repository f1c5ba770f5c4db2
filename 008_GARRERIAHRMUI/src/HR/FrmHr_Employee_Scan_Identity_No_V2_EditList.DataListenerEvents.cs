/*
 * Identity numbers from an external smart card reader program reach this form through a named
 * shared-memory block and a named event, and are written into the search boxes. A button click
 * starts a background listener thread and then launches the reader executable. The reader is
 * expected to write the value into the shared block and signal the event. The listener then wakes,
 * decodes the bytes and posts the text to the UI thread. A grid lookup hook and an import-status
 * tally are also defined here.
 */
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Scan_Identity_No_V2_EditList : Base.Forms.FrmDataEditList
    {
        public override void GridTextBoxLookup(Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                System.Data.DataRow Row = gr.ViewGrid.GetDataRow(nrow);
                // The field name is upper-cased before comparison, so the match does not depend on
                // how the column's FieldName is cased. Other columns get no lookup.
                if (ncol.FieldName.ToUpper() == HRMDataSetMaster.IDENTITY_NO_img)
                {

                    // The two string arrays are parallel, with three entries each. Each position
                    // pairs an entry of the first array with the entry at the same index in the
                    // second.
                    base.ProcessLookupColumnTree(gr, textbox, "frmSmartCardGetReader", Base.Service.GARRERIAAbstractService.STATUS_HCN_READER, nrow, ncol, new string[3] { HRMSetting.HR_MASTER, ShareSetting.SHARE_MASTER, ShareSetting.SHARE_MASTER }, new string[3] { HRMSetting.HR_EMPLOYEE, HRMSetting.HR_EMPLOYEE, HRMSetting.IDENTITY_NO });
                }

            }
            catch (Exception ex)
            {

                // Any failure is handed to the shared exception manager instead of propagating out
                // of the grid's lookup call.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }


        public void ListenForData()
        {

            // This outer handler catches failures in creating or opening the mapping or the event,
            // and in the wait loop itself. Those end the listener thread after showing the
            // message.
            try
            {
                // Create new or open existing named view, from system paging file.
                using (var mmf = System.IO.MemoryMappedFiles.MemoryMappedFile.CreateOrOpen("MySharedMemory", 1024))
                {
                    // Create new or open existing synchronizer, 
                    // which is used to inform  a reading process that a new value has been written.
                    using (var mut = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset, "IWillWaitForYou"))
                    {
                        // Some flag to be able to stop the loop cleanly without killing the thread.
                        var continueLoop = true;
                        // Holds the most recently decoded value, which the UI delegate reads.
                        var panda = "";
                        // When a process is done writing the value it will signal the event, and the reader 
                        // process can then collect the shared value
                        while (continueLoop)
                        {
                            // Blocks until the writer signals. Because the event is AutoReset,
                            // each signal releases one wait and clears itself, so there is one
                            // read per signal.
                            var signaled = mut.WaitOne();

                            // The view always covers the full 1024 bytes, the same size the
                            // mapping was opened with.
                            using (var accessor = mmf.CreateViewAccessor(0, 1024))
                            {
                                // Here we are allocating the collection for all the bytes we need to read in
                                var byteArray = new byte[1024];

                                // Reading from the shared memory is done by the built-in ReadArray method
                                var i2 = accessor.ReadArray(0, byteArray, 0, byteArray.Length);

                                // Bytes past the written text stay zero and become NUL characters,
                                // which are trimmed here. For example, 12 ASCII digits followed by
                                // 1012 zero bytes yield a 12-character string.
                                panda  = Encoding.UTF8.GetString(byteArray).TrimEnd("\0".ToCharArray());

                                try
                                {
                                    // Need to update UI on UI thread  
                                    if (InvokeRequired)
                                    {
                                        // BeginInvoke queues the update and returns at once, so
                                        // the loop goes back to waiting without waiting for the
                                        // controls to change.
                                        BeginInvoke(new MethodInvoker(delegate
                                        {

                                            this.txtIdentity_no.Text = panda;

                                          // The same value also fills the name search box.
                                          this.txtSearch_Name.Text = panda;

                                        }));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(Language._("Lỗi thiết lập tên biến."), ex.Message, ex.StackTrace);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(Language._("Lỗi khi thực hiện chương trình !"), ex.Message, ex.StackTrace);
            }
        }

        private void HandleButtonClick(object sender, EventArgs e)
        {
            // buttonClose is enabled only for the duration of this handler, because the finally
            // block disables it again on success and on failure alike.
            buttonClose.Enabled = true;
            try
            {
                // start listening for messages copies the messages in the back ground.
                new System.Threading.Thread(ListenForData) { IsBackground = true }.Start();


                 // The listener thread is started before the reader is launched.
                 string executablePath =  @"C:\HRM\BaseClient\SmartCardReader.exe";
                var proc = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = executablePath,
                    UseShellExecute = true
                });
                return;


            }
            catch (Exception ex)
            {
                Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(Language._("Lỗi gọi vân tay"), ex.Message);
                return;
            }
            finally
            {
                buttonClose.Enabled = false;
            }
        }
        /// <summary>
        /// Tallies the non-deleted rows by their process status text into four counters.
        /// </summary>
        private void CountImportStatuses()
        {
            try
            {
                int nimport = 0;
                int nnochange = 0;
                int nerror = 0;

                int noutput = 0;

                foreach (System.Data.DataRow dr in DataObject.DataTable.Rows)
                {
                    // Deleted rows are skipped, since reading a field of a deleted DataRow throws.
                    if (dr.RowState != System.Data.DataRowState.Deleted)
                    {
                        // Rows whose status is null or DBNull are counted in none of the four
                        // totals.
                        if (dr[HRMDataSetMaster.PROCESS_STATUS] != null)
                            if (dr[HRMDataSetMaster.PROCESS_STATUS] != DBNull.Value)
                            {
                                // Every other status falls into exactly one counter, with anything
                                // unmatched counted as output.
                                if (dr[HRMDataSetMaster.PROCESS_STATUS].ToString() == Hr_List_Status_Import.ADD_NEW)
                                    nimport++;
                                else if (dr[HRMDataSetMaster.PROCESS_STATUS].ToString() == Hr_List_Status_Import.NO_CHANGE)
                                    nnochange++;
                                else if (dr[HRMDataSetMaster.PROCESS_STATUS].ToString() == Hr_List_Status_Import.ERROR)
                                    nerror++;
                                else
                                    noutput++;
                            }
                    }
                }
            }
            catch
            {
            }
        }


    }

}
