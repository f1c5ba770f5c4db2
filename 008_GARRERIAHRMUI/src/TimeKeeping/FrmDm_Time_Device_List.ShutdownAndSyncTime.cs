/*
 * Picks the detail form for the device list and runs two bulk actions, shutting devices down and
 * setting their clocks, over the rows of DataObject.DataTable. Both actions follow the same steps:
 * a security check, a yes/no confirmation, a wait dialog, then a loop that calls the shared
 * timeDevice object. The loop acts only on rows that are not Unchanged, have IsOpenTCP equal to 1
 * and have a TCP Connect_Type. Each row's result goes into its Notice column, and one summary
 * message appears only if at least one device succeeded.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmDm_Time_Device_List : FrmDataList
    {

        /// <summary>
        /// A new record always gets the standard edit form. For an existing record, id is converted
        /// to Int32 to look up its SDK type, and only the PL type gets
        /// FrmDm_Time_Device_EditDetail_PL, so id must be convertible to an int.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            if (isnew)
            {
                frmDataEditDetail = new FrmDm_Time_Device_EditDetail(GARRERIAMain, this, isnew, false, id, Condition);
            }
            else
            {
                if (Dm_Time_Device.GetTypeSdk(GARRERIAMain,Convert.ToInt32(id)) == Device_Sdk_Type.PL)
                    frmDataEditDetail = new FrmDm_Time_Device_EditDetail_PL(GARRERIAMain, this, isnew, false, id, Condition);
                else
                    frmDataEditDetail = new FrmDm_Time_Device_EditDetail(GARRERIAMain, this, isnew, false, id, Condition);
            }
        }

        /// <summary>
        /// Delegates the lookup of the dictionary edit-list form type for a table name to
        /// GetTypeHRMDic.GetTypeEditList.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }


        /// <summary>
        /// Calls PowerOffDevice without a separate ConnectToDevice and calls DisConnectToDevice
        /// only after a false result or an exception. Unlike sync, rows whose Connect_Type is not
        /// TCP get no Notice here.
        /// </summary>
        private void OnShutdownClick(object sender, EventArgs e)
        {
            /*
             *  Tắt máy chấm công
             */
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.DM_TIME_DEVIVE_SHUTDOWN,
                                                  MIRORIAFunctionCollection.EXECU_FRMDM_TIME_DEVICE_LIST_BTNSHUTDOWN,
                                                  DataAction.ExecuteAction, "");
            // The permission check runs before this confirmation. Any answer other than Yes leaves
            // every row untouched.
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(GARRERIA.Base.Properties.Resources.CONFIRM_SHUTDOWN)) == DialogResult.Yes)
            {
                var splashScreenManager1 = new DevExpress.Utils.WaitDialogForm(GARRERIA.Base.Properties.Resources.PROCESSING, GARRERIAMain.MsgManager.Localize(GARRERIA.Base.Properties.Resources.PROCESSING_HOLD_ON), new System.Drawing.Size(400, 75));
                try
                {
                    // The first device that powers off sets this flag and nothing resets it, so
                    // one success among many failures still brings up the success message.
                    bool isSuceess = false;
                    
                    foreach (DataRow dr in DataObject.DataTable.Rows)
                    {
                        try
                        {
                            // Only rows added or edited since the table last accepted changes are
                            // processed. A freshly loaded row is Unchanged and is skipped without
                            // a Notice.
                            if (dr.RowState != DataRowState.Unchanged)
                            {
                                // A DBNull in IsOpenTCP, Port, HOST_ID or PortCom makes Convert
                                // throw InvalidCastException. The per-row catch turns that into
                                // the failure Notice instead of ending the loop.
                                if (Convert.ToInt16(dr["IsOpenTCP"]) == 1) //NẾU MỞ KẾT NỐI TCP IP
                                {
                                    string hostip = dr["HostIP"].ToString();
                                    int port = Convert.ToInt32(dr["Port"]);
                                    int hostid = Convert.ToInt32(dr["HOST_ID"]);
                                    int portcom = Convert.ToInt32(dr["PortCom"]);
                                    if (dr["Connect_Type"].ToString() == Dm_Connect_Type_List.TCP)
                                    {
                                        if (timeDevice.PowerOffDevice(hostid, hostip, port, portcom))
                                        {
                                            isSuceess = true;
                                            dr["Notice"] = GARRERIAMain.ResourceManager.GetLocalizedText("Dm_Time_Device_Txt_ShutDown_Success", "Tắt thiết bị thành công");
                                        }
                                        else
                                        {
                                            dr["Notice"] = GARRERIAMain.ResourceManager.GetLocalizedText("Dm_Time_Device_Txt_ShutDown_Fail","Không thể thực hiện buộc tắt thiết bị");
                                            // The failure branch closes the connection, while the
                                            // success branch above does not call
                                            // DisConnectToDevice.
                                            timeDevice.DisConnectToDevice();
                                        }

                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Any exception for one row, including conversion errors, disconnects
                            // and marks only that row as failed, and the loop moves on to the next
                            // row.
                            timeDevice.DisConnectToDevice();
                            dr["Notice"] = GARRERIAMain.ResourceManager.GetLocalizedText("Dm_Time_Device_Txt_ShutDown_Fail", "Không thể thực hiện buộc tắt thiết bị");
                        }
                    }
                    // Example: three rows pass the filters; the first throws, the second returns
                    // false and the third succeeds. The first two show the failure Notice, the
                    // third shows the success Notice, and the success message appears once.
                    splashScreenManager1.Hide();
                    if (isSuceess)
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(GARRERIA.Base.Properties.Resources.PROCESS_SUCCESS));
                }
                catch (Exception ex)
                {
                    // Reached only for errors outside the per-row try, such as while enumerating
                    // the rows or hiding the dialog. The wait dialog is hidden before the full
                    // exception text is shown.
                    splashScreenManager1.Hide();
                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                }

            }
        }

        /// <summary>
        /// Sets each qualifying device's clock to the server's date and time, using the same row
        /// filters and Notice reporting as shutdown. It connects to each TCP device explicitly and
        /// disconnects after each attempt.
        /// </summary>
        private void OnSyncDateTimeClick(object sender, EventArgs e)
        {
            /*
             *  Đồng bộ dữ liệu thời gian cho tất cả các máy đăng ký
             */
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.DM_TIME_DEVIVE_SYNCDATIME,
                                                  MIRORIAFunctionCollection.EXECU_FRMDM_TIME_DEVICE_LIST_BTNSYNCDATETIME,
                                                  DataAction.ExecuteAction, "");
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(GARRERIA.Base.Properties.Resources.CONFIRM_SYN_DATA)) == DialogResult.Yes)
            {
                var splashScreenManager1 = new DevExpress.Utils.WaitDialogForm(GARRERIA.Base.Properties.Resources.PROCESSING, GARRERIAMain.MsgManager.Localize(GARRERIA.Base.Properties.Resources.PROCESSING_HOLD_ON), new System.Drawing.Size(400, 75));
                try
                {
                    // Becomes true on the first successful sync and stays true for the rest of the
                    // loop.
                    bool isSuceess = false;

                    foreach (DataRow dr in DataObject.DataTable.Rows)
                    {
                        try
                        {
                            if (dr.RowState != DataRowState.Unchanged)
                            {
                                if (Convert.ToInt16(dr["IsOpenTCP"]) == 1) //NẾU MỞ KẾT NỐI TCP IP
                                {
                                    string hostip = dr["HostIP"].ToString();
                                    int port = Convert.ToInt32(dr["Port"]);
                                    int hostid = Convert.ToInt32(dr["HOST_ID"]);
                                    int portcom = Convert.ToInt32(dr["PortCom"]);
                                    if (dr["Connect_Type"].ToString() == Dm_Connect_Type_List.TCP)
                                    {
                                        // Unlike shutdown, syncing needs an explicit connection
                                        // first. If the connection fails, the row's Notice records
                                        // the failure.
                                        if (timeDevice.ConnectToDevice(hostip, port, portcom))
                                        {
                                            // The server time is fetched again for each device, so
                                            // a device reached later in a long loop gets a
                                            // correspondingly later time.
                                            if (timeDevice.SyncDateTimeMachines(hostid, GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain)))
                                            {
                                                isSuceess = true;
                                                dr["Notice"] = GARRERIAMain.ResourceManager.GetLocalizedText("Dm_Time_Device_Txt_SyncDate_Success", "Đồng bộ thời gian máy chấm công thành công");
                                            }
                                            else
                                            {
                                                dr["Notice"] = GARRERIAMain.ResourceManager.GetLocalizedText("Dm_Time_Device_Txt_SyncDate_Fail", "Có lỗi xảy ra, không thể đồng bộ được ngày giờ");
                                            }
                                        }
                                        else
                                        {
                                            dr["Notice"] = GARRERIAMain.ResourceManager.GetLocalizedText("Dm_Time_Device_Txt_SyncDate_Fail", "Có lỗi xảy ra, không thể đồng bộ được ngày giờ");
                                        }
                                        // Runs after a successful sync, a failed sync and a failed
                                        // connect alike, so the connection is closed whenever the
                                        // row finishes without an exception.
                                        timeDevice.DisConnectToDevice();
                                    }
                                    else
                                    {
                                             // A row with IsOpenTCP of 1 but a non-TCP connection
                                             // type is marked as not supporting direct connection
                                             // instead of being skipped silently.
                                             dr["Notice"] = GARRERIAMain.ResourceManager.GetLocalizedText("Dm_Time_Device_Txt_SyncDate_Not_Support", "Máy chấm công không hỗ trợ kết nối trực tiếp");
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // An exception during connect, sync or conversion still disconnects
                            // the device and marks only this row as failed.
                            timeDevice.DisConnectToDevice();
                            dr["Notice"] = GARRERIAMain.ResourceManager.GetLocalizedText("Dm_Time_Device_Txt_SyncDate_Fail", "Có lỗi xảy ra, không thể đồng bộ được ngày giờ");
                        }
                    }
                    splashScreenManager1.Hide();
                    // If no device succeeded, the Notice column is the only feedback, since no
                    // summary error message is shown.
                    if (isSuceess)
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(GARRERIA.Base.Properties.Resources.PROCESS_SUCCESS));
                }
                catch (Exception ex)
                {
                    splashScreenManager1.Hide();
                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                }

            }
        }

    }
}
