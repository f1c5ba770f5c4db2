/*
 * Builds a six-tab options dialog of checkboxes, lookups, combos and port fields.
 */
namespace GARRERIA.ShareUI.Common
{
    public partial class FrmOptionAcc : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Layout stays suspended until every control is added, then resumes once.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabFrontEnd = new GARRERIA.Base.Controls.GARRERIATabControl();
            this.TabAcc = new DevExpress.XtraTab.XtraTabPage();
            this.OptionCheck21 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck22 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck23 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck01 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck03 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck04 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck05 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.IdentifierPicker01 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.IdentifierPicker02 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.IdentifierPicker03 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.TabOptionFunc = new DevExpress.XtraTab.XtraTabPage();
            this.OptionCheck24 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck25 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck06 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck07 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.tabOptDisburse = new DevExpress.XtraTab.XtraTabPage();
            this.OptionCheck20 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck08 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck09 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck10 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck11 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ComboBoxChoice01 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ComboBoxChoice02 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.tabObjectAuthor = new DevExpress.XtraTab.XtraTabPage();
            this.OptionCheck19 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck12 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.IdentifierPicker04 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.IdentifierPicker05 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.ComboBoxChoice03 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.OptionCheck13 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck14 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck15 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck16 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck17 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck18 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.TabThirdParty = new DevExpress.XtraTab.XtraTabPage();
            this.OptionCheck26 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck27 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.TextValue01 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnBrowse01 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.TextValue02 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.OptionCheck02 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.btnBrowse02 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.TextValue03 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnBrowse03 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.TextValue04 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnBrowse04 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.TextValue05 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnBrowse05 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.TextValue06 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnBrowse06 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.IdentifierPicker06 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.IdentifierPicker07 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.IdentifierPicker08 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.IdentifierPicker09 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.ComboBoxChoice04 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ComboBoxChoice05 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ComboBoxChoice06 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.TabBook = new DevExpress.XtraTab.XtraTabPage();
            this.OptionCheck30 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck28 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck29 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.btnYes = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnNo = new GARRERIA.Base.Controls.GARRERIAButton();
            this.TextValue08 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextValue07 = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabFrontEnd)).BeginInit();
            this.tabFrontEnd.SuspendLayout();
            this.TabAcc.SuspendLayout();
            this.TabOptionFunc.SuspendLayout();
            this.tabOptDisburse.SuspendLayout();
            this.tabObjectAuthor.SuspendLayout();
            this.TabThirdParty.SuspendLayout();
            this.TabBook.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.btnNo);
            this.groupBox.Controls.Add(this.btnYes);
            this.groupBox.Controls.Add(this.tabFrontEnd);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Money Twins";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(758, 277);
            // 
            // tabFrontEnd
            // 
            this.tabFrontEnd.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.tabFrontEnd.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.tabFrontEnd.Location = new System.Drawing.Point(21, 37);
            this.tabFrontEnd.Name = "tabFrontEnd";
            this.tabFrontEnd.SelectedTabPage = this.TabAcc;
            this.tabFrontEnd.Size = new System.Drawing.Size(714, 223);
            this.tabFrontEnd.TabIndex = 246;
            this.tabFrontEnd.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabAcc,
            this.TabOptionFunc,
            this.tabOptDisburse,
            this.tabObjectAuthor,
            this.TabThirdParty,
            this.TabBook});
            // 
            // TabAcc
            // 
            this.TabAcc.Controls.Add(this.OptionCheck21);
            this.TabAcc.Controls.Add(this.OptionCheck22);
            this.TabAcc.Controls.Add(this.OptionCheck23);
            this.TabAcc.Controls.Add(this.OptionCheck01);
            this.TabAcc.Controls.Add(this.OptionCheck03);
            this.TabAcc.Controls.Add(this.OptionCheck04);
            this.TabAcc.Controls.Add(this.OptionCheck05);
            this.TabAcc.Controls.Add(this.IdentifierPicker01);
            this.TabAcc.Controls.Add(this.IdentifierPicker02);
            this.TabAcc.Controls.Add(this.IdentifierPicker03);
            this.TabAcc.Name = "TabAcc";
            this.TabAcc.Size = new System.Drawing.Size(685, 511);
            this.TabAcc.Text = "ตั๋ว";
            // 
            // OptionCheck21
            // 
            this.OptionCheck21.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck21.HelpText = "";
            this.OptionCheck21.LabelLenght = 223;
            this.OptionCheck21.LabelText = "เปิดหน้าจอปริ๊นบิลตอนกด รับตั๋ว/นัดหมาย";
            this.OptionCheck21.Location = new System.Drawing.Point(13, 62);
            this.OptionCheck21.Name = "chkFinalBillPopup";
            this.OptionCheck21.Size = new System.Drawing.Size(385, 20);
            this.OptionCheck21.TabIndex = 0;
            this.OptionCheck21.Text = "เปิดหน้าจอปริ๊นบิลตอนกด รับตั๋ว/นัดหมาย";
            // 
            // OptionCheck22
            // 
            this.OptionCheck22.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck22.HelpText = "";
            this.OptionCheck22.LabelLenght = 275;
            this.OptionCheck22.LabelText = "พิมพ์ด้วย Print Server เมื่อจะพิมพ์บิลตอนรับตั๋วใหม่";
            this.OptionCheck22.Location = new System.Drawing.Point(13, 86);
            this.OptionCheck22.Name = "chkAutoPrintAccept";
            this.OptionCheck22.Size = new System.Drawing.Size(443, 29);
            this.OptionCheck22.TabIndex = 12;
            this.OptionCheck22.Text = "พิมพ์ด้วย Print Server เมื่อจะพิมพ์บิลตอนรับตั๋วใหม่";
            // 
            // OptionCheck23
            // 
            this.OptionCheck23.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck23.HelpText = "";
            this.OptionCheck23.LabelLenght = 222;
            this.OptionCheck23.LabelText = "ตรวจสอบการเปิด คิว โดยรหัสพนักงาน";
            this.OptionCheck23.Location = new System.Drawing.Point(12, 110);
            this.OptionCheck23.Name = "chkCheckDuplicate";
            this.OptionCheck23.Size = new System.Drawing.Size(388, 23);
            this.OptionCheck23.TabIndex = 2;
            this.OptionCheck23.Text = "ตรวจสอบการเปิด คิว โดยรหัสพนักงาน";
            // 
            // OptionCheck01
            // 
            this.OptionCheck01.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck01.HelpText = "";
            this.OptionCheck01.LabelLenght = 137;
            this.OptionCheck01.LabelText = "ตรวจสอบตู้ปริ๊นบิลพร้อมใช้งานหรือไม่";
            this.OptionCheck01.Location = new System.Drawing.Point(12, 133);
            this.OptionCheck01.Name = "chkCheckPrintFinalAvailable";
            this.OptionCheck01.Size = new System.Drawing.Size(303, 24);
            this.OptionCheck01.TabIndex = 3;
            this.OptionCheck01.Text = "ตรวจสอบตู้ปริ๊นบิลพร้อมใช้งานหรือไม่";
            // 
            // OptionCheck03
            // 
            this.OptionCheck03.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck03.HelpText = "";
            this.OptionCheck03.LabelLenght = 222;
            this.OptionCheck03.LabelText = "จำนวนนาทีรอคิวแบบ นาที : วินาที";
            this.OptionCheck03.Location = new System.Drawing.Point(12, 155);
            this.OptionCheck03.Name = "chkServingTimeFomat";
            this.OptionCheck03.Size = new System.Drawing.Size(388, 23);
            this.OptionCheck03.TabIndex = 4;
            this.OptionCheck03.Text = "จำนวนนาทีรอคิวแบบ นาที : วินาที";
            // 
            // OptionCheck04
            // 
            this.OptionCheck04.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck04.HelpText = "";
            this.OptionCheck04.LabelLenght = 222;
            this.OptionCheck04.LabelText = "ให้ระบบเลือกผูให้บริการอัตโนมัติ(เฉพราะห้างที่ใช้ scan)";
            this.OptionCheck04.Location = new System.Drawing.Point(13, 179);
            this.OptionCheck04.Name = "chkUseScanTicketService";
            this.OptionCheck04.Size = new System.Drawing.Size(388, 23);
            this.OptionCheck04.TabIndex = 5;
            this.OptionCheck04.Text = "ให้ระบบเลือกผูให้บริการอัตโนมัติ(เฉพราะห้างที่ใช้ scan)";
            // 
            // OptionCheck05
            // 
            this.OptionCheck05.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck05.HelpText = "";
            this.OptionCheck05.LabelLenght = 222;
            this.OptionCheck05.LabelText = "กดปุ่มพิมพ์อัตโนมัติ (ถ้ากด รับตั๋ว ก่อน แล้วสั่งพิมพ์)";
            this.OptionCheck05.Location = new System.Drawing.Point(13, 202);
            this.OptionCheck05.Name = "chkcbAutoAccepTicket";
            this.OptionCheck05.Size = new System.Drawing.Size(388, 21);
            this.OptionCheck05.TabIndex = 6;
            this.OptionCheck05.Text = "กดปุ่มพิมพ์อัตโนมัติ (ถ้ากด รับตั๋ว ก่อน แล้วสั่งพิมพ์)";
            // 
            // IdentifierPicker01
            // 
            this.IdentifierPicker01.BackColor = System.Drawing.Color.Transparent;
            this.IdentifierPicker01.DisplayName = "";
            this.IdentifierPicker01.HelpText = "";
            this.IdentifierPicker01.IsChanged = true;
            this.IdentifierPicker01.LabelLength = 54;
            this.IdentifierPicker01.LabelText = "ประเภทเหตุการณ์";
            this.IdentifierPicker01.Location = new System.Drawing.Point(3, 3);
            this.IdentifierPicker01.Name = "lookupEventType";
            this.IdentifierPicker01.Size = new System.Drawing.Size(433, 53);
            this.IdentifierPicker01.TabIndex = 0;
            this.IdentifierPicker01.Text = "ประเภทเหตุการณ์";
            this.IdentifierPicker01.TextIDLength = 10;
            this.IdentifierPicker01.TextNameLength = 135;
            this.IdentifierPicker01.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnProcessLookupClick);
            this.IdentifierPicker01.Leave += new System.EventHandler(this.OnProcessMaClick);
            // 
            // IdentifierPicker02
            // 
            this.IdentifierPicker02.BackColor = System.Drawing.Color.Transparent;
            this.IdentifierPicker02.DisplayName = "";
            this.IdentifierPicker02.HelpText = "";
            this.IdentifierPicker02.IsChanged = true;
            this.IdentifierPicker02.LabelLength = 0;
            this.IdentifierPicker02.LabelText = "ประเภทงาน";
            this.IdentifierPicker02.Location = new System.Drawing.Point(433, 3);
            this.IdentifierPicker02.Name = "lookupServiceType";
            this.IdentifierPicker02.Size = new System.Drawing.Size(248, 53);
            this.IdentifierPicker02.TabIndex = 1;
            this.IdentifierPicker02.Text = "ประเภทงาน";
            this.IdentifierPicker02.TextIDLength = 10;
            this.IdentifierPicker02.TextNameLength = 135;
            this.IdentifierPicker02.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnProcessLookupClick);
            this.IdentifierPicker02.Leave += new System.EventHandler(this.OnProcessMaClick);
            // 
            // IdentifierPicker03
            // 
            this.IdentifierPicker03.BackColor = System.Drawing.Color.Transparent;
            this.IdentifierPicker03.DisplayName = "";
            this.IdentifierPicker03.HelpText = "";
            this.IdentifierPicker03.IsChanged = true;
            this.IdentifierPicker03.LabelLength = 222;
            this.IdentifierPicker03.LabelText = "ผู้ให้บริการเริ่มต้น (เฉพาะห้างที่ใช้ scan)";
            this.IdentifierPicker03.Location = new System.Drawing.Point(13, 228);
            this.IdentifierPicker03.Name = "lookupTable";
            this.IdentifierPicker03.Size = new System.Drawing.Size(420, 53);
            this.IdentifierPicker03.TabIndex = 7;
            this.IdentifierPicker03.Text = "ผู้ให้บริการเริ่มต้น (เฉพาะห้างที่ใช้ scan)";
            this.IdentifierPicker03.TextIDLength = 36;
            this.IdentifierPicker03.TextNameLength = 135;
            this.IdentifierPicker03.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnProcessLookupClick);
            this.IdentifierPicker03.Leave += new System.EventHandler(this.OnProcessMaClick);
            // 
            // TabOptionFunc
            // 
            this.TabOptionFunc.Controls.Add(this.OptionCheck24);
            this.TabOptionFunc.Controls.Add(this.OptionCheck25);
            this.TabOptionFunc.Controls.Add(this.OptionCheck06);
            this.TabOptionFunc.Controls.Add(this.OptionCheck07);
            this.TabOptionFunc.Name = "TabOptionFunc";
            this.TabOptionFunc.Size = new System.Drawing.Size(685, 511);
            this.TabOptionFunc.Text = "ตัวเลือกการใช้งาน";
            // 
            // OptionCheck24
            // 
            this.OptionCheck24.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck24.HelpText = "";
            this.OptionCheck24.LabelLenght = 318;
            this.OptionCheck24.LabelText = "ใช้รายงานส่งยอดทุกครั้งที่กดยกเลิก";
            this.OptionCheck24.Location = new System.Drawing.Point(12, 128);
            this.OptionCheck24.Name = "chkCancelTicketReport";
            this.OptionCheck24.Size = new System.Drawing.Size(482, 20);
            this.OptionCheck24.TabIndex = 2;
            this.OptionCheck24.Text = "ใช้รายงานส่งยอดทุกครั้งที่กดยกเลิก";
            // 
            // OptionCheck25
            // 
            this.OptionCheck25.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck25.HelpText = "";
            this.OptionCheck25.LabelLenght = 318;
            this.OptionCheck25.LabelText = "พิมพ์ใบคืนตั๋ว ทุกครั้งที่กดคืนตั๋ว";
            this.OptionCheck25.Location = new System.Drawing.Point(12, 152);
            this.OptionCheck25.Name = "chkPrintRefundTicketSlip";
            this.OptionCheck25.Size = new System.Drawing.Size(482, 20);
            this.OptionCheck25.TabIndex = 3;
            this.OptionCheck25.Text = "พิมพ์ใบคืนตั๋ว ทุกครั้งที่กดคืนตั๋ว";
            // 
            // OptionCheck06
            // 
            this.OptionCheck06.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck06.HelpText = "";
            this.OptionCheck06.LabelLenght = 318;
            this.OptionCheck06.LabelText = "รีเซ็ทหมายเลขคิวประจำระบบแต่ละวัน";
            this.OptionCheck06.Location = new System.Drawing.Point(12, 176);
            this.OptionCheck06.Name = "chkResetServingNoDaily";
            this.OptionCheck06.Size = new System.Drawing.Size(482, 28);
            this.OptionCheck06.TabIndex = 4;
            this.OptionCheck06.Text = "รีเซ็ทหมายเลขคิวประจำระบบแต่ละวัน";
            // 
            // OptionCheck07
            // 
            this.OptionCheck07.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck07.HelpText = "";
            this.OptionCheck07.LabelLenght = 318;
            this.OptionCheck07.LabelText = "พิมพ์สลิป Reset Serving ทุกครั้งที่กด Reset Serving";
            this.OptionCheck07.Location = new System.Drawing.Point(12, 200);
            this.OptionCheck07.Name = "chkPrintResetServingSlip";
            this.OptionCheck07.Size = new System.Drawing.Size(482, 28);
            this.OptionCheck07.TabIndex = 5;
            this.OptionCheck07.Text = "พิมพ์สลิป Reset Serving ทุกครั้งที่กด Reset Serving";
            // 
            // tabOptDisburse
            // 
            this.tabOptDisburse.Controls.Add(this.OptionCheck20);
            this.tabOptDisburse.Controls.Add(this.OptionCheck08);
            this.tabOptDisburse.Controls.Add(this.OptionCheck09);
            this.tabOptDisburse.Controls.Add(this.OptionCheck10);
            this.tabOptDisburse.Controls.Add(this.OptionCheck11);
            this.tabOptDisburse.Controls.Add(this.ComboBoxChoice01);
            this.tabOptDisburse.Controls.Add(this.ComboBoxChoice02);
            this.tabOptDisburse.Name = "tabOptDisburse";
            this.tabOptDisburse.Size = new System.Drawing.Size(685, 511);
            this.tabOptDisburse.Text = "เบิกจ่าย";
            // 
            // OptionCheck20
            // 
            this.OptionCheck20.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck20.HelpText = "";
            this.OptionCheck20.LabelLenght = 200;
            this.OptionCheck20.LabelText = "พิมพ์ใบเสร็จอนุมัติจ่าย ตอนเรียกคิว";
            this.OptionCheck20.Location = new System.Drawing.Point(12, 93);
            this.OptionCheck20.Name = "chkPrintDisbordidWhenCall";
            this.OptionCheck20.Size = new System.Drawing.Size(298, 24);
            this.OptionCheck20.TabIndex = 0;
            this.OptionCheck20.Text = "พิมพ์ใบเสร็จอนุมัติจ่าย ตอนเรียกคิว";
            // 
            // OptionCheck08
            // 
            this.OptionCheck08.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck08.HelpText = "";
            this.OptionCheck08.LabelLenght = 200;
            this.OptionCheck08.LabelText = "พิมพ์ใบเสร็จอนุมัติจ่า เมื่อกด อนุมัติจ่าย";
            this.OptionCheck08.Location = new System.Drawing.Point(12, 117);
            this.OptionCheck08.Name = "chkPrintBillDisbursement";
            this.OptionCheck08.Size = new System.Drawing.Size(419, 24);
            this.OptionCheck08.TabIndex = 1;
            this.OptionCheck08.Text = "พิมพ์ใบเสร็จอนุมัติจ่า เมื่อกด อนุมัติจ่าย";
            // 
            // OptionCheck09
            // 
            this.OptionCheck09.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck09.HelpText = "";
            this.OptionCheck09.LabelLenght = 200;
            this.OptionCheck09.LabelText = "พิมพ์ใบยืนยันส่งเอกสาร เมื่อกด อนุมัติจ่าย";
            this.OptionCheck09.Location = new System.Drawing.Point(12, 141);
            this.OptionCheck09.Name = "chkPrintDocumentCommitConfirm";
            this.OptionCheck09.Size = new System.Drawing.Size(419, 24);
            this.OptionCheck09.TabIndex = 2;
            this.OptionCheck09.Text = "พิมพ์ใบยืนยันส่งเอกสาร เมื่อกด อนุมัติจ่าย";
            // 
            // OptionCheck10
            // 
            this.OptionCheck10.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck10.HelpText = "";
            this.OptionCheck10.LabelLenght = 200;
            this.OptionCheck10.LabelText = "ใช้งาน DriveThru";
            this.OptionCheck10.Location = new System.Drawing.Point(12, 165);
            this.OptionCheck10.Name = "chkUseDriveThru";
            this.OptionCheck10.Size = new System.Drawing.Size(268, 23);
            this.OptionCheck10.TabIndex = 3;
            this.OptionCheck10.Text = "ใช้งาน DriveThru";
            // 
            // OptionCheck11
            // 
            this.OptionCheck11.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck11.HelpText = "";
            this.OptionCheck11.LabelLenght = 200;
            this.OptionCheck11.LabelText = "แสดงหน้าจอกดพิมพ์";
            this.OptionCheck11.Location = new System.Drawing.Point(12, 189);
            this.OptionCheck11.Name = "chkShowOption";
            this.OptionCheck11.Size = new System.Drawing.Size(402, 24);
            this.OptionCheck11.TabIndex = 4;
            this.OptionCheck11.Text = "แสดงหน้าจอกดพิมพ์";
            // 
            // ComboBoxChoice01
            // 
            this.ComboBoxChoice01.BackColor = System.Drawing.Color.Transparent;
            this.ComboBoxChoice01.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBoxChoice01.HelpText = "";
            this.ComboBoxChoice01.IsChanged = true;
            this.ComboBoxChoice01.LabelLength = 200;
            this.ComboBoxChoice01.LabelText = "Printer ใบเสร็จอนุมัติจ่าย";
            this.ComboBoxChoice01.Location = new System.Drawing.Point(12, 12);
            this.ComboBoxChoice01.Name = "cboPrinterDisburse";
            this.ComboBoxChoice01.Size = new System.Drawing.Size(403, 25);
            this.ComboBoxChoice01.TabIndex = 5;
            this.ComboBoxChoice01.Text = "Printer ใบเสร็จอนุมัติจ่าย";
            // 
            // ComboBoxChoice02
            // 
            this.ComboBoxChoice02.BackColor = System.Drawing.Color.Transparent;
            this.ComboBoxChoice02.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBoxChoice02.HelpText = "";
            this.ComboBoxChoice02.IsChanged = true;
            this.ComboBoxChoice02.LabelLength = 200;
            this.ComboBoxChoice02.LabelText = "Printer บิลปกติ";
            this.ComboBoxChoice02.Location = new System.Drawing.Point(12, 48);
            this.ComboBoxChoice02.Name = "oBillPrinter";
            this.ComboBoxChoice02.Size = new System.Drawing.Size(403, 25);
            this.ComboBoxChoice02.TabIndex = 6;
            this.ComboBoxChoice02.Text = "Printer บิลปกติ";
            // 
            // tabObjectAuthor
            // 
            this.tabObjectAuthor.Controls.Add(this.OptionCheck19);
            this.tabObjectAuthor.Controls.Add(this.OptionCheck12);
            this.tabObjectAuthor.Controls.Add(this.IdentifierPicker04);
            this.tabObjectAuthor.Controls.Add(this.IdentifierPicker05);
            this.tabObjectAuthor.Controls.Add(this.ComboBoxChoice03);
            this.tabObjectAuthor.Controls.Add(this.OptionCheck13);
            this.tabObjectAuthor.Controls.Add(this.OptionCheck14);
            this.tabObjectAuthor.Controls.Add(this.OptionCheck15);
            this.tabObjectAuthor.Controls.Add(this.OptionCheck16);
            this.tabObjectAuthor.Controls.Add(this.OptionCheck17);
            this.tabObjectAuthor.Controls.Add(this.OptionCheck18);
            this.tabObjectAuthor.Name = "TabTabObjectAuthor";
            this.tabObjectAuthor.Size = new System.Drawing.Size(685, 511);
            this.tabObjectAuthor.Text = "สำหรับกำหนดบริษัทต่าง ๆ";
            // 
            // OptionCheck19
            // 
            this.OptionCheck19.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck19.HelpText = "";
            this.OptionCheck19.LabelLenght = 318;
            this.OptionCheck19.LabelText = "พิมพ์ใบกำกับภาษี";
            this.OptionCheck19.Location = new System.Drawing.Point(12, 130);
            this.OptionCheck19.Name = "chkPrintVatInvoice";
            this.OptionCheck19.Size = new System.Drawing.Size(520, 24);
            this.OptionCheck19.TabIndex = 0;
            this.OptionCheck19.Text = "พิมพ์ใบกำกับภาษี";
            // 
            // OptionCheck12
            // 
            this.OptionCheck12.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck12.HelpText = "";
            this.OptionCheck12.LabelLenght = 318;
            this.OptionCheck12.LabelText = "แสดงหน้าจอบันทึกหลังจากกดบันทึกการจอง";
            this.OptionCheck12.Location = new System.Drawing.Point(12, 154);
            this.OptionCheck12.Name = "chkShowSaveForm";
            this.OptionCheck12.Size = new System.Drawing.Size(520, 24);
            this.OptionCheck12.TabIndex = 1;
            this.OptionCheck12.Text = "แสดงหน้าจอบันทึกหลังจากกดบันทึกการจอง";
            // 
            // IdentifierPicker04
            // 
            this.IdentifierPicker04.BackColor = System.Drawing.Color.Transparent;
            this.IdentifierPicker04.DisplayName = "";
            this.IdentifierPicker04.HelpText = "";
            this.IdentifierPicker04.IsChanged = true;
            this.IdentifierPicker04.LabelLength = 200;
            this.IdentifierPicker04.LabelText = "หน่วยนับโควต้า";
            this.IdentifierPicker04.Location = new System.Drawing.Point(12, 178);
            this.IdentifierPicker04.Name = "Ocount";
            this.IdentifierPicker04.Size = new System.Drawing.Size(420, 36);
            this.IdentifierPicker04.TabIndex = 2;
            this.IdentifierPicker04.Text = "หน่วยนับโควต้า";
            this.IdentifierPicker04.TextIDLength = 36;
            this.IdentifierPicker04.TextNameLength = 135;
            this.IdentifierPicker04.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnProcessLookupClick);
            this.IdentifierPicker04.Leave += new System.EventHandler(this.OnProcessMaClick);
            // 
            // IdentifierPicker05
            // 
            this.IdentifierPicker05.BackColor = System.Drawing.Color.Transparent;
            this.IdentifierPicker05.DisplayName = "";
            this.IdentifierPicker05.HelpText = "";
            this.IdentifierPicker05.IsChanged = true;
            this.IdentifierPicker05.LabelLength = 200;
            this.IdentifierPicker05.LabelText = "ประเภทลูกค้า";
            this.IdentifierPicker05.Location = new System.Drawing.Point(12, 214);
            this.IdentifierPicker05.Name = "OclientDept";
            this.IdentifierPicker05.Size = new System.Drawing.Size(420, 41);
            this.IdentifierPicker05.TabIndex = 3;
            this.IdentifierPicker05.Text = "ประเภทลูกค้า";
            this.IdentifierPicker05.TextIDLength = 36;
            this.IdentifierPicker05.TextNameLength = 135;
            this.IdentifierPicker05.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnProcessLookupClick);
            this.IdentifierPicker05.Leave += new System.EventHandler(this.OnProcessMaClick);
            // 
            // ComboBoxChoice03
            // 
            this.ComboBoxChoice03.BackColor = System.Drawing.Color.Transparent;
            this.ComboBoxChoice03.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBoxChoice03.HelpText = "";
            this.ComboBoxChoice03.IsChanged = true;
            this.ComboBoxChoice03.LabelLength = 200;
            this.ComboBoxChoice03.LabelText = "Printer สุปใบปิดบัญชี (Merge AC)";
            this.ComboBoxChoice03.Location = new System.Drawing.Point(12, 285);
            this.ComboBoxChoice03.Name = "cbPrinterMergeAC";
            this.ComboBoxChoice03.Size = new System.Drawing.Size(403, 25);
            this.ComboBoxChoice03.TabIndex = 5;
            this.ComboBoxChoice03.Text = "Printer สุปใบปิดบัญชี (Merge AC)";
            // 
            // OptionCheck13
            // 
            this.OptionCheck13.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck13.HelpText = "";
            this.OptionCheck13.LabelLenght = 318;
            this.OptionCheck13.LabelText = "ต้องการพิมพ์ Sum GL เพื่อใช้ทำบัญชี (MergeAC)";
            this.OptionCheck13.Location = new System.Drawing.Point(12, 12);
            this.OptionCheck13.Name = "chkPrintMergeACSlip";
            this.OptionCheck13.Size = new System.Drawing.Size(520, 20);
            this.OptionCheck13.TabIndex = 9;
            this.OptionCheck13.Text = "ต้องการพิมพ์ Sum GL เพื่อใช้ทำบัญชี (MergeAC)";
            // 
            // OptionCheck14
            // 
            this.OptionCheck14.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck14.HelpText = "";
            this.OptionCheck14.LabelLenght = 318;
            this.OptionCheck14.LabelText = "ต้องการพิมพ์ Sum GL เพื่อใช้ทำบัญชี (Detail)";
            this.OptionCheck14.Location = new System.Drawing.Point(12, 36);
            this.OptionCheck14.Name = "chkPrintDetailGL";
            this.OptionCheck14.Size = new System.Drawing.Size(520, 20);
            this.OptionCheck14.TabIndex = 10;
            this.OptionCheck14.Text = "ต้องการพิมพ์ Sum GL เพื่อใช้ทำบัญชี (Detail)";
            // 
            // OptionCheck15
            // 
            this.OptionCheck15.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck15.HelpText = "";
            this.OptionCheck15.LabelLenght = 318;
            this.OptionCheck15.LabelText = "เลือกแสดงผล Account ตาม เลขที่คิว";
            this.OptionCheck15.Location = new System.Drawing.Point(12, 70);
            this.OptionCheck15.Name = "chkShowCurrentInMergeAC";
            this.OptionCheck15.Size = new System.Drawing.Size(520, 24);
            this.OptionCheck15.TabIndex = 10;
            this.OptionCheck15.Text = "เลือกแสดงผล Account ตาม เลขที่คิว";
            // 
            // OptionCheck16
            // 
            this.OptionCheck16.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck16.HelpText = "";
            this.OptionCheck16.LabelLenght = 318;
            this.OptionCheck16.LabelText = "เลือกแสดงผล Account ตาม Pay For (Detail)";
            this.OptionCheck16.Location = new System.Drawing.Point(12, 100);
            this.OptionCheck16.Name = "chkCalcPayForShowInMergeAC";
            this.OptionCheck16.Size = new System.Drawing.Size(520, 24);
            this.OptionCheck16.TabIndex = 10;
            this.OptionCheck16.Text = "เลือกแสดงผล Account ตาม Pay For (Detail)";
            // 
            // OptionCheck17
            // 
            this.OptionCheck17.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck17.HelpText = "";
            this.OptionCheck17.LabelLenght = 318;
            this.OptionCheck17.LabelText = "พิมพ์ Sum GL อัตโนมัติเมื่อปิดบัญชี";
            this.OptionCheck17.Location = new System.Drawing.Point(12, 259);
            this.OptionCheck17.Name = "OptionCheck17";
            this.OptionCheck17.Size = new System.Drawing.Size(520, 24);
            this.OptionCheck17.TabIndex = 4;
            this.OptionCheck17.Text = "พิมพ์ Sum GL อัตโนมัติเมื่อปิดบัญชี";
            // 
            // OptionCheck18
            // 
            this.OptionCheck18.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck18.HelpText = "";
            this.OptionCheck18.LabelLenght = 318;
            this.OptionCheck18.LabelText = "แสดงยอดรวมในใบปิดบัญชี";
            this.OptionCheck18.Location = new System.Drawing.Point(12, 314);
            this.OptionCheck18.Name = "OptionCheck18";
            this.OptionCheck18.Size = new System.Drawing.Size(520, 24);
            this.OptionCheck18.TabIndex = 6;
            this.OptionCheck18.Text = "แสดงยอดรวมในใบปิดบัญชี";
            // 
            // TabThirdParty
            // 
            this.TabThirdParty.Controls.Add(this.OptionCheck26);
            this.TabThirdParty.Controls.Add(this.OptionCheck27);
            this.TabThirdParty.Controls.Add(this.TextValue01);
            this.TabThirdParty.Controls.Add(this.btnBrowse01);
            this.TabThirdParty.Controls.Add(this.TextValue02);
            this.TabThirdParty.Controls.Add(this.OptionCheck02);
            this.TabThirdParty.Controls.Add(this.btnBrowse02);
            this.TabThirdParty.Controls.Add(this.TextValue03);
            this.TabThirdParty.Controls.Add(this.btnBrowse03);
            this.TabThirdParty.Controls.Add(this.TextValue04);
            this.TabThirdParty.Controls.Add(this.btnBrowse04);
            this.TabThirdParty.Controls.Add(this.TextValue05);
            this.TabThirdParty.Controls.Add(this.btnBrowse05);
            this.TabThirdParty.Controls.Add(this.TextValue06);
            this.TabThirdParty.Controls.Add(this.btnBrowse06);
            this.TabThirdParty.Controls.Add(this.IdentifierPicker06);
            this.TabThirdParty.Controls.Add(this.IdentifierPicker07);
            this.TabThirdParty.Controls.Add(this.IdentifierPicker08);
            this.TabThirdParty.Controls.Add(this.IdentifierPicker09);
            this.TabThirdParty.Controls.Add(this.ComboBoxChoice04);
            this.TabThirdParty.Controls.Add(this.ComboBoxChoice05);
            this.TabThirdParty.Controls.Add(this.ComboBoxChoice06);
            this.TabThirdParty.Name = "TabThirdParty";
            this.TabThirdParty.Size = new System.Drawing.Size(685, 511);
            this.TabThirdParty.Text = "เครื่องพิมพ์ THAW";
            // 
            // OptionCheck26
            // 
            this.OptionCheck26.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck26.HelpText = "";
            this.OptionCheck26.LabelLenght = 318;
            this.OptionCheck26.LabelText = "พิมพ์อัตโนมัติ ยกเลิกตั๋ว ตอน Restart Charges";
            this.OptionCheck26.Location = new System.Drawing.Point(12, 12);
            this.OptionCheck26.Name = "chkAutoPrintcbCharge";
            this.OptionCheck26.Size = new System.Drawing.Size(520, 20);
            this.OptionCheck26.TabIndex = 0;
            this.OptionCheck26.Text = "พิมพ์อัตโนมัติ ยกเลิกตั๋ว ตอน Restart Charges";
            // 
            // OptionCheck27
            // 
            this.OptionCheck27.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck27.HelpText = "";
            this.OptionCheck27.LabelLenght = 318;
            this.OptionCheck27.LabelText = "พิมพ์อัตโนมัติ ใบคืนตั๋ว";
            this.OptionCheck27.Location = new System.Drawing.Point(12, 36);
            this.OptionCheck27.Name = "OptionCheck27";
            this.OptionCheck27.Size = new System.Drawing.Size(520, 20);
            this.OptionCheck27.TabIndex = 1;
            this.OptionCheck27.Text = "พิมพ์อัตโนมัติ ใบคืนตั๋ว";
            // 
            // TextValue01
            // 
            this.TextValue01.BackColor = System.Drawing.Color.Transparent;
            this.TextValue01.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextValue01.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextValue01.HelpText = "";
            this.TextValue01.LabelLength = 318;
            this.TextValue01.LabelText = "เลือก Port สำหรับพิมพ์ Printer ใบยกเลิกตั๋ว";
            this.TextValue01.Location = new System.Drawing.Point(12, 60);
            this.TextValue01.Name = "txtPortNotPrintChargeTicket";
            this.TextValue01.Size = new System.Drawing.Size(520, 20);
            this.TextValue01.TabIndex = 2;
            this.TextValue01.Text = "เลือก Port สำหรับพิมพ์ Printer ใบยกเลิกตั๋ว";
            // 
            // btnBrowse01
            // 
            this.btnBrowse01.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.btnBrowse01.Appearance.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F);
            this.btnBrowse01.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnBrowse01.Appearance.Options.UseBackColor = true;
            this.btnBrowse01.Appearance.Options.UseFont = true;
            this.btnBrowse01.Appearance.Options.UseForeColor = true;
            this.btnBrowse01.HelpText = "";
            this.btnBrowse01.Location = new System.Drawing.Point(540, 58);
            this.btnBrowse01.Name = "btnBrowse01";
            this.btnBrowse01.Size = new System.Drawing.Size(88, 25);
            this.btnBrowse01.TabIndex = 3;
            this.btnBrowse01.Text = "...";
            this.btnBrowse01.Click += new System.EventHandler(this.OnLoadTextboxItems6);
            // 
            // TextValue02
            // 
            this.TextValue02.BackColor = System.Drawing.Color.Transparent;
            this.TextValue02.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextValue02.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextValue02.HelpText = "";
            this.TextValue02.LabelLength = 318;
            this.TextValue02.LabelText = "เลือก Port สำหรับพิมพ์ Printer บิลปกติ";
            this.TextValue02.Location = new System.Drawing.Point(12, 86);
            this.TextValue02.Name = "txtPortFinal";
            this.TextValue02.Size = new System.Drawing.Size(520, 20);
            this.TextValue02.TabIndex = 4;
            this.TextValue02.Text = "เลือก Port สำหรับพิมพ์ Printer บิลปกติ";
            // 
            // OptionCheck02
            // 
            this.OptionCheck02.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck02.HelpText = "";
            this.OptionCheck02.LabelLenght = 318;
            this.OptionCheck02.LabelText = "พิมพ์บิลปกติผ่าน Port ที่กำหนด";
            this.OptionCheck02.Location = new System.Drawing.Point(12, 112);
            this.OptionCheck02.Name = "OptionCheck02";
            this.OptionCheck02.Size = new System.Drawing.Size(520, 20);
            this.OptionCheck02.TabIndex = 5;
            this.OptionCheck02.Text = "พิมพ์บิลปกติผ่าน Port ที่กำหนด";
            // 
            // btnBrowse02
            // 
            this.btnBrowse02.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.btnBrowse02.Appearance.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F);
            this.btnBrowse02.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnBrowse02.Appearance.Options.UseBackColor = true;
            this.btnBrowse02.Appearance.Options.UseFont = true;
            this.btnBrowse02.Appearance.Options.UseForeColor = true;
            this.btnBrowse02.HelpText = "";
            this.btnBrowse02.Location = new System.Drawing.Point(540, 84);
            this.btnBrowse02.Name = "btnBrowse02";
            this.btnBrowse02.Size = new System.Drawing.Size(88, 25);
            this.btnBrowse02.TabIndex = 6;
            this.btnBrowse02.Text = "...";
            this.btnBrowse02.Click += new System.EventHandler(this.OnLoadTextboxItems5);
            // 
            // TextValue03
            // 
            this.TextValue03.BackColor = System.Drawing.Color.Transparent;
            this.TextValue03.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextValue03.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextValue03.HelpText = "";
            this.TextValue03.LabelLength = 318;
            this.TextValue03.LabelText = "เลือก Port สำหรับพิมพ์ Printer ใบคืนตั๋ว";
            this.TextValue03.Location = new System.Drawing.Point(12, 138);
            this.TextValue03.Name = "txtPortPrintDriveSlip";
            this.TextValue03.Size = new System.Drawing.Size(520, 20);
            this.TextValue03.TabIndex = 7;
            this.TextValue03.Text = "เลือก Port สำหรับพิมพ์ Printer ใบคืนตั๋ว";
            // 
            // btnBrowse03
            // 
            this.btnBrowse03.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.btnBrowse03.Appearance.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F);
            this.btnBrowse03.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnBrowse03.Appearance.Options.UseBackColor = true;
            this.btnBrowse03.Appearance.Options.UseFont = true;
            this.btnBrowse03.Appearance.Options.UseForeColor = true;
            this.btnBrowse03.HelpText = "";
            this.btnBrowse03.Location = new System.Drawing.Point(540, 136);
            this.btnBrowse03.Name = "btnPrintDriveSlip";
            this.btnBrowse03.Size = new System.Drawing.Size(88, 25);
            this.btnBrowse03.TabIndex = 8;
            this.btnBrowse03.Text = "...";
            this.btnBrowse03.Click += new System.EventHandler(this.OnLoadTextboxItems4);
            // 
            // TextValue04
            // 
            this.TextValue04.BackColor = System.Drawing.Color.Transparent;
            this.TextValue04.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextValue04.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextValue04.HelpText = "";
            this.TextValue04.LabelLength = 318;
            this.TextValue04.LabelText = "เลือก Port สำหรับพิมพ์ Printer Reset Serving";
            this.TextValue04.Location = new System.Drawing.Point(12, 164);
            this.TextValue04.Name = "txtPortPrintResetServingSlip";
            this.TextValue04.Size = new System.Drawing.Size(520, 20);
            this.TextValue04.TabIndex = 9;
            this.TextValue04.Text = "เลือก Port สำหรับพิมพ์ Printer Reset Serving";
            // 
            // btnBrowse04
            // 
            this.btnBrowse04.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.btnBrowse04.Appearance.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F);
            this.btnBrowse04.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnBrowse04.Appearance.Options.UseBackColor = true;
            this.btnBrowse04.Appearance.Options.UseFont = true;
            this.btnBrowse04.Appearance.Options.UseForeColor = true;
            this.btnBrowse04.HelpText = "";
            this.btnBrowse04.Location = new System.Drawing.Point(540, 162);
            this.btnBrowse04.Name = "btnPrintResetServingSlip";
            this.btnBrowse04.Size = new System.Drawing.Size(88, 25);
            this.btnBrowse04.TabIndex = 10;
            this.btnBrowse04.Text = "...";
            this.btnBrowse04.Click += new System.EventHandler(this.OnLoadTextboxItems3);
            // 
            // TextValue05
            // 
            this.TextValue05.BackColor = System.Drawing.Color.Transparent;
            this.TextValue05.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextValue05.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextValue05.HelpText = "";
            this.TextValue05.LabelLength = 318;
            this.TextValue05.LabelText = "เลือก Port สำหรับพิมพ์ Printer ใบกำกับภาษี";
            this.TextValue05.Location = new System.Drawing.Point(12, 190);
            this.TextValue05.Name = "TextValue05";
            this.TextValue05.Size = new System.Drawing.Size(520, 20);
            this.TextValue05.TabIndex = 11;
            this.TextValue05.Text = "เลือก Port สำหรับพิมพ์ Printer ใบกำกับภาษี";
            // 
            // btnBrowse05
            // 
            this.btnBrowse05.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.btnBrowse05.Appearance.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F);
            this.btnBrowse05.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnBrowse05.Appearance.Options.UseBackColor = true;
            this.btnBrowse05.Appearance.Options.UseFont = true;
            this.btnBrowse05.Appearance.Options.UseForeColor = true;
            this.btnBrowse05.HelpText = "";
            this.btnBrowse05.Location = new System.Drawing.Point(540, 188);
            this.btnBrowse05.Name = "btnPrintVatInvoice";
            this.btnBrowse05.Size = new System.Drawing.Size(88, 25);
            this.btnBrowse05.TabIndex = 12;
            this.btnBrowse05.Text = "...";
            this.btnBrowse05.Click += new System.EventHandler(this.OnLoadTextboxItems2);
            // 
            // TextValue06
            // 
            this.TextValue06.BackColor = System.Drawing.Color.Transparent;
            this.TextValue06.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextValue06.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextValue06.HelpText = "";
            this.TextValue06.LabelLength = 318;
            this.TextValue06.LabelText = "เลือก Port สำหรับพิมพ์ Printer ใบเสร็จอนุมัติจ่าย";
            this.TextValue06.Location = new System.Drawing.Point(12, 216);
            this.TextValue06.Name = "TextValue06";
            this.TextValue06.Size = new System.Drawing.Size(520, 20);
            this.TextValue06.TabIndex = 13;
            this.TextValue06.Text = "เลือก Port สำหรับพิมพ์ Printer ใบเสร็จอนุมัติจ่าย";
            // 
            // btnBrowse06
            // 
            this.btnBrowse06.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 224, 224);
            this.btnBrowse06.Appearance.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F);
            this.btnBrowse06.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnBrowse06.Appearance.Options.UseBackColor = true;
            this.btnBrowse06.Appearance.Options.UseFont = true;
            this.btnBrowse06.Appearance.Options.UseForeColor = true;
            this.btnBrowse06.HelpText = "";
            this.btnBrowse06.Location = new System.Drawing.Point(540, 214);
            this.btnBrowse06.Name = "btnBrowse06";
            this.btnBrowse06.Size = new System.Drawing.Size(88, 25);
            this.btnBrowse06.TabIndex = 14;
            this.btnBrowse06.Text = "...";
            this.btnBrowse06.Click += new System.EventHandler(this.OnLoadTextboxItems1);
            // 
            // IdentifierPicker06
            // 
            this.IdentifierPicker06.BackColor = System.Drawing.Color.Transparent;
            this.IdentifierPicker06.DisplayName = "";
            this.IdentifierPicker06.HelpText = "";
            this.IdentifierPicker06.IsChanged = true;
            this.IdentifierPicker06.LabelLength = 318;
            this.IdentifierPicker06.LabelText = "เลือก Port สำหรับพิมพ์ Printer บิลปกติ";
            this.IdentifierPicker06.Location = new System.Drawing.Point(12, 242);
            this.IdentifierPicker06.Name = "UseDocumentCommitConfirm";
            this.IdentifierPicker06.Size = new System.Drawing.Size(520, 36);
            this.IdentifierPicker06.TabIndex = 15;
            this.IdentifierPicker06.Text = "เลือก Port สำหรับพิมพ์ Printer บิลปกติ";
            this.IdentifierPicker06.TextIDLength = 36;
            this.IdentifierPicker06.TextNameLength = 135;
            this.IdentifierPicker06.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnProcessLookupClick);
            this.IdentifierPicker06.Leave += new System.EventHandler(this.OnProcessMaClick);
            // 
            // IdentifierPicker07
            // 
            this.IdentifierPicker07.BackColor = System.Drawing.Color.Transparent;
            this.IdentifierPicker07.DisplayName = "";
            this.IdentifierPicker07.HelpText = "";
            this.IdentifierPicker07.IsChanged = true;
            this.IdentifierPicker07.LabelLength = 318;
            this.IdentifierPicker07.LabelText = "เลือก Port สำหรับพิมพ์ Printer บิลปกติ";
            this.IdentifierPicker07.Location = new System.Drawing.Point(12, 278);
            this.IdentifierPicker07.Name = "UseDocumentCommitConfirm1";
            this.IdentifierPicker07.Size = new System.Drawing.Size(520, 36);
            this.IdentifierPicker07.TabIndex = 16;
            this.IdentifierPicker07.Text = "เลือก Port สำหรับพิมพ์ Printer บิลปกติ";
            this.IdentifierPicker07.TextIDLength = 36;
            this.IdentifierPicker07.TextNameLength = 135;
            this.IdentifierPicker07.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnProcessLookupClick);
            this.IdentifierPicker07.Leave += new System.EventHandler(this.OnProcessMaClick);
            // 
            // IdentifierPicker08
            // 
            this.IdentifierPicker08.BackColor = System.Drawing.Color.Transparent;
            this.IdentifierPicker08.DisplayName = "";
            this.IdentifierPicker08.HelpText = "";
            this.IdentifierPicker08.IsChanged = true;
            this.IdentifierPicker08.LabelLength = 318;
            this.IdentifierPicker08.LabelText = "เลือก Port สำหรับพิมพ์ Printer บิลปกติ";
            this.IdentifierPicker08.Location = new System.Drawing.Point(12, 314);
            this.IdentifierPicker08.Name = "UseDocumentCommitConfirm2";
            this.IdentifierPicker08.Size = new System.Drawing.Size(520, 36);
            this.IdentifierPicker08.TabIndex = 17;
            this.IdentifierPicker08.Text = "เลือก Port สำหรับพิมพ์ Printer บิลปกติ";
            this.IdentifierPicker08.TextIDLength = 36;
            this.IdentifierPicker08.TextNameLength = 135;
            this.IdentifierPicker08.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnProcessLookupClick);
            this.IdentifierPicker08.Leave += new System.EventHandler(this.OnProcessMaClick);
            // 
            // IdentifierPicker09
            // 
            this.IdentifierPicker09.BackColor = System.Drawing.Color.Transparent;
            this.IdentifierPicker09.DisplayName = "";
            this.IdentifierPicker09.HelpText = "";
            this.IdentifierPicker09.IsChanged = true;
            this.IdentifierPicker09.LabelLength = 318;
            this.IdentifierPicker09.LabelText = "เลือก Port สำหรับพิมพ์ Printer บิลปกติ";
            this.IdentifierPicker09.Location = new System.Drawing.Point(12, 350);
            this.IdentifierPicker09.Name = "UseDocumentCommitConfirm3";
            this.IdentifierPicker09.Size = new System.Drawing.Size(520, 36);
            this.IdentifierPicker09.TabIndex = 18;
            this.IdentifierPicker09.Text = "เลือก Port สำหรับพิมพ์ Printer บิลปกติ";
            this.IdentifierPicker09.TextIDLength = 36;
            this.IdentifierPicker09.TextNameLength = 135;
            this.IdentifierPicker09.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnProcessLookupClick);
            this.IdentifierPicker09.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintEmpty);
            this.IdentifierPicker09.Leave += new System.EventHandler(this.OnProcessMaClick);
            // 
            // ComboBoxChoice04
            // 
            this.ComboBoxChoice04.BackColor = System.Drawing.Color.Transparent;
            this.ComboBoxChoice04.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBoxChoice04.HelpText = "";
            this.ComboBoxChoice04.IsChanged = true;
            this.ComboBoxChoice04.LabelLength = 200;
            this.ComboBoxChoice04.LabelText = "Printer ใบยกเลิกตั๋ว";
            this.ComboBoxChoice04.Location = new System.Drawing.Point(12, 386);
            this.ComboBoxChoice04.Name = "ComboBoxChoice04";
            this.ComboBoxChoice04.Size = new System.Drawing.Size(403, 25);
            this.ComboBoxChoice04.TabIndex = 19;
            this.ComboBoxChoice04.Text = "Printer ใบยกเลิกตั๋ว";
            // 
            // ComboBoxChoice05
            // 
            this.ComboBoxChoice05.BackColor = System.Drawing.Color.Transparent;
            this.ComboBoxChoice05.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBoxChoice05.HelpText = "";
            this.ComboBoxChoice05.IsChanged = true;
            this.ComboBoxChoice05.LabelLength = 200;
            this.ComboBoxChoice05.LabelText = "Printer ใบคืนตั๋ว";
            this.ComboBoxChoice05.Location = new System.Drawing.Point(12, 414);
            this.ComboBoxChoice05.Name = "ComboBoxChoice05";
            this.ComboBoxChoice05.Size = new System.Drawing.Size(403, 25);
            this.ComboBoxChoice05.TabIndex = 20;
            this.ComboBoxChoice05.Text = "Printer ใบคืนตั๋ว";
            // 
            // ComboBoxChoice06
            // 
            this.ComboBoxChoice06.BackColor = System.Drawing.Color.Transparent;
            this.ComboBoxChoice06.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBoxChoice06.HelpText = "";
            this.ComboBoxChoice06.IsChanged = true;
            this.ComboBoxChoice06.LabelLength = 200;
            this.ComboBoxChoice06.LabelText = "Printer Reset Serving";
            this.ComboBoxChoice06.Location = new System.Drawing.Point(12, 442);
            this.ComboBoxChoice06.Name = "ComboBoxChoice06";
            this.ComboBoxChoice06.Size = new System.Drawing.Size(403, 25);
            this.ComboBoxChoice06.TabIndex = 21;
            this.ComboBoxChoice06.Text = "Printer Reset Serving";
            // 
            // TabBook
            // 
            this.TabBook.Controls.Add(this.TextValue07);
            this.TabBook.Controls.Add(this.TextValue08);
            this.TabBook.Controls.Add(this.OptionCheck30);
            this.TabBook.Controls.Add(this.OptionCheck28);
            this.TabBook.Controls.Add(this.OptionCheck29);
            this.TabBook.Name = "TabBook";
            this.TabBook.Size = new System.Drawing.Size(685, 511);
            this.TabBook.Text = "Booking";
            // 
            // OptionCheck30
            // 
            this.OptionCheck30.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck30.HelpText = "";
            this.OptionCheck30.LabelLenght = 250;
            this.OptionCheck30.LabelText = "ออกตั๋วอัตโนมัติเมื่อถึงเวลาสำหรับ Special Service";
            this.OptionCheck30.Location = new System.Drawing.Point(12, 24);
            this.OptionCheck30.Name = "chkOuateEventIDHIAcc";
            this.OptionCheck30.Size = new System.Drawing.Size(452, 20);
            this.OptionCheck30.TabIndex = 16;
            this.OptionCheck30.Text = "ออกตั๋วอัตโนมัติเมื่อถึงเวลาสำหรับ Special Service";
            // 
            // OptionCheck28
            // 
            this.OptionCheck28.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck28.HelpText = "";
            this.OptionCheck28.LabelLenght = 250;
            this.OptionCheck28.LabelText = "อณุญาตให้บันทึกข้อมูลการจองเวลา เมื่อไม่มีตั๋วเตืนจอง";
            this.OptionCheck28.Location = new System.Drawing.Point(12, 48);
            this.OptionCheck28.Name = "chkCreateResevationWithoutAssignSlot";
            this.OptionCheck28.Size = new System.Drawing.Size(452, 20);
            this.OptionCheck28.TabIndex = 17;
            this.OptionCheck28.Text = "อณุญาตให้บันทึกข้อมูลการจองเวลา เมื่อไม่มีตั๋วเตืนจอง";
            // 
            // OptionCheck29
            // 
            this.OptionCheck29.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck29.HelpText = "";
            this.OptionCheck29.LabelLenght = 250;
            this.OptionCheck29.LabelText = "อณุญาตให้แก้ไขบันทึกข้อมูลเวลาที่จอง";
            this.OptionCheck29.Location = new System.Drawing.Point(12, 72);
            this.OptionCheck29.Name = "chkEnableChangeBookingInfo";
            this.OptionCheck29.Size = new System.Drawing.Size(452, 20);
            this.OptionCheck29.TabIndex = 18;
            this.OptionCheck29.Text = "อณุญาตให้แก้ไขบันทึกข้อมูลเวลาที่จอง";
            // 
            // btnYes
            // 
            this.btnYes.HelpText = "";
            this.btnYes.Location = new System.Drawing.Point(580, 12);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(88, 25);
            this.btnYes.TabIndex = 101;
            this.btnYes.Text = "ยืนยัน";
            this.btnYes.Click += new System.EventHandler(this.OnOkClick);
            // 
            // btnNo
            // 
            this.btnNo.HelpText = "";
            this.btnNo.Location = new System.Drawing.Point(672, 12);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(63, 25);
            this.btnNo.TabIndex = 102;
            this.btnNo.Text = "ยกเลิก";
            this.btnNo.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // TextValue08
            // 
            this.TextValue08.BackColor = System.Drawing.Color.Transparent;
            this.TextValue08.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextValue08.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextValue08.HelpText = "";
            this.TextValue08.LabelLength = 250;
            this.TextValue08.LabelText = "เลือก Port สำหรับพิมพ์ Printer ใบจอง";
            this.TextValue08.Location = new System.Drawing.Point(12, 120);
            this.TextValue08.Name = "TextValue08";
            this.TextValue08.Size = new System.Drawing.Size(452, 20);
            this.TextValue08.TabIndex = 20;
            this.TextValue08.Text = "เลือก Port สำหรับพิมพ์ Printer ใบจอง";
            // 
            // TextValue07
            // 
            this.TextValue07.BackColor = System.Drawing.Color.Transparent;
            this.TextValue07.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextValue07.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextValue07.HelpText = "";
            this.TextValue07.LabelLength = 250;
            this.TextValue07.LabelText = "เลือก Port สำหรับพิมพ์ Printer ใบยกเลิกตั๋ว";
            this.TextValue07.Location = new System.Drawing.Point(12, 96);
            this.TextValue07.Name = "txtPortPrintMergeAC";
            this.TextValue07.Size = new System.Drawing.Size(452, 20);
            this.TextValue07.TabIndex = 19;
            this.TextValue07.Text = "เลือก Port สำหรับพิมพ์ Printer ใบยกเลิกตั๋ว";
            // 
            // FrmOptionAcc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 277);
            this.Name = "FrmOptionAcc";
            this.Text = "การตั้งค่า";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabFrontEnd)).EndInit();
            this.tabFrontEnd.ResumeLayout(false);
            this.TabAcc.ResumeLayout(false);
            this.TabOptionFunc.ResumeLayout(false);
            this.tabOptDisburse.ResumeLayout(false);
            this.tabObjectAuthor.ResumeLayout(false);
            this.TabThirdParty.ResumeLayout(false);
            this.TabBook.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
