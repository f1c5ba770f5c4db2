/*
 * An edit form for one uniform exchange record: the employee, the uniform value sent and received,
 * the exchange type, quantities, date, a note and an active flag. The constructor stores the
 * employee code, exchange type and organization id that came from the caller. It then lays out the
 * form, binds each control to a column of the business object's table and sets up the lookup
 * sources. Last, it either starts a new record or loads the record with the given id. The three
 * name/ID lookups share one Leave handler and one Lookup handler. Only the receive-value lookup
 * copies uniform details into the record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.Uniform
{
	/// <summary>
	/// Detail editor opened from a FrmDataList parent. It edits the row held by the
	/// Hr_Uniform_Exchange business object that LoadData assigns to DataObject.
	/// </summary>
	public class FrmHr_Uniform_Exchange_EditDetail : FrmDataEditDetail
	{
        /// <summary>
        /// Typed view of DataObject, set in LoadData. The constructor and SetControls dereference
        /// it, so LoadData must have run before they do.
        /// </summary>
        GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange Hr_Uniform_Exchange_Object;
        private System.ComponentModel.IContainer components = null;

        #region "Declare Controls"
        /// <summary>
        /// Caller-supplied filter values. LoadData copies them back onto the business object
        /// whenever it runs again.
        /// </summary>
        string employeeCode = string.Empty;
        string p_Uniform_exchange_type = string.Empty;
        string p_Pr_organization_id = string.Empty;
        GARRERIACheckCom chkis_Active;
        GARRERIATextCom txtdescription;
        GARRERIAComboCom cboPr_uniform_exchange_typeID;
        GARRERIAComboCom cboHr_uniform_receive_typeID;
        GARRERIAComboCom cboHr_uniform_send_typeID;
        GARRERIANumericCom nuequivalent_qty_send;
        GARRERIANumericCom nuequivalent_qty_send_ex;
        GARRERIANumericCom nuequivalent_qty_receive;
        GARRERIANumericCom nuequivalent_qty_receive_ex;
        GARRERIAComboCom cboHr_forgive_reasonID;
        GARRERIANumericCom nuqty_send;
        GARRERIANumericCom nuqty_receive;
        GARRERIANameIDCom ctlHr_employeeID;
        GARRERIADateCom ctlexchange_date;
        GARRERIANameIDCom ctlHr_Uniform_receive_valueID;
        GARRERIANameIDCom ctlHr_Uniform_send_valueID;

        #endregion

        #region "Khởi tạo và các hàm chung"
        public FrmHr_Uniform_Exchange_EditDetail()
		{
			InitializeComponent();
		}
        /// <summary>
        /// The calls run in a fixed order: layout, then bindings, then lookup sources, then data.
        /// Bindings and lookup sources must exist before NewRecord or LoadDataByID fills the table,
        /// or the controls would not show the loaded values.
        /// </summary>
        public FrmHr_Uniform_Exchange_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id,
            string _employee_id, string _uniform_exchange_type, string _pr_organization_id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            employeeCode = _employee_id;
            p_Uniform_exchange_type = _uniform_exchange_type;
            p_Pr_organization_id = _pr_organization_id;
            InitializeComponent();
            this.LoadLayout();
            //Vị trí các Layout không được thay đổi
            this.LayoutItems();
            this.BinControls();
            this.SetControls();
            // Both branches assign the same three properties before the data call, so the business
            // object sees the caller's employee, exchange type and organization whether it creates
            // a row or reads one by IdValue.
            if (this.FlagNew)
            {
                Hr_Uniform_Exchange_Object.Employee_id = employeeCode;
                Hr_Uniform_Exchange_Object.Uniform_exchange_type = p_Uniform_exchange_type;
                Hr_Uniform_Exchange_Object.Pr_organization_id = p_Pr_organization_id;
                this.NewRecord();
            }
            else
            {
                Hr_Uniform_Exchange_Object.Employee_id = employeeCode;
                Hr_Uniform_Exchange_Object.Uniform_exchange_type = p_Uniform_exchange_type;
                Hr_Uniform_Exchange_Object.Pr_organization_id = p_Pr_organization_id;
                DataObject.LoadDataByID(this.IdValue);
            }
        }
        /// <summary>
        /// Binds each control to the column of the same name in DataObject.TableName inside
        /// DataObject.DataSet. Text and combo controls bind their Text property, so a value typed
        /// into a control reaches the row only when the binding commits, for example through
        /// EndCurrentEdit in the handlers below.
        /// </summary>
        public override void BinControls()
        {
            Binding bp = ctlHr_Uniform_send_valueID.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Hr_Uniform_send_valueID");
            Binding bec = ctlHr_Uniform_receive_valueID.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Hr_Uniform_receive_valueID");
            Binding b = cboPr_uniform_exchange_typeID.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Pr_uniform_exchange_typeID");
            Binding bb = cboHr_uniform_send_typeID.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Hr_uniform_send_typeID");
            Binding bd = cboHr_uniform_receive_typeID.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Hr_uniform_receive_typeID");
            Binding a = ctlHr_employeeID.txtID.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Hr_employeeID");
            Binding g = nuequivalent_qty_send.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".equivalent_qty_send");
            Binding e = ctlexchange_date.DateTime.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".exchange_date");
            Binding h = nuequivalent_qty_send_ex.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".equivalent_qty_send_ex");
            Binding i = nuequivalent_qty_receive.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".equivalent_qty_receive");
            Binding f = nuequivalent_qty_receive_ex.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".equivalent_qty_receive_ex");
            Binding k = nuqty_receive.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".qty_receive");
            Binding j = cboHr_forgive_reasonID.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Hr_forgive_reasonID");
            Binding l = nuqty_send.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".qty_send");
            Binding m = txtdescription.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".description");
            // The check box binds EditValue instead of Text, so is_Active holds the editor's value
            // and not its caption.
            Binding n = chkis_Active.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".is_Active");
        }
        /// <summary>
        /// Load dữ liệu từ đối tượng DataObject đổ vào các control, khi thay đổi dòng dữ liệu, hàm này được thực hiện đầu tiên.
        /// </summary>
        /// <remarks></remarks>
        public override void LoadData()
        {
            // On the first call this creates the business object and keeps the typed reference. On
            // later calls it only reapplies the stored employee, exchange type and organization
            // values, so a reload keeps the caller's filter.
            if (ReferenceEquals(Hr_Uniform_Exchange_Object, null))
            {
                DataObject = new GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange(this.GARRERIAMain, true);
                Hr_Uniform_Exchange_Object = (GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange)DataObject;
            }
            else
            {
                Hr_Uniform_Exchange_Object.Employee_id = employeeCode;
                Hr_Uniform_Exchange_Object.Uniform_exchange_type = p_Uniform_exchange_type;
                Hr_Uniform_Exchange_Object.Pr_organization_id = p_Pr_organization_id;
            }
        }

        /// <summary>
        /// Thiết lập thông tin cho các control trước khi load data    
        /// </summary>
        /// <remarks></remarks>
        public override void SetControls()
        {
            ctlHr_Uniform_send_valueID.SetCase(true);
            // All three name/ID lookups use a grid list filtered by the organization id already
            // set on the business object. This is why LoadData must have created that object
            // before SetControls runs.
            ctlHr_employeeID.Set(this.GARRERIAMain, this.DataObject.DataSet, GARRERIA.HRMBusiness.Employee.Hr_Employee.TableName, ListType.GRID, Hr_Uniform_Exchange_Object.Pr_organization_id, true);
            ctlHr_Uniform_send_valueID.Set(this.GARRERIAMain, this.DataObject.DataSet, GARRERIA.HRMBusiness.Employee.Hr_Uniform_Value.TableName, ListType.GRID, Hr_Uniform_Exchange_Object.Pr_organization_id, true);
            ctlHr_Uniform_receive_valueID.Set(this.GARRERIAMain, this.DataObject.DataSet, GARRERIA.HRMBusiness.Employee.Hr_Uniform_Value.TableName, ListType.GRID, Hr_Uniform_Exchange_Object.Pr_organization_id, true);
            // Each combo shows the name column and stores the ID column of the named list in the
            // same DataSet, with ComboComType.NameOnly.
            cboPr_uniform_exchange_typeID.Set(this.GARRERIAMain, "Pr_uniform_exchange_typeID", this.DataObject.DataSet, "Pr_uniform_exchange_typeName", "Pr_uniform_exchange_typeID", ComboComType.NameOnly, false);
            cboHr_uniform_send_typeID.Set(this.GARRERIAMain, "Hr_uniform_send_typeID", this.DataObject.DataSet, "Hr_uniform_send_typeName", "Hr_uniform_send_typeID", ComboComType.NameOnly, false);
            cboHr_uniform_receive_typeID.Set(this.GARRERIAMain, "Hr_uniform_receive_typeID", this.DataObject.DataSet, "Hr_uniform_receive_typeName", "Hr_uniform_receive_typeID", ComboComType.NameOnly, false);
            cboHr_forgive_reasonID.Set(this.GARRERIAMain, "Hr_forgive_reasonID", this.DataObject.DataSet, "Hr_forgive_reasonName", "Hr_forgive_reasonID", ComboComType.NameOnly, false);
            // The exchange type combo gets focus first, since the employee and send-value ID boxes
            // are disabled in LoadLayout.
            this.FocusControl = cboPr_uniform_exchange_typeID;
        }
        /// <summary>
        /// Hàm xử lý sự kiện khi thay đổi dữ liệu trên các control
        /// </summary>
        /// <remarks></remarks>
        private void ctlHr_Uniform_receive_valueID_Leave(object sender, System.EventArgs e)
        {
            try
            {
                GARRERIANameIDCom txt = (GARRERIANameIDCom)sender;
                if (txt.Name == (ctlHr_Uniform_receive_valueID.Name))
                {
                    txt.ProcessMa();
                    if (txt.IsChanged == true)
                    {
                        // Commits pending control edits into the current row before fields are
                        // copied into it, so a later commit does not overwrite the copied values
                        // with stale control values.
                        this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();

                        // Assumes the edited record is the first row of the table. An empty table
                        // throws here, and the general catch passes that to ExceptionManager.
                        DataRow rN = DataObject.DataTable.Rows[0];
                        // Rows.Find searches the Hr_Uniform_Value table by its primary key using
                        // the typed ID. It returns null when no row matches, and then nothing is
                        // copied.
                        DataRow rNTM = Hr_Uniform_Exchange_Object.DataSet.Tables[GARRERIA.HRMBusiness.Employee.Hr_Uniform_Value.TableName].Rows.Find(ctlHr_Uniform_receive_valueID.txtID.Text);
                        if (!ReferenceEquals(rNTM, null))
                        {
                            // The copied fields include description, so choosing a receive value
                            // replaces any note already typed in txtdescription.
                            rN["description"] = rNTM["description"];
                            rN["uniform_name"] = rNTM["uniform_name"];
                            rN["uniform_name_2"] = rNTM["uniform_name_2"];
                            rN["uniform_name_3"] = rNTM["uniform_name_3"];
                            rN["uniform_no"] = rNTM["uniform_no"];
                            rN["max_time"] = rNTM["max_time"];
                            rN["qty"] = rNTM["qty"];
                            rN["note"] = rNTM["note"];
                            rN["HR_Uniform_Send_TypeID"] = rNTM["HR_Uniform_Send_TypeID"];
                            rN["HR_UniformID"] = rNTM["HR_UniformID"];
                            rN["uniform_size"] = rNTM["uniform_size"];
                            rN["price"] = rNTM["price"];
                            // Ends the row edit so the bound controls pick up the copied values.
                            rN.EndEdit();
                        }
                    }
                }
                else
                {
                    // The employee and send-value controls only resolve their code and commit;
                    // they copy no extra fields.
                    txt.ProcessMa();
                    if (txt.IsChanged == true)
                    {
                        this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Same flow as the Leave handler, except ProcessLookup runs, which fits a value picked
        /// from the lookup list rather than typed into the ID box. Fields are copied only when the
        /// receive-value control raised the event and IsChanged is true.
        /// </summary>
        private void ctlHr_Uniform_receive_valueID_Lookup(object sender, GARRERIA.Base.Controls.LookupEventArgs e)
        {
            try
            {
                GARRERIANameIDCom txt = (GARRERIANameIDCom)sender;
                if (txt.Name == (ctlHr_Uniform_receive_valueID.Name))
                {
                    txt.ProcessLookup();
                    if (txt.IsChanged == true)
                    {
                        this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                        DataRow rN = DataObject.DataTable.Rows[0];
                        DataRow rNTM = Hr_Uniform_Exchange_Object.DataSet.Tables[GARRERIA.HRMBusiness.Employee.Hr_Uniform_Value.TableName].Rows.Find(ctlHr_Uniform_receive_valueID.txtID.Text);
                        if (!ReferenceEquals(rNTM, null))
                        {
                            rN["description"] = rNTM["description"];
                            rN["uniform_name"] = rNTM["uniform_name"];
                            rN["uniform_name_2"] = rNTM["uniform_name_2"];
                            rN["uniform_name_3"] = rNTM["uniform_name_3"];
                            rN["uniform_no"] = rNTM["uniform_no"];
                            rN["max_time"] = rNTM["max_time"];
                            rN["qty"] = rNTM["qty"];
                            rN["note"] = rNTM["note"];
                            rN["HR_Uniform_Send_TypeID"] = rNTM["HR_Uniform_Send_TypeID"];
                            rN["HR_UniformID"] = rNTM["HR_UniformID"];
                            rN["uniform_size"] = rNTM["uniform_size"];
                            rN["price"] = rNTM["price"];
                            rN.EndEdit();
                        }
                    }
                }
                else
                {
                    txt.ProcessLookup();
                    if (txt.IsChanged == true)
                    {
                        this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Thiết lập thông số mặc định cho các control trên màn hình, thông số này xử lý sau khi load layout, trước khi thực hiện control focus toolbar
        /// </summary>
        /// <remarks></remarks>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (this.FlagNew)
            {
                // Save-and-new makes sense only while creating records, so existing records hide
                // it.
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            // The send value and employee ID boxes can't be typed into. Their values come from the
            // caller's parameters or the loaded record, and only the receive value stays editable.
            ctlHr_Uniform_send_valueID.txtID.Enabled = false;
            ctlHr_employeeID.txtID.Enabled = false;
        }
        #endregion

        /// <summary>
        /// After the base refresh, each name/ID control refreshes its own display so the shown
        /// names match the current IDs.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            this.ctlHr_employeeID.UpdateInfo();
            this.ctlHr_Uniform_receive_valueID.UpdateInfo();
            this.ctlHr_Uniform_send_valueID.UpdateInfo();
        }
        /// <summary>Gọi form giao diện danh mục tổng quát</summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Gọi form giao diện chi tiết đối tượng tương ứng
        /// </summary>
        /// <remarks></remarks>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #region "Form designer"

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls inside palMain. It wires the Lookup and Leave events of
        /// all three name/ID controls to the same two handlers, which then branch on the sender's
        /// Name.
        /// </summary>
        private void InitializeComponent()
        {
            chkis_Active = new GARRERIACheckCom();
            txtdescription = new GARRERIATextCom();
            cboPr_uniform_exchange_typeID = new GARRERIAComboCom();
            cboHr_uniform_send_typeID = new GARRERIAComboCom();
            cboHr_uniform_receive_typeID = new GARRERIAComboCom();
            nuequivalent_qty_send = new GARRERIANumericCom();
            nuequivalent_qty_send_ex = new GARRERIANumericCom();
            nuequivalent_qty_receive = new GARRERIANumericCom();
            nuequivalent_qty_receive_ex = new GARRERIANumericCom();
            cboHr_forgive_reasonID = new GARRERIAComboCom();
            nuqty_send = new GARRERIANumericCom();
            this.nuqty_receive = new GARRERIANumericCom();
            this.ctlHr_employeeID = new GARRERIANameIDCom();
            this.ctlHr_Uniform_send_valueID = new GARRERIANameIDCom();
            this.ctlHr_Uniform_receive_valueID = new GARRERIANameIDCom();
            this.ctlexchange_date = new GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(639, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.palMain.Controls.Add(this.ctlexchange_date);
            this.palMain.Controls.Add(this.cboHr_forgive_reasonID);
            this.palMain.Controls.Add(this.cboHr_uniform_receive_typeID);
            this.palMain.Controls.Add(this.cboHr_uniform_send_typeID);
            this.palMain.Controls.Add(this.ctlHr_Uniform_send_valueID);
            this.palMain.Controls.Add(this.ctlHr_Uniform_receive_valueID);
            this.palMain.Controls.Add(this.ctlHr_employeeID);
            this.palMain.Controls.Add(this.nuequivalent_qty_send);
            this.palMain.Controls.Add(this.cboPr_uniform_exchange_typeID);
            this.palMain.Controls.Add(this.nuqty_send);
            this.palMain.Controls.Add(this.txtdescription);
            this.palMain.Controls.Add(this.nuequivalent_qty_send_ex);
            this.palMain.Controls.Add(this.nuqty_receive);
            this.palMain.Controls.Add(this.nuequivalent_qty_receive_ex);
            this.palMain.Controls.Add(this.nuequivalent_qty_receive);
            this.palMain.Controls.Add(this.chkis_Active);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(639, 141);
            // 
            // chkis_Active
            // 
            this.chkis_Active.BackColor = System.Drawing.Color.Transparent;
            this.chkis_Active.HelpText = "";
            this.chkis_Active.LabelLenght = 150;
            this.chkis_Active.LabelText = "Kích hoạt";
            this.chkis_Active.Location = new System.Drawing.Point(259, 114);
            this.chkis_Active.Name = "chkis_Active";
            this.chkis_Active.Size = new System.Drawing.Size(228, 22);
            this.chkis_Active.TabIndex = 13;
            this.chkis_Active.Text = "Kích hoạt";
            // 
            // txtdescription
            // 
            this.txtdescription.BackColor = System.Drawing.Color.Transparent;
            this.txtdescription.CharacterCasing = CharacterCasing.Normal;
            this.txtdescription.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtdescription.HelpText = "";
            this.txtdescription.LabelLength = 150;
            this.txtdescription.LabelText = "Ghi chú";
            this.txtdescription.Location = new System.Drawing.Point(10, 114);
            this.txtdescription.Name = "txtdescription";
            this.txtdescription.Size = new System.Drawing.Size(250, 22);
            this.txtdescription.TabIndex = 12;
            this.txtdescription.Text = "Ghi chú";
            // 
            // cboPr_uniform_exchange_typeID
            // 
            this.cboPr_uniform_exchange_typeID.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_uniform_exchange_typeID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_uniform_exchange_typeID.HelpText = "";
            this.cboPr_uniform_exchange_typeID.IsChanged = false;
            this.cboPr_uniform_exchange_typeID.LabelLength = 150;
            this.cboPr_uniform_exchange_typeID.LabelText = "Loại chuyển đổi";
            this.cboPr_uniform_exchange_typeID.Location = new System.Drawing.Point(8, 33);
            this.cboPr_uniform_exchange_typeID.Name = "cboPr_uniform_exchange_typeID";
            this.cboPr_uniform_exchange_typeID.Size = new System.Drawing.Size(230, 22);
            this.cboPr_uniform_exchange_typeID.TabIndex = 0;
            this.cboPr_uniform_exchange_typeID.Text = "Loại chuyển đổi";
            // 
            // cboHr_uniform_send_typeID
            // 
            this.cboHr_uniform_send_typeID.BackColor = System.Drawing.Color.Transparent;
            this.cboHr_uniform_send_typeID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboHr_uniform_send_typeID.HelpText = "";
            this.cboHr_uniform_send_typeID.IsChanged = false;
            this.cboHr_uniform_send_typeID.LabelLength = 150;
            this.cboHr_uniform_send_typeID.LabelText = "Loại hình gửi";
            this.cboHr_uniform_send_typeID.Location = new System.Drawing.Point(8, 160);
            this.cboHr_uniform_send_typeID.Name = "cboHr_uniform_send_typeID";
            this.cboHr_uniform_send_typeID.Size = new System.Drawing.Size(228, 22);
            this.cboHr_uniform_send_typeID.TabIndex = 27;
            this.cboHr_uniform_send_typeID.Text = "Loại hình gửi";
            // 
            // cboHr_uniform_receive_typeID
            // 
            this.cboHr_uniform_receive_typeID.BackColor = System.Drawing.Color.Transparent;
            this.cboHr_uniform_receive_typeID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboHr_uniform_receive_typeID.HelpText = "";
            this.cboHr_uniform_receive_typeID.IsChanged = false;
            this.cboHr_uniform_receive_typeID.LabelLength = 150;
            this.cboHr_uniform_receive_typeID.LabelText = "Loại hình nhận";
            this.cboHr_uniform_receive_typeID.Location = new System.Drawing.Point(8, 236);
            this.cboHr_uniform_receive_typeID.Name = "cboHr_uniform_receive_typeID";
            this.cboHr_uniform_receive_typeID.Size = new System.Drawing.Size(228, 22);
            this.cboHr_uniform_receive_typeID.TabIndex = 28;
            this.cboHr_uniform_receive_typeID.Text = "Loại hình nhận";
            // 
            // nuequivalent_qty_send
            // 
            this.nuequivalent_qty_send.HelpText = "";
            this.nuequivalent_qty_send.IsChanged = false;
            this.nuequivalent_qty_send.LabelLength = 150;
            this.nuequivalent_qty_send.LabelText = "Số lượng quy đổi gửi";
            this.nuequivalent_qty_send.Location = new System.Drawing.Point(255, 160);
            this.nuequivalent_qty_send.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.nuequivalent_qty_send.Min = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.nuequivalent_qty_send.Name = "nuequivalent_qty_send";
            this.nuequivalent_qty_send.Size = new System.Drawing.Size(232, 22);
            this.nuequivalent_qty_send.TabIndex = 29;
            this.nuequivalent_qty_send.Text = "Số lượng quy đổi gửi";
            // 
            // nuequivalent_qty_send_ex
            // 
            this.nuequivalent_qty_send_ex.HelpText = "";
            this.nuequivalent_qty_send_ex.IsChanged = false;
            this.nuequivalent_qty_send_ex.LabelLength = 150;
            this.nuequivalent_qty_send_ex.LabelText = "Số lượng quy đổi gửi ex";
            this.nuequivalent_qty_send_ex.Location = new System.Drawing.Point(255, 187);
            this.nuequivalent_qty_send_ex.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.nuequivalent_qty_send_ex.Min = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.nuequivalent_qty_send_ex.Name = "nuequivalent_qty_send_ex";
            this.nuequivalent_qty_send_ex.Size = new System.Drawing.Size(226, 22);
            this.nuequivalent_qty_send_ex.TabIndex = 30;
            this.nuequivalent_qty_send_ex.Text = "Số lượng quy đổi gửi ex";
            // 
            // nuequivalent_qty_receive
            // 
            this.nuequivalent_qty_receive.HelpText = "";
            this.nuequivalent_qty_receive.IsChanged = false;
            this.nuequivalent_qty_receive.LabelLength = 150;
            this.nuequivalent_qty_receive.LabelText = "Số lượng quy đổi nhận";
            this.nuequivalent_qty_receive.Location = new System.Drawing.Point(255, 236);
            this.nuequivalent_qty_receive.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.nuequivalent_qty_receive.Min = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.nuequivalent_qty_receive.Name = "nuequivalent_qty_receive";
            this.nuequivalent_qty_receive.Size = new System.Drawing.Size(230, 22);
            this.nuequivalent_qty_receive.TabIndex = 31;
            this.nuequivalent_qty_receive.Text = "Số lượng quy đổi nhận";
            // 
            // nuequivalent_qty_receive_ex
            // 
            this.nuequivalent_qty_receive_ex.HelpText = "";
            this.nuequivalent_qty_receive_ex.IsChanged = false;
            this.nuequivalent_qty_receive_ex.LabelLength = 150;
            this.nuequivalent_qty_receive_ex.LabelText = "Số lượng quy đổi nhận ex";
            this.nuequivalent_qty_receive_ex.Location = new System.Drawing.Point(259, 261);
            this.nuequivalent_qty_receive_ex.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.nuequivalent_qty_receive_ex.Min = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.nuequivalent_qty_receive_ex.Name = "nuequivalent_qty_receive_ex";
            this.nuequivalent_qty_receive_ex.Size = new System.Drawing.Size(226, 22);
            this.nuequivalent_qty_receive_ex.TabIndex = 32;
            this.nuequivalent_qty_receive_ex.Text = "Số lượng quy đổi nhận ex";
            // 
            // cboHr_forgive_reasonID
            // 
            this.cboHr_forgive_reasonID.BackColor = System.Drawing.Color.Transparent;
            this.cboHr_forgive_reasonID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboHr_forgive_reasonID.HelpText = "";
            this.cboHr_forgive_reasonID.IsChanged = false;
            this.cboHr_forgive_reasonID.LabelLength = 150;
            this.cboHr_forgive_reasonID.LabelText = "Loại UTC";
            this.cboHr_forgive_reasonID.Location = new System.Drawing.Point(8, 261);
            this.cboHr_forgive_reasonID.Name = "cboHr_forgive_reasonID";
            this.cboHr_forgive_reasonID.Size = new System.Drawing.Size(228, 22);
            this.cboHr_forgive_reasonID.TabIndex = 35;
            this.cboHr_forgive_reasonID.Text = "Loại UTC";
            // 
            // nuqty_send
            // 
            this.nuqty_send.HelpText = "";
            this.nuqty_send.IsChanged = false;
            this.nuqty_send.LabelLength = 150;
            this.nuqty_send.LabelText = "Số lượng gửi";
            this.nuqty_send.Location = new System.Drawing.Point(8, 187);
            this.nuqty_send.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.nuqty_send.Min = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.nuqty_send.Name = "nuqty_send";
            this.nuqty_send.Size = new System.Drawing.Size(228, 22);
            this.nuqty_send.TabIndex = 37;
            this.nuqty_send.Text = "Số lượng gửi";
            // 
            // nuqty_receive
            // 
            this.nuqty_receive.HelpText = "";
            this.nuqty_receive.IsChanged = false;
            this.nuqty_receive.LabelLength = 150;
            this.nuqty_receive.LabelText = "Số lượng nhận";
            this.nuqty_receive.Location = new System.Drawing.Point(8, 288);
            this.nuqty_receive.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.nuqty_receive.Min = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.nuqty_receive.Name = "nuqty_receive";
            this.nuqty_receive.Size = new System.Drawing.Size(230, 22);
            this.nuqty_receive.TabIndex = 38;
            this.nuqty_receive.Text = "Số lượng nhận";
            // 
            // ctlHr_employeeID
            // 
            this.ctlHr_employeeID.DisplayName = "";
            this.ctlHr_employeeID.HelpText = "";
            this.ctlHr_employeeID.IsChanged = false;
            this.ctlHr_employeeID.LabelLength = 150;
            this.ctlHr_employeeID.LabelText = "Nhân viên";
            this.ctlHr_employeeID.Location = new System.Drawing.Point(8, 8);
            this.ctlHr_employeeID.Name = "ctlHr_employeeID";
            this.ctlHr_employeeID.Size = new System.Drawing.Size(350, 22);
            this.ctlHr_employeeID.TabIndex = 21;
            this.ctlHr_employeeID.Text = "Nhân viên";
            this.ctlHr_employeeID.TextIDLength = 10;
            this.ctlHr_employeeID.TextNameLength = 30;
            this.ctlHr_employeeID.Lookup += new LookupEventHandler(ctlHr_Uniform_receive_valueID_Lookup);
            this.ctlHr_employeeID.Leave += new System.EventHandler(ctlHr_Uniform_receive_valueID_Leave);
            // 
            // ctlHr_Uniform_send_valueID
            // 
            this.ctlHr_Uniform_send_valueID.DisplayName = "";
            this.ctlHr_Uniform_send_valueID.HelpText = "";
            this.ctlHr_Uniform_send_valueID.IsChanged = false;
            this.ctlHr_Uniform_send_valueID.LabelLength = 150;
            this.ctlHr_Uniform_send_valueID.LabelText = "Trang bị gửi";
            this.ctlHr_Uniform_send_valueID.Location = new System.Drawing.Point(259, 57);
            this.ctlHr_Uniform_send_valueID.Name = "ctlHr_Uniform_send_valueID";
            this.ctlHr_Uniform_send_valueID.Size = new System.Drawing.Size(354, 22);
            this.ctlHr_Uniform_send_valueID.TabIndex = 33;
            this.ctlHr_Uniform_send_valueID.Text = "Trang bị gửi";
            this.ctlHr_Uniform_send_valueID.TextIDLength = 10;
            this.ctlHr_Uniform_send_valueID.TextNameLength = 30;
            this.ctlHr_Uniform_send_valueID.Lookup += new LookupEventHandler(ctlHr_Uniform_receive_valueID_Lookup);
            this.ctlHr_Uniform_send_valueID.Leave += new System.EventHandler(ctlHr_Uniform_receive_valueID_Leave);
            // 
            // ctlHr_Uniform_receive_valueID
            // 
            this.ctlHr_Uniform_receive_valueID.DisplayName = "";
            this.ctlHr_Uniform_receive_valueID.HelpText = "";
            this.ctlHr_Uniform_receive_valueID.IsChanged = false;
            this.ctlHr_Uniform_receive_valueID.LabelLength = 150;
            this.ctlHr_Uniform_receive_valueID.LabelText = "Trang bị nhận";
            this.ctlHr_Uniform_receive_valueID.Location = new System.Drawing.Point(259, 288);
            this.ctlHr_Uniform_receive_valueID.Name = "ctlHr_Uniform_receive_valueID";
            this.ctlHr_Uniform_receive_valueID.Size = new System.Drawing.Size(342, 22);
            this.ctlHr_Uniform_receive_valueID.TabIndex = 34;
            this.ctlHr_Uniform_receive_valueID.Text = "Trang bị nhận";
            this.ctlHr_Uniform_receive_valueID.TextIDLength = 10;
            this.ctlHr_Uniform_receive_valueID.TextNameLength = 30;
            this.ctlHr_Uniform_receive_valueID.Lookup += new LookupEventHandler(ctlHr_Uniform_receive_valueID_Lookup);
            this.ctlHr_Uniform_receive_valueID.Leave += new System.EventHandler(ctlHr_Uniform_receive_valueID_Leave);
            // 
            // ctlexchange_date
            // 
            this.ctlexchange_date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlexchange_date.HelpText = "";
            this.ctlexchange_date.IsChanged = false;
            this.ctlexchange_date.LabelLength = 150;
            this.ctlexchange_date.LabelText = "Ngày chuyển đổi";
            this.ctlexchange_date.Location = new System.Drawing.Point(259, 33);
            this.ctlexchange_date.Name = "ctlexchange_date";
            this.ctlexchange_date.Size = new System.Drawing.Size(232, 22);
            this.ctlexchange_date.TabIndex = 2;
            this.ctlexchange_date.Text = "Ngày chuyển đổi";
            // 
            // FrmHr_Uniform_Exchange_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 141);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Name = "FrmHr_Uniform_Exchange_EditDetail";
            this.Text = "Chi tiết đổi trang bị";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
