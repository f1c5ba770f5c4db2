/*
 * Shows the enabled devices whose DEVICE_TYPE equals Dm_Connect_Type_List.AUTO as icons in a list
 * view, with an online or offline image depending on ONLINE_STATUS. The two-argument constructor
 * keeps the device business object, builds the image list, adds the columns and fills the list, in
 * that order, so that the image keys resolve when items are added. The update button asks the
 * business object to refresh port status and reload its DataTable, then repaints the icons of the
 * items already in the list from the reloaded rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmDevice_Status_Online : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Source of all device rows; set only by the two-argument constructor and read again on
        /// every status refresh.
        /// </summary>
        GARRERIA.HRMBusiness.TimeKeeping.Dm_Time_Device _Dm_Time_Device;
        ImageList _Images_List;
        public FrmDevice_Status_Online()
        {
            InitializeComponent();
        }

        #region Khởi tạo

        /// <summary>
        /// The parameterless constructor leaves the device source and image list unset, so only
        /// this overload fills the list.
        /// </summary>
        public FrmDevice_Status_Online(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.HRMBusiness.TimeKeeping.Dm_Time_Device device):base(ftsmain,true)
        {
            InitializeComponent();
            _Dm_Time_Device = device;

            _Images_List = new ImageList();
            _Images_List.ImageSize = new Size(24, 24);
            // These two keys must match the ImageKey strings set on items; an unknown key shows no
            // icon.
            _Images_List.Images.Add("DEVICE_OFF", Properties.Resources.device_off);
            _Images_List.Images.Add("DEVICE_ONLINE", Properties.Resources.device_online);
            listStatus.LargeImageList = _Images_List;
            Khoi_Tao_Column();
            Khoi_Tao_ListView();
        }

        #endregion

        #region khời tạo column
        private void Khoi_Tao_Column()
        {
            System.Windows.Forms.ColumnHeader deviceName = listStatus.Columns.Add("DEVICE_NAME", 150, System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ColumnHeader deviceId = listStatus.Columns.Add("DEVICE_ID", 150, System.Windows.Forms.HorizontalAlignment.Left);
        }
        #endregion

        #region Khời tạo listview
        private void Khoi_Tao_ListView()
        {
            try
            {
                foreach (DataRow row in _Dm_Time_Device.DataTable.Rows)
                {
                    // Rows with IS_USE false are skipped, and so are rows of any DEVICE_TYPE other
                    // than AUTO.
                    if(Convert.ToBoolean(row["IS_USE"]))
                    {
                        if (GARRERIA.ShareBusiness.Utilities.StringUtils.IsEqual(row["DEVICE_TYPE"].ToString(), GARRERIA.HRMBusiness.TimeKeeping.Dm_Connect_Type_List.AUTO))
                        {
                            //online
                            if (Convert.ToBoolean(row["ONLINE_STATUS"]))
                            {
                                ListViewItem device = new ListViewItem(row["DEVICE_NAME"].ToString().Trim());  
                                device.SubItems.Add(row["DEVICE_ID"].ToString().Trim());
                                // The numeric DEVICE_ID is kept in Tag so that a refresh can find
                                // the row again; a non-numeric id throws here and leaves the
                                // constructor.
                                device.Tag = Convert.ToInt32(row["DEVICE_ID"].ToString().Trim());
                                device.ImageKey = "DEVICE_ONLINE";
                                ListViewItem item = listStatus.Items.Add(device);
                            }
                            else
                            {
                                ListViewItem device = new ListViewItem(row["DEVICE_NAME"].ToString().Trim());
                                device.SubItems.Add(row["DEVICE_ID"].ToString().Trim());
                                device.Tag = Convert.ToInt32(row["DEVICE_ID"].ToString().Trim());
                                device.ImageKey = "DEVICE_OFF";
                                ListViewItem item = listStatus.Items.Add( device);
                            }
                        
                        }
                    }
                   
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }


        }
        #endregion
   
        #region Callback

        /// <summary>
        /// Only updates items that already exist, so devices enabled or switched to AUTO after the
        /// form opened are not added, and ones removed keep their last icon.
        /// </summary>
        private void UpdateTextBox(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.listStatus.InvokeRequired)
            {
                SetStatusTextCallback d = new SetStatusTextCallback(UpdateTextBox);
                // Invoke runs this same method synchronously on the thread that created the list,
                // where InvokeRequired is false.
                this.Invoke(d, new object[] { text });
            }
            else
            {
                listStatus.Text = text;
                foreach (ListViewItem item in listStatus.Items)
                {
                    // Items with a null or non-positive Tag are left untouched.
                    if(item.Tag!=null)
                    if (Convert.ToInt32(item.Tag) > 0)
                    {
                        // Find searches the table's primary key with the stored DEVICE_ID; a row
                        // that vanished after LoadData gives null and is skipped.
                        DataRow row = _Dm_Time_Device.DataTable.Rows.Find(item.Tag);
                        if (row != null)
                        {
                            if (Convert.ToBoolean(row["IS_USE"]))
                            {
                                if (GARRERIA.ShareBusiness.Utilities.StringUtils.IsEqual(row["DEVICE_TYPE"].ToString(), GARRERIA.HRMBusiness.TimeKeeping.Dm_Connect_Type_List.AUTO))
                                {
                                    if (Convert.ToBoolean(row["ONLINE_STATUS"]))
                                    {
                                        item.ImageKey = "DEVICE_ONLINE";
                                    }
                                    else
                                    {
                                        item.ImageKey = "DEVICE_OFF";
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        delegate void SetStatusTextCallback(string text);
        #endregion

        #region Event
        private void btnUpdateStatus_Click(object sender, EventArgs e)
        {
            // Status is refreshed first and the table reloaded next, so the icon pass reads the
            // new ONLINE_STATUS values.
            _Dm_Time_Device.UpdateStatusPort();
            _Dm_Time_Device.LoadData();
            UpdateTextBox("Đang kiểm tra tình trạng đồng bộ dữ liệu.....");
        }
        #endregion
    }
}
