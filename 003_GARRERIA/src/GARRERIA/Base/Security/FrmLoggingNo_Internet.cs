/*
 * Keeps an offline call log. A background thread listens for comma-separated UDP messages on port
 * 1691 and shows an alert for each ringing number. When a call ends, it writes a row to
 * DM_PR_DETAIL_PHONE_LOG in the local SysCacheCallPhone database and to the grid bound to it.
 * Messages for one call are buffered in lb_List_Phone until a type 6 or type 5 message arrives,
 * and the pr_detail_id and pr_detail_name fields carry the customer found at ring time to the row
 * written at call end. A timer probes IP and Port over TCP and enables the button that starts
 * link_garreria only while that connection succeeds, and closing the form closes the UDP socket,
 * which ends the receive loop.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

using DevExpress.XtraBars.Alerter;
using DevExpress.XtraLayout.Customization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Security
{
    public partial class FrmLoggingNo_Internet : GARRERIAForm
    {
        /// <summary>
        /// dataSet holds the DM_PR_DETAIL_PHONE_LOG table that LoadData fills. dataTable points at
        /// that table: the grid shows it and AddNewData appends to it and saves it, so LoadData
        /// must run before BindGrid or AddNewData.
        /// </summary>
        DataSet dataSet;
        DataTable dataTable;
        /// <summary>
        /// Local database created from the "SysCacheCallPhone" connection setting; it is passed
        /// explicitly to the static lookup and to AddNewData.
        /// </summary>
        Database SysCacheVista;
        string tableName = "DM_PR_DETAIL_PHONE_LOG";

        /// <summary>
        /// Set from the constructor: IP and Port are probed by CheckTelnet, OrgNoInternet is the
        /// fallback ORGANIZATION_ID, and the two link fields are paths handed to Process.Start.
        /// </summary>
        private string IP = string.Empty;
        private string OrgNoInternet = string.Empty;
        private string link_garreria = string.Empty;
        private string link_tansonic = string.Empty;

        /// <summary>
        /// AddNewData stores NEW as STATUS only for rows with TYPE_CALL _3 and DONE for every other
        /// row; both values also appear in the status combo.
        /// </summary>
        const string NEW = "NEW";
        const string DONE = "DONE";
        /// <summary>
        /// TYPE_CALL codes written to the log; _0 only appears as the first entry of the type
        /// combo.
        /// </summary>
        public static string _0 = "0";
        public static string _1 = "1";
        public static string _2 = "2";
        public static string _3 = "3";
        private int Port;

        /// <summary>
        /// Bound to local UDP port 1691 when the form object is created, before the constructor
        /// body runs; it is closed in FormClosed, and that is how the receive loop ends.
        /// </summary>
        UdpClient MyUDP = new UdpClient(1691);
        Thread UDPthread;
        /// <summary>
        /// Buffer of received messages, each with the receive date and time appended, for the call
        /// in progress. Item 0 is the first message of the call and the last item is the most
        /// recent one. It is cleared after each type 5 or 6 message and on parse errors.
        /// </summary>
        ListBox lb_List_Phone = new ListBox();
        /// <summary>
        /// These signatures let AddNewData and Show_Form_Phone re-invoke themselves on the UI
        /// thread through Invoke.
        /// </summary>
        delegate void Add_New_Log(Database _sysCacheVista, string phone, string pr_detail_idstring, string pr_detail_name, DateTime tran_date, DateTime time_start, DateTime time_end, string time_calling, string link_record, string type_call);
        delegate void _Show_Form_Phone(string phone);
        /// <summary>
        /// Alert state written by Show_Form_Phone and read by alertControl1_BeforeFormShow and
        /// AlertForm_Shown while the alert is built; alert_is_new is true when the phone has no
        /// DM_PR_DETAIL_PHONE row.
        /// </summary>
        string alert_phone = string.Empty;
        string alert_caption = string.Empty;
        string alert_ten_KH = string.Empty;
        string alert_dia_chi = string.Empty;
        string alert_ghi_chu = string.Empty;
        string alert_loai_hang = string.Empty;
        bool alert_is_new;
        /// <summary>
        /// Customer found for the ringing number. Show_Form_Phone sets it, UDP_Recive reads it when
        /// the call ends and passes it to AddNewData, and AddNewData clears it after saving. A call
        /// with no type-1 message keeps these empty.
        /// </summary>
        string pr_detail_id = string.Empty;
        string ch_pr_detail_id = string.Empty;
        string pr_detail_name = string.Empty;

        public FrmLoggingNo_Internet(string _IP, Int32 _Port, string _OrgNoInternet,string _link_garreria,string _link_tansonic)
        {
            IP = _IP;
            OrgNoInternet = _OrgNoInternet;
            link_garreria = _link_garreria;
            link_tansonic = _link_tansonic;
            Port = _Port;
            InitializeComponent();
            // Without SysCacheCallPhone.vdb3 in the folder returned by GetPathName, the form shows
            // an error and closes, and none of the grid, timer, UDP or launcher setup runs.
            if (GARRERIA.Base.Utilities.Functions.FileExists(GARRERIA.Base.Utilities.Functions.GetPathName() + "SysCacheCallPhone.vdb3") == false)
            {
                GARRERIAMessageBox.ShowErrorMessage("Không tồn tại file SysCacheCallPhone. Máy không chạy được offline.");
                this.Close();
            }
            else
            {
                SysCacheVista = DatabaseFactory.CreateDatabase("SysCacheCallPhone");
                // LoadData must come first because BindGrid passes dataSet and dataTable to the
                // grid, and LayoutGrid only works on the columns that BindGrid created.
                LoadData();
                BindGrid();
                LayoutGrid();
                StartPosition = FormStartPosition.CenterScreen;
                WindowState = FormWindowState.Maximized;
                // The first TCP probe happens only on the first tick (the designer sets 60000 ms),
                // so the launch button stays disabled at least that long.
                timer1.Start();
                // Listening starts after the grid is bound, so a finished call can already be
                // appended to dataTable.
                UDP_Thread();
                btnShow_GARRERIA.Enabled = false;
                RunUsbTansonic();
            }   
        }   

        public void BindGrid()
        {
            // CreateGrid receives the whole DataSet and the table name. The two combo columns map
            // stored codes to the labels from GetLog_Status_TypeList and GetType_CallList.
            grid.CreateGrid(dataSet, dataTable, "DM_PR_DETAIL_PHONE_LOG");
            grid.SetTextColumn(new FieldInfo("PR_KEY", DbType.String, true, false), false);
            grid.SetTextColumn(new FieldInfo("PHONE", DbType.Date, true, false), false);
            grid.SetTextColumn(new FieldInfo("PR_DETAIL_ID", DbType.String, true, false), false);
            grid.SetTextColumn(new FieldInfo("PR_DETAIL_NAME", DbType.String, true, false), false);
            grid.SetComboMultiColumn(new FieldInfo("STATUS", DbType.String, true, false), GetLog_Status_TypeList());
            grid.SetTextColumn(new FieldInfo("NOTES", DbType.String, true, false), false);
            grid.SetTextColumn(new FieldInfo("ORGANIZATION_ID", DbType.String, true, false), false);
            grid.SetDateColumn(new FieldInfo("TRAN_DATE", DbType.String, true, false));
            grid.SetDateTimeColumn(new FieldInfo("TIME_START", DbType.Date, true, false), "HH:mm:ss dd/MM/yyyy");
            grid.SetDateTimeColumn(new FieldInfo("TIME_END", DbType.Date, true, false), "HH:mm:ss dd/MM/yyyy");
            grid.SetTextColumn(new FieldInfo("TIME_CALLING", DbType.String, true, false), false);
            grid.SetTextColumn(new FieldInfo("LINK_RECORD", DbType.String, true, false), false);
            grid.SetComboMultiColumn(new FieldInfo("TYPE_CALL", DbType.String, true, false), GetType_CallList());
            grid.BindData();
        }

        public void LoadData()
        {
            try
            {
                // The DataSet is created once and reused on later calls.
                if (dataSet == null)
                {
                    // Create new DataSet
                    dataSet = new DataSet();
                }
                // The LEFT JOIN keeps every log row and adds PR_DETAIL_ID and PR_DETAIL_NAME from
                // DM_PR_DETAIL_PHONE when the phone matches and the log's ORGANIZATION_ID equals
                // the first six characters of that PR_DETAIL_ID. Rows without a match get nulls,
                // and a log row with several matches appears once per match. The newest call comes
                // first.
                string sqlString = "SELECT DM_PR_DETAIL_PHONE_LOG.*,DM_PR_DETAIL_PHONE.PR_DETAIL_ID,DM_PR_DETAIL_PHONE.PR_DETAIL_NAME FROM DM_PR_DETAIL_PHONE_LOG LEFT JOIN DM_PR_DETAIL_PHONE ON DM_PR_DETAIL_PHONE_LOG.PHONE = DM_PR_DETAIL_PHONE.PHONE AND DM_PR_DETAIL_PHONE_LOG.ORGANIZATION_ID = LEFT(DM_PR_DETAIL_PHONE.PR_DETAIL_ID,6)  ORDER BY TIME_START DESC";

                DbCommand dbCommand = SysCacheVista.GetSqlStringCommand(sqlString);

                // Clearing the existing table before refilling keeps LoadDataSet from adding the
                // same rows a second time.
                if (dataSet.Tables[tableName] != null)
                {
                    dataSet.Tables[tableName].Clear();
                }
                SysCacheVista.LoadDataSet(dbCommand, dataSet, tableName);
                dataTable = dataSet.Tables[tableName];
            }
            catch (Exception Err)
            {
                // On failure only the message is shown; dataTable keeps its previous value, which
                // is null on the first call.
                GARRERIAMessageBox.ShowErrorMessage(Err.Message);
            }
        }

        private List<ItemCombobox> GetLog_Status_TypeList()
        {
            // "ALL" is only a filter choice; rows written by AddNewData hold NEW or DONE.
            List<ItemCombobox> items = new List<ItemCombobox>()
			{
				new ItemCombobox("ALL", "Tất cả"),
				new ItemCombobox(NEW, "Chưa xử lý"),
                new ItemCombobox(DONE, "Đã xử lý"),
			};

            return items;
        }

        public List<ItemCombobox> GetType_CallList()
        {
            // _1, _2 and _3 are the values UDP_Recive passes for calls whose first buffered
            // message is type 1, calls whose first buffered message is type 2, and type-5 endings.
            List<ItemCombobox> items = new List<ItemCombobox>()
			{
				new ItemCombobox(_0, "Tất cả"),
				new ItemCombobox(_1, "Gọi đến"),
                new ItemCombobox(_2, "Gọi đi"),
                new ItemCombobox(_3, "Gọi nhỡ"),
			};
            return items;
        }

        private void UDP_Thread()
        {
            // The thread runs UDP_Recive until the socket is closed. Because it is marked as a
            // background thread, it does not keep the process running after the forms close.
            UDPthread = new Thread(new ThreadStart(UDP_Recive));
            UDPthread.Start();
            UDPthread.IsBackground = true;
        }

        /// <summary>
        /// Each datagram is decoded as ASCII, given the receive date and time as two extra comma
        /// fields, and split; field 4 is the message type and field 1 the phone number. A type-1
        /// message shows the caller alert at once. Every parsable message is buffered, and a type 6
        /// or type 5 message turns the buffer into one log row and empties it.
        /// </summary>
        private void UDP_Recive()
        {
            String Phone = string.Empty;

            string Mess = null;

            // Receive fills ServerEP with the sender's endpoint; the value is not read afterwards.
            System.Net.IPEndPoint ServerEP = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
            try
            {
                while (MyUDP != null)
                {
                    // Receive blocks until a datagram arrives. After MyUDP.Close in FormClosed it
                    // throws, the outer catch swallows that, and the thread ends; any other
                    // exception that escapes the inner catches ends it the same way.
                    byte[] buffer = MyUDP.Receive(ref ServerEP);
                    Mess = System.Text.Encoding.ASCII.GetString(buffer, 0, buffer.Length);

                    DateTime now = DateTime.Now;
                    string tran_date = now.ToShortDateString();
                    string curr_time = now.ToLongTimeString();

                    // For example, "a,P,b,c,1,d" becomes "a,P,b,c,1,d,D,T", where D and T are the
                    // local short date and long time. With six original fields, the date lands at
                    // index 6 and the time at index 7, which is where the end-of-call code reads
                    // them.
                    Mess = Mess + "," + tran_date + "," + curr_time;

                    string[] arrayPhone = Mess.Split(',');

                    Int32 type = 0;
                    // Messages with fewer than five fields, or with a non-numeric field 4, are
                    // dropped without being buffered.
                    if (arrayPhone.Length <= 4 || !Int32.TryParse(arrayPhone[4], out type))
                    {
                        continue;
                    }

                    // The message is buffered before dispatch, so for a type 6 or type 5 message
                    // the current message is already the last item in lb_List_Phone.
                    lb_List_Phone.Items.Add(Mess);

                    try
                    {
                        // Show_Form_Phone runs on the UI thread and blocks this thread until it
                        // returns; it sets pr_detail_id and pr_detail_name for the later log row.
                        if (type == 1)
                        {
                            Phone = arrayPhone[1];
                            if (Phone != string.Empty)
                            {
                                Show_Form_Phone(Phone);
                            }
                            Phone = string.Empty;
                        }
                        else if (type == 6)//protocol_START_ONCALL
                        {
                            if (lb_List_Phone.Items.Count > 0)
                            {
                                Int32 type_new = 0;
                                // The call direction comes from the first buffered message: type 1
                                // is saved with TYPE_CALL _1 and type 2 with _2. Any other first
                                // type writes nothing, but the buffer is still cleared.
                                type_new = Int32.Parse(lb_List_Phone.Items[0].ToString().Split(',')[4]);
                                if (type_new == 1)
                                {
                                    string phone_caller = lb_List_Phone.Items[0].ToString().Split(',')[1];
                                    
                                    // The start time comes from the first buffered message and the
                                    // end time from the last one, which is the type-6 message
                                    // itself.
                                    string phone_receive = lb_List_Phone.Items[lb_List_Phone.Items.Count - 1].ToString().Split(',')[1];
                                    DateTime Tran_Date = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[6]);
                                    DateTime time_in = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[7]);
                                    DateTime time_out = Convert.ToDateTime(lb_List_Phone.Items[lb_List_Phone.Items.Count - 1].ToString().Split(',')[7]);
                                    // For example, time_in 10:00:05 and time_out 10:02:47 give a
                                    // span of 2 minutes 42 seconds, which is stored as "00:02:42".
                                    TimeSpan timeCallingSpan = time_out - time_in;

                                    string time_calling = timeCallingSpan.Hours.ToString("d2") + ":" + timeCallingSpan.Minutes.ToString("d2") + ":" + timeCallingSpan.Seconds.ToString("d2");

                                    // The phone field of the last buffered message is passed as
                                    // link_record and lands in the LINK_RECORD column.
                                    AddNewData(SysCacheVista,phone_caller, pr_detail_id, pr_detail_name, Tran_Date, time_in, time_out, time_calling, phone_receive, _1);
                                }
                                if (type_new == 2)
                                {
                                    string phone_caller = lb_List_Phone.Items[0].ToString().Split(',')[1];
                                    
                                    string phone_receive = lb_List_Phone.Items[lb_List_Phone.Items.Count - 1].ToString().Split(',')[1];//khách hàng
                                    DateTime Tran_Date = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[6]);
                                    DateTime time_in = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[7]);
                                    DateTime time_out = Convert.ToDateTime(lb_List_Phone.Items[lb_List_Phone.Items.Count - 1].ToString().Split(',')[7]);
                                    TimeSpan timeCallingSpan = time_out - time_in;

                                    string time_calling = timeCallingSpan.Hours.ToString("d2") + ":" + timeCallingSpan.Minutes.ToString("d2") + ":" + timeCallingSpan.Seconds.ToString("d2");

                                    // Same computation as the type-1 branch; only the TYPE_CALL
                                    // code differs.
                                    AddNewData(SysCacheVista,phone_caller, pr_detail_id, pr_detail_name, Tran_Date, time_in, time_out, time_calling, phone_receive, _2);
                                }

                                lb_List_Phone.Items.Clear();
                            }
                        }
                        else if (type == 5)//protocol_CALL_NOTRING
                        {
                            // One row is written from the first buffered message, with
                            // DateTime.Now as the end time and an empty duration and link.
                            // TYPE_CALL _3 makes AddNewData set STATUS to NEW.
                            if (lb_List_Phone.Items.Count > 0)
                            {
                                string phone_caller = lb_List_Phone.Items[0].ToString().Split(',')[1];//khách hàng
                                DateTime Tran_Date = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[6]);
                                DateTime time_in = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[7]);
                                AddNewData(SysCacheVista,phone_caller, pr_detail_id, pr_detail_name, Tran_Date, time_in, DateTime.Now, string.Empty, string.Empty, _3);
                            }
                            
                            lb_List_Phone.Items.Clear();
                        }
                        else { }
                    }
                    catch (FormatException)
                    {
                        // A malformed date, time or number, or a message with too few fields,
                        // discards the whole buffer, so the next call starts from empty.
                        lb_List_Phone.Items.Clear();
                    }
                    catch (IndexOutOfRangeException)
                    {
                        lb_List_Phone.Items.Clear();
                    }
                }
            }
            catch (Exception) { }
        }

        private void Show_Form_Phone(string phone)
        {
            // Invoke runs this method again on the UI thread and waits for it. There the customer
            // fields are reset, the phone is looked up, and the alert fields are filled before
            // alertControl1.Show, which raises BeforeFormShow and later Shown; both handlers read
            // those fields.
            if (InvokeRequired)
            {
                _Show_Form_Phone d = new _Show_Form_Phone(Show_Form_Phone);
                this.Invoke(d, new object[] { phone });
            }
            else
            {
                pr_detail_id = string.Empty;
                ch_pr_detail_id = string.Empty;
                pr_detail_name = string.Empty;

                alert_phone = phone;
                DataTable dttmp = null;
                if (Check_Pr_Detail_Phone(SysCacheVista, phone, ref pr_detail_id, ref pr_detail_name, ref dttmp))
                {
                    // Check_Pr_Detail_Phone returns true only when the table has a row, so this
                    // test always passes here.
                    if (dttmp.Rows.Count > 0)
                    {
                        alert_dia_chi = dttmp.Rows[0]["ADDRESS"].ToString();
                        alert_ghi_chu = dttmp.Rows[0]["NOTES"].ToString();
                        alert_loai_hang = dttmp.Rows[0]["LIST_ITEM"].ToString();
                    }

                    // Known callers get a green caption; it is rendered as HTML because
                    // BeforeFormShow sets AllowHtmlText.
                    alert_caption = "<size=16><color=Green> " + phone + "</b></color> </size>";

                    // If ch_pr_detail_id is set, the name is shown as "id - name"; otherwise the
                    // name is shown alone.
                    if (ch_pr_detail_id != string.Empty)
                    {
                        alert_ten_KH = ch_pr_detail_id + " - " + pr_detail_name;
                    }
                    else
                    {
                        alert_ten_KH = pr_detail_name;
                    }

                    alert_is_new = false;
                    alertControl1.Show(this);
                }
                else
                {
                    // Unknown numbers get a red caption and the smaller alert without customer
                    // details.
                    alert_caption = "<size=16><color=255, 0, 0>" + phone + "</color></size>";

                    alert_is_new = true;
                    alertControl1.Show(this);
                }
            }
        }

        /// <summary>
        /// Returns the earliest-added row for the phone (ordered by DATE_ADD, then PR_DETAIL_ID)
        /// through dt and fills the two ref strings from it. It returns false when no row exists or
        /// the query fails; on failure an error box is shown and the ref strings keep the values
        /// passed in. The phone goes in as a command parameter, not as SQL text.
        /// </summary>
        public static bool Check_Pr_Detail_Phone(Database _sysCacheVista, string phone, ref string pr_detail_id, ref string pr_detail_name, ref DataTable dt)
        {
            try
            {
                string sqlString = "select top 1 *  from DM_PR_DETAIL_PHONE where PHONE = " + _sysCacheVista.BuildParameterName("PHONE") + " order by DATE_ADD,PR_DETAIL_ID";

                DbCommand dbCommand = _sysCacheVista.GetSqlStringCommand(sqlString);
                _sysCacheVista.AddInParameter(dbCommand, "PHONE", DbType.String, phone);

                dt = _sysCacheVista.LoadDataTable(dbCommand, "DM_PR_DETAIL_PHONE");

                if ((dt != null) && dt.Rows.Count > 0)
                {
                    pr_detail_id = dt.Rows[0]["PR_DETAIL_ID"].ToString();
                    pr_detail_name = dt.Rows[0]["PR_DETAIL_NAME"].ToString();
                    return true;
                }
            }
            catch (Exception Err)
            {
                GARRERIAMessageBox.ShowErrorMessage(Err.Message);
            }

            return false;
        }

        /// <summary>
        /// The parameters pr_detail_id and pr_detail_name hide the fields of the same name, so the
        /// resets at the end use this. to clear the fields. When called off the UI thread, the
        /// method re-runs itself there through Invoke and waits for it.
        /// </summary>
        private void AddNewData(Database _sysCacheVista, string phone, string pr_detail_id, string pr_detail_name, DateTime tran_date, DateTime time_start, DateTime time_end, string time_calling, string link_record, string type_call)
        {
            try
            {
                if (InvokeRequired)
                {
                    Add_New_Log d = new Add_New_Log(AddNewData);
                    this.Invoke(d, new object[] { _sysCacheVista, phone, pr_detail_id, pr_detail_name, tran_date, time_start, time_end, time_calling, link_record, type_call });
                }
                else
                {
                    DataRow dr = dataTable.NewRow();

                    // Each row gets a fresh key; the update command built below identifies rows by
                    // PR_KEY.
                    dr["PR_KEY"] = Guid.NewGuid();
                    // For example, a pr_detail_id of "ABCDEF123" gives ORGANIZATION_ID "ABCDEF".
                    // An id of six characters or fewer, including the empty id of an unknown
                    // caller, uses OrgNoInternet instead. This matches the LEFT(...,6) join in
                    // LoadData.
                    if (pr_detail_id.Length > 6)
                    {
                        dr["ORGANIZATION_ID"] = pr_detail_id.Substring(0, 6);
                    }
                    else
                    {
                        dr["ORGANIZATION_ID"] = OrgNoInternet;
                    }
                    dr["NOTES"] = string.Empty;
                    dr["PHONE"] = phone;
                    dr["PR_DETAIL_ID"] = pr_detail_id;
                    dr["PR_DETAIL_NAME"] = pr_detail_name;
                    dr["TRAN_DATE"] = tran_date;
                    dr["TIME_START"] = time_start;
                    dr["TIME_END"] = time_end;
                    dr["TIME_CALLING"] = time_calling;
                    dr["LINK_RECORD"] = link_record;
                    dr["TYPE_CALL"] = type_call;
                    if (type_call == _3)
                    {
                        dr["STATUS"] = NEW;
                    }
                    else
                    {
                        dr["STATUS"] = DONE;
                    }
                   
                    dr.EndEdit();
                    // The row joins the bound table before saving, so it stays in the grid even if
                    // the save below throws and the catch shows the error.
                    dataTable.Rows.Add(dr);

                    // UpdateTable writes the pending changes of dataTable through the built insert
                    // and update commands. The column list names the two columns that LoadData's
                    // query takes from DM_PR_DETAIL_PHONE rather than from the log table. No
                    // delete command is passed.
                    _sysCacheVista.UpdateTable(dataTable, _sysCacheVista.CreateInsertCommand(tableName,dataTable, "PR_DETAIL_ID,PR_DETAIL_NAME"), _sysCacheVista.CreateUpdateCommand(tableName,dataTable, "PR_KEY", "PR_DETAIL_ID,PR_DETAIL_NAME"), null, UpdateBehavior.Standard);
                    // Clearing the customer fields after saving keeps the next call from reusing
                    // this customer when that call has no type-1 message.
                    this.pr_detail_id = string.Empty;
                    ch_pr_detail_id = string.Empty;
                    this.pr_detail_name = string.Empty;
                    alert_phone = string.Empty;
                }
            }
            catch (Exception Err)
            {
                GARRERIAMessageBox.ShowErrorMessage(Err.Message);
            }
        }

        /// <summary>
        /// Sets alert options: close, pin and tooltip buttons, a fixed height, and an AutoFormDelay
        /// of 0.
        /// </summary>
        void Load_From_Alert()
        {
            alertControl1.ShowCloseButton = true;
            alertControl1.ShowPinButton = true;
            alertControl1.ShowToolTips = true;
            alertControl1.AutoHeight = false;
            alertControl1.AutoFormDelay = 0;
        }

        /// <summary>
        /// Pressing the pin button here means that, while the alert stays pinned,
        /// alertControl1_FormClosing cancels any close the user did not start. For known callers,
        /// the form is filled with controls built from the alert fields: a time label under the
        /// caption, a left memo with alert_loai_hang, and a right column with the customer name,
        /// the address and the notes.
        /// </summary>
        private void AlertForm_Shown(object sender, EventArgs e)
        {
            try
            {
                AlertForm alertForm = sender as AlertForm;
                alertForm.Buttons.PinButton.Down = true;
                AlertViewInfo viewInfo = alertForm.ViewInfo;
                Int32 tmpRow = alertControl1.AlertFormList.Count;

                if (alert_is_new == false)
                {
                    GARRERIALabel lbTime = new GARRERIALabel();

                    lbTime.Bounds = new Rectangle(viewInfo.CaptionRectangle.X, viewInfo.CaptionRectangle.Y + viewInfo.CaptionRectangle.Bottom, 513, 25);
                    lbTime.Text = "Thời gian: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                    lbTime.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
                    alertForm.Controls.Add(lbTime);

                    DevExpress.XtraEditors.MemoEdit txtLoai_Hang = new DevExpress.XtraEditors.MemoEdit();

                    // The right column starts 5 pixels right of this 150-pixel memo and uses
                    // lbInfo's 358-pixel width, so it ends 513 pixels from the left edge, the same
                    // width as lbTime and inside the 540-pixel form set in BeforeFormShow.
                    txtLoai_Hang.Bounds = new Rectangle(lbTime.Location.X, lbTime.Location.Y + lbTime.Height + 5, 150, 190);
                    txtLoai_Hang.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
                    txtLoai_Hang.EditValue = alert_loai_hang;
                    txtLoai_Hang.Font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
                    txtLoai_Hang.EnterMoveNextControl = false;
                    alertForm.Controls.Add(txtLoai_Hang);

                    GARRERIALabel lbInfo = new GARRERIALabel();

                    lbInfo.Bounds = new Rectangle(txtLoai_Hang.Location.X + txtLoai_Hang.Width + 5, txtLoai_Hang.Location.Y, 358, 25);
                    lbInfo.Text = alert_ten_KH;
                    lbInfo.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
                    alertForm.Controls.Add(lbInfo);

                    GARRERIALabel lbDiaChi = new GARRERIALabel();

                    lbDiaChi.Bounds = new Rectangle(txtLoai_Hang.Location.X + txtLoai_Hang.Width + 5, lbInfo.Location.Y + lbInfo.Height + 5, lbInfo.Width, 25);
                    lbDiaChi.Text = "Địa chỉ:";
                    lbDiaChi.Font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                    alertForm.Controls.Add(lbDiaChi);

                    DevExpress.XtraEditors.MemoEdit txtDiaChi = new DevExpress.XtraEditors.MemoEdit();

                    // Each box sits below the label above it, placed from that label's Location
                    // and Height, so changing one height shifts everything below it.
                    txtDiaChi.Bounds = new Rectangle(txtLoai_Hang.Location.X + txtLoai_Hang.Width + 5, lbDiaChi.Location.Y + lbDiaChi.Height, lbInfo.Width, 55);
                    txtDiaChi.Font = new Font(FontFamily.GenericMonospace, 14, FontStyle.Regular);
                    txtDiaChi.EditValue = alert_dia_chi;
                    txtDiaChi.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Regular);
                    txtDiaChi.EnterMoveNextControl = false;
                    alertForm.Controls.Add(txtDiaChi);

                    GARRERIALabel label3 = new GARRERIALabel();

                    label3.Bounds = new Rectangle(txtLoai_Hang.Location.X + txtLoai_Hang.Width + 5, txtDiaChi.Location.Y + txtDiaChi.Height + 5, lbInfo.Width, 25);
                    label3.Text = "Ghi chú:";
                    label3.Font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                    alertForm.Controls.Add(label3);

                    DevExpress.XtraEditors.MemoEdit txtDiaChi2 = new DevExpress.XtraEditors.MemoEdit();

                    txtDiaChi2.Bounds = new Rectangle(txtLoai_Hang.Location.X + txtLoai_Hang.Width + 5, label3.Location.Y + label3.Height, lbInfo.Width, 55);
                    txtDiaChi2.EditValue = alert_ghi_chu;
                    txtDiaChi2.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Regular);
                    txtDiaChi2.EnterMoveNextControl = false;
                    alertForm.Controls.Add(txtDiaChi2);
                }
            }
            catch (Exception Err)
            {
                GARRERIAMessageBox.ShowErrorMessage(Err.Message);
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
        }

        private void alertControl1_BeforeFormShow(object sender, AlertFormEventArgs e)
        {
            // Runs for each alertControl1.Show. Unknown callers get 300x250 and known callers
            // 540x300, the width that the controls added in AlertForm_Shown need. Shown is
            // subscribed on the new alert form each time, so each form gets one handler.
            e.AlertForm.OpacityLevel = 1;
            if (alert_is_new)
                e.AlertForm.Size = new Size(300, 250);
            else
                e.AlertForm.Size = new Size(540, 300);

            e.AlertForm.Info.Caption = alert_caption;
            e.AlertForm.AllowHtmlText = true;
            e.AlertForm.Shown += new EventHandler(AlertForm_Shown);
        }

        private void alertControl1_FormClosing(object sender, AlertFormClosingEventArgs e)
        {
            // Only pinned alerts are held open, and the user can still close them; unpinned alerts
            // close for any reason.
            if (e.AlertForm.Buttons.PinButton.Down)
            {
                e.Cancel = (e.CloseReason != AlertFormCloseReason.UserClosing);
            }
        }

        private void FrmDm_Pr_Detail_Phone_Log_No_Internet_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the socket makes the blocked Receive in UDP_Recive throw, which ends the
            // listener thread.
            if (MyUDP != null) MyUDP.Close();
            timer1.Dispose();
        }

        #region LayoutGrid
        /// <summary>
        /// Columns are matched by name. PR_KEY is hidden with VisibleIndex -1, and the rest are
        /// ordered phone, customer id, name, date, start, end, duration, link, type, status, notes
        /// and organization. Every listed column is read-only but filterable, and columns with
        /// other names are left as the grid created them.
        /// </summary>
        void LayoutGrid()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.grid.ViewGrid.Columns)
            {
                switch (column.Name)
                {
                    case "PR_KEY":
                        column.VisibleIndex = -1;
                        break;

                    case "PHONE":
                        column.VisibleIndex = 1;
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsFilter.AllowFilter = true;
                        column.Caption = "Số điện thoại";
                        break;

                    case "PR_DETAIL_ID":
                        column.VisibleIndex = 2;
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsFilter.AllowFilter = true;
                        column.Caption = "Mã khách hàng";
                        break;

                    case "PR_DETAIL_NAME":
                        column.VisibleIndex = 3;
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsFilter.AllowFilter = true;
                        column.Caption = "Tên khách hàng";
                        break;

                    case "STATUS":
                        column.VisibleIndex = 10;
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsFilter.AllowFilter = true;
                        column.Caption = "Trạng thái cuộc gọi";
                        break;

                    case "NOTES":
                        column.VisibleIndex = 11;
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsFilter.AllowFilter = true;
                        column.Caption = "Ghi chú";
                        break;

                    case "ORGANIZATION_ID":
                        column.VisibleIndex = 12;
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsFilter.AllowFilter = true;
                        column.Caption = "Mã đơn vị";
                        break;

                    case "TRAN_DATE":
                        column.VisibleIndex = 4;
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsFilter.AllowFilter = true;
                        column.Caption = "Ngày gọi";
                        break;

                    case "TIME_START":
                        column.VisibleIndex = 5;
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsFilter.AllowFilter = true;
                        column.Caption = "Giờ bắt đầu gọi";
                        break;

                    case "TIME_END":
                        column.VisibleIndex = 6;
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsFilter.AllowFilter = true;
                        column.Caption = "Giờ kết thúc gọi";
                        break;

                    case "TIME_CALLING":
                        column.VisibleIndex = 7;
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsFilter.AllowFilter = true;
                        column.Caption = "Thời gian gọi";
                        break;

                    case "LINK_RECORD":
                        column.VisibleIndex = 8;
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsFilter.AllowFilter = true;
                        column.Caption = "Link ghi âm";
                        break;

                    case "TYPE_CALL":
                        column.VisibleIndex = 9;
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsFilter.AllowFilter = true;
                        column.Caption = "Loại cuộc gọi";
                        break;
                }
            }
            // Widths are fitted once, after all columns are configured.
            this.grid.ViewGrid.BestFitColumns();
        }
        #endregion

        /// <summary>
        /// Runs on the UI thread from the timer, and the TcpClient constructor blocks until it
        /// connects or fails. A successful connect turns the status label lime and enables the
        /// launch button; a SocketException turns it red and disables the button. The client is
        /// closed either way, and other exceptions leave the status as it was.
        /// </summary>
        public void CheckTelnet(string ip, Int32 port)
        {
            try
            {
                TcpClient tcpClient = null;
                try
                {
                    tcpClient = new TcpClient(ip, port);
                    lbStatus.Text = "Đã kết nối được vào phần mềm GARRERIA";
                    lbStatus.ForeColor = Color.Lime;
                    lbStatus.BorderStyle = BorderStyle.Fixed3D;
                    btnShow_GARRERIA.Enabled = true;
                }
                catch (SocketException se)
                {
                    lbStatus.Text = "Chưa kết nối được vào phần mềm GARRERIA";
                    lbStatus.ForeColor = Color.Red;
                    lbStatus.BorderStyle = BorderStyle.FixedSingle;
                    btnShow_GARRERIA.Enabled = false;
                }
                finally
                {
                    if (tcpClient != null)
                    {
                        tcpClient.Close();
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Returns at once if any running process is named "USB". Otherwise it starts
        /// link_tansonic, and a failed start shows an info message with the path rather than an
        /// error.
        /// </summary>
        private void RunUsbTansonic()
        {
            Process[] System_Process = Process.GetProcesses();
            bool CheckIsRun = true;

            foreach (Process CurrentProcess in System_Process)
            {
                if (CurrentProcess.ProcessName.ToString() == "USB")
                {
                    return;
                }
            }

            if (CheckIsRun)
            {
                try
                {
                    Process.Start(link_tansonic);

                }
                catch (Exception ex)
                {
                    GARRERIAMessageBox.ShowInfoMessage("Đường dẫn chạy USB TANSONIC " + link_tansonic + " không đúng. Bạn phải cập nhật lại từ màn hình lịch sử cuộc gọi khi có kết nối máy chủ.");
                }
            }
            return;
        }


        /// <summary>
        /// The probe re-runs on every tick, so the status and the button follow connection changes
        /// within one interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            CheckTelnet(IP, Port);
        }

        /// <summary>
        /// The button is enabled only after a CheckTelnet success; if link_garreria cannot be
        /// started, the exception message is shown.
        /// </summary>
        private void btnShow_GARRERIA_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(link_garreria);
            }
            catch (Exception Err)
            {
                GARRERIAMessageBox.ShowErrorMessage(Err.Message);
            }
        }
    }
}
