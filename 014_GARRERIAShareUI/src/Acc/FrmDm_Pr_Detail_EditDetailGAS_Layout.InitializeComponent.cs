/*
 * Builds the edit form's layout: creates the input controls, places most in five titled layout
 * groups, and wires their lookup, leave, change and click events to handlers of this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.ShareUI.Acc;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using System.Resources;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Pr_Detail_EditDetailGAS_Layout : FrmDataEditDetail
    {

        #region Private InitializeComponent
        /// <summary>
        /// Every BeginInit and SuspendLayout call at the start is matched by EndInit and
        /// ResumeLayout at the end, so the layout is computed only once all items and controls are
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Pr_Detail_EditDetailGAS_Layout));
            this.layoutControl_Detail = new DevExpress.XtraLayout.LayoutControl();
            this.cboPr_Account_Id1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtMobile_Phone_Tdv = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmployee_Name_Tdv = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDate_Modify = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtPosition_Id_Empolyee = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrganization_Email = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtComments2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboPr_Detail_Class1_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtOrganization_Phone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtRef_Pr_Detail_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboIndustry_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtStreet_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCreate_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtList_Item = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.cboPr_Account_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnList_Item = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdViewTran = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtCOMMENTS = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.cboPrice_Level_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboGroup_Specialized_id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtContractNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboPurposeUse_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtEmail_CC = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtBank_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkIs_None_Vat = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboPr_Detail_Class_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtBank_Account = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboPRIORITY_LEVEL_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtBank_Branch = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboPosition_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtAddress_Lot = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkIs_Youth_Member = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtContact_Person = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtUnion_Card = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtchkIs_Contract = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboProvince_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtTax_File_Number = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboPr_Detail_Type_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtRec_Pr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboDistrict_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCommune_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtCH_Pr_Detail_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtHamlet_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtPr_Detail_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Detail_Name_En = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtStreet_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboRegion_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtDistance_Customize = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtIndustrial_Zone = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtCoordinateX = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtPr_Detail_Name_Trans = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCoordinateY = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtOrganization_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtMobile_Phone_Employee = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPhone_Mobile = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboPosition_Id_Empolyee = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCycleUse = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cmdPr_Detail_PhoneList = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtEmployee_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtDateFirstSale = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtEmailTo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDate_DOB = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtFax = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutGroup_Info = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laytxtDateFirstSale = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtDate_DOB = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtFax = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtEmailTo = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtEmployee_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtCycleUse = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboPosition_Id_Empolyee = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtMobile_Phone_Employee = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtOrganization_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtPr_Detail_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtPhone_Mobile = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtPr_Detail_Name_Trans = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtPr_Detail_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycmdPr_Detail_PhoneList = new DevExpress.XtraLayout.LayoutControlItem();
            this.laychkActive = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtCH_Pr_Detail_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboPr_Detail_Type_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtOrganization_Phone = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtComments2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtOrganization_Email = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtPosition_Id_Empolyee = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtDate_Modify = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtEmployee_Name_Tdv = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtMobile_Phone_Tdv = new DevExpress.XtraLayout.LayoutControlItem();
            this.layContact = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laytxtCoordinateY = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtCoordinateX = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtDistance_Customize = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtIndustrial_Zone = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboRegion_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtStreet_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtHamlet_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtCommune_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboDistrict_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboProvince_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtAddress_Lot = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtAddress_No = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGroupPaymentInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laytxtRec_Pr_Detail_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtTax_File_Number = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtchkIs_Contract = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtContact_Person = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtBank_Branch = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtBank_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtBank_Account = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGroupPr_detail = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laytxtUnion_Card = new DevExpress.XtraLayout.LayoutControlItem();
            this.laychkIs_Youth_Member = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboPosition_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboPRIORITY_LEVEL_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboPr_Detail_Class_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboPurposeUse_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboGroup_Specialized_id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtRef_Pr_Detail_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboPr_Detail_Class1_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtCOMMENTS = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtList_Item = new DevExpress.XtraLayout.LayoutControlItem();
            this.laybtnList_Item = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laytxtStreet_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.laychkIs_None_Vat = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtEmail_CC = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtContractNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboPrice_Level_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycmdViewTran = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboPr_Account_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtCreate_Date = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboIndustry_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laycboPr_Account_Id1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
            this.layoutControl_Detail.SuspendLayout();
            this.txtPr_Detail_Name.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup_Info)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtDateFirstSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtDate_DOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtEmailTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtEmployee_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCycleUse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPosition_Id_Empolyee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtMobile_Phone_Employee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtOrganization_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Detail_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPhone_Mobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Detail_Name_Trans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Detail_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycmdPr_Detail_PhoneList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCH_Pr_Detail_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPr_Detail_Type_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtOrganization_Phone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtComments2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtOrganization_Email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPosition_Id_Empolyee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtDate_Modify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtEmployee_Name_Tdv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtMobile_Phone_Tdv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCoordinateY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCoordinateX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtDistance_Customize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtIndustrial_Zone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboRegion_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtStreet_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtHamlet_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCommune_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboDistrict_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboProvince_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtAddress_Lot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtAddress_No)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupPaymentInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtRec_Pr_Detail_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtTax_File_Number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtchkIs_Contract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtContact_Person)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtBank_Branch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtBank_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtBank_Account)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupPr_detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtUnion_Card)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkIs_Youth_Member)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPosition_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPRIORITY_LEVEL_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPr_Detail_Class_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPurposeUse_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboGroup_Specialized_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtRef_Pr_Detail_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPr_Detail_Class1_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCOMMENTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtList_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnList_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtStreet_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkIs_None_Vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtEmail_CC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtContractNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPrice_Level_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycmdViewTran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPr_Account_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCreate_Date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboIndustry_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPr_Account_Id1)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.layoutControl_Detail);
            this.palMain.NoBorderColor = true;
            // 
            // layoutControl_Detail
            // 
            this.layoutControl_Detail.Controls.Add(this.cboPr_Account_Id1);
            this.layoutControl_Detail.Controls.Add(this.txtMobile_Phone_Tdv);
            this.layoutControl_Detail.Controls.Add(this.txtEmployee_Name_Tdv);
            this.layoutControl_Detail.Controls.Add(this.txtDate_Modify);
            this.layoutControl_Detail.Controls.Add(this.txtPosition_Id_Empolyee);
            this.layoutControl_Detail.Controls.Add(this.txtOrganization_Email);
            this.layoutControl_Detail.Controls.Add(this.txtComments2);
            this.layoutControl_Detail.Controls.Add(this.cboPr_Detail_Class1_Id);
            this.layoutControl_Detail.Controls.Add(this.txtOrganization_Phone);
            this.layoutControl_Detail.Controls.Add(this.txtRef_Pr_Detail_Id);
            this.layoutControl_Detail.Controls.Add(this.cboIndustry_Id);
            this.layoutControl_Detail.Controls.Add(this.txtStreet_Name);
            this.layoutControl_Detail.Controls.Add(this.txtCreate_Date);
            this.layoutControl_Detail.Controls.Add(this.txtList_Item);
            this.layoutControl_Detail.Controls.Add(this.cboPr_Account_Id);
            this.layoutControl_Detail.Controls.Add(this.btnList_Item);
            this.layoutControl_Detail.Controls.Add(this.cmdViewTran);
            this.layoutControl_Detail.Controls.Add(this.txtCOMMENTS);
            this.layoutControl_Detail.Controls.Add(this.cboPrice_Level_Id);
            this.layoutControl_Detail.Controls.Add(this.cboGroup_Specialized_id);
            this.layoutControl_Detail.Controls.Add(this.txtContractNo);
            this.layoutControl_Detail.Controls.Add(this.cboPurposeUse_ID);
            this.layoutControl_Detail.Controls.Add(this.txtEmail_CC);
            this.layoutControl_Detail.Controls.Add(this.txtBank_Name);
            this.layoutControl_Detail.Controls.Add(this.chkIs_None_Vat);
            this.layoutControl_Detail.Controls.Add(this.cboPr_Detail_Class_Id);
            this.layoutControl_Detail.Controls.Add(this.txtBank_Account);
            this.layoutControl_Detail.Controls.Add(this.cboPRIORITY_LEVEL_ID);
            this.layoutControl_Detail.Controls.Add(this.txtBank_Branch);
            this.layoutControl_Detail.Controls.Add(this.cboPosition_ID);
            this.layoutControl_Detail.Controls.Add(this.txtAddress_Lot);
            this.layoutControl_Detail.Controls.Add(this.chkIs_Youth_Member);
            this.layoutControl_Detail.Controls.Add(this.txtContact_Person);
            this.layoutControl_Detail.Controls.Add(this.txtUnion_Card);
            this.layoutControl_Detail.Controls.Add(this.txtAddress_No);
            this.layoutControl_Detail.Controls.Add(this.txtchkIs_Contract);
            this.layoutControl_Detail.Controls.Add(this.cboProvince_ID);
            this.layoutControl_Detail.Controls.Add(this.txtTax_File_Number);
            this.layoutControl_Detail.Controls.Add(this.cboPr_Detail_Type_Id);
            this.layoutControl_Detail.Controls.Add(this.txtRec_Pr_Detail_Id);
            this.layoutControl_Detail.Controls.Add(this.cboDistrict_Id);
            this.layoutControl_Detail.Controls.Add(this.txtPr_Detail_Id);
            this.layoutControl_Detail.Controls.Add(this.txtCommune_Id);
            this.layoutControl_Detail.Controls.Add(this.txtCH_Pr_Detail_Id);
            this.layoutControl_Detail.Controls.Add(this.txtHamlet_Id);
            this.layoutControl_Detail.Controls.Add(this.txtPr_Detail_Name);
            this.layoutControl_Detail.Controls.Add(this.txtStreet_Id);
            this.layoutControl_Detail.Controls.Add(this.chkActive);
            this.layoutControl_Detail.Controls.Add(this.cboRegion_Id);
            this.layoutControl_Detail.Controls.Add(this.txtDistance_Customize);
            this.layoutControl_Detail.Controls.Add(this.txtIndustrial_Zone);
            this.layoutControl_Detail.Controls.Add(this.txtCoordinateX);
            this.layoutControl_Detail.Controls.Add(this.txtPr_Detail_Name_Trans);
            this.layoutControl_Detail.Controls.Add(this.txtCoordinateY);
            this.layoutControl_Detail.Controls.Add(this.txtOrganization_Name);
            this.layoutControl_Detail.Controls.Add(this.txtAddress);
            this.layoutControl_Detail.Controls.Add(this.txtMobile_Phone_Employee);
            this.layoutControl_Detail.Controls.Add(this.txtPhone_Mobile);
            this.layoutControl_Detail.Controls.Add(this.cboPosition_Id_Empolyee);
            this.layoutControl_Detail.Controls.Add(this.txtPhone);
            this.layoutControl_Detail.Controls.Add(this.txtCycleUse);
            this.layoutControl_Detail.Controls.Add(this.cmdPr_Detail_PhoneList);
            this.layoutControl_Detail.Controls.Add(this.txtEmployee_Id);
            this.layoutControl_Detail.Controls.Add(this.txtDateFirstSale);
            this.layoutControl_Detail.Controls.Add(this.txtEmailTo);
            this.layoutControl_Detail.Controls.Add(this.txtDate_DOB);
            this.layoutControl_Detail.Controls.Add(this.txtFax);
            this.layoutControl_Detail.Controls.Add(this.txtEmail);
            this.layoutControl_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Detail.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Detail.Name = "layoutControl_Detail";
            this.layoutControl_Detail.Root = this.layoutControlGroup1;
            this.layoutControl_Detail.Size = new System.Drawing.Size(762, 471);
            this.layoutControl_Detail.TabIndex = 0;
            this.layoutControl_Detail.Text = "layoutControl1";
            // 
            // cboPr_Account_Id1
            // 
            this.cboPr_Account_Id1.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Account_Id1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Account_Id1.HelpText = "";
            this.cboPr_Account_Id1.IsChanged = false;
            this.cboPr_Account_Id1.LabelLength = 0;
            this.cboPr_Account_Id1.LabelText = "";
            this.cboPr_Account_Id1.Location = new System.Drawing.Point(173, 1821);
            this.cboPr_Account_Id1.Name = "cboPr_Account_Id1";
            this.cboPr_Account_Id1.Size = new System.Drawing.Size(548, 20);
            this.cboPr_Account_Id1.TabIndex = 78;
            // 
            // txtMobile_Phone_Tdv
            // 
            this.txtMobile_Phone_Tdv.BackColor = System.Drawing.Color.Transparent;
            this.txtMobile_Phone_Tdv.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMobile_Phone_Tdv.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMobile_Phone_Tdv.HelpText = "";
            this.txtMobile_Phone_Tdv.LabelLength = 0;
            this.txtMobile_Phone_Tdv.LabelText = "";
            this.txtMobile_Phone_Tdv.Location = new System.Drawing.Point(173, 681);
            this.txtMobile_Phone_Tdv.Name = "txtMobile_Phone_Tdv";
            this.txtMobile_Phone_Tdv.Size = new System.Drawing.Size(548, 20);
            this.txtMobile_Phone_Tdv.TabIndex = 76;
            // 
            // txtEmployee_Name_Tdv
            // 
            this.txtEmployee_Name_Tdv.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Name_Tdv.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployee_Name_Tdv.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee_Name_Tdv.HelpText = "";
            this.txtEmployee_Name_Tdv.LabelLength = 0;
            this.txtEmployee_Name_Tdv.LabelText = "";
            this.txtEmployee_Name_Tdv.Location = new System.Drawing.Point(173, 657);
            this.txtEmployee_Name_Tdv.Name = "txtEmployee_Name_Tdv";
            this.txtEmployee_Name_Tdv.Size = new System.Drawing.Size(548, 20);
            this.txtEmployee_Name_Tdv.TabIndex = 75;
            // 
            // txtDate_Modify
            // 
            this.txtDate_Modify.BackColor = System.Drawing.Color.Transparent;
            this.txtDate_Modify.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDate_Modify.HelpText = "";
            this.txtDate_Modify.IsChanged = false;
            this.txtDate_Modify.LabelLength = 0;
            this.txtDate_Modify.LabelText = "";
            this.txtDate_Modify.Location = new System.Drawing.Point(173, 356);
            this.txtDate_Modify.Name = "txtDate_Modify";
            this.txtDate_Modify.Size = new System.Drawing.Size(548, 20);
            this.txtDate_Modify.TabIndex = 74;
            // 
            // txtPosition_Id_Empolyee
            // 
            this.txtPosition_Id_Empolyee.BackColor = System.Drawing.Color.Transparent;
            this.txtPosition_Id_Empolyee.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPosition_Id_Empolyee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPosition_Id_Empolyee.HelpText = "";
            this.txtPosition_Id_Empolyee.LabelLength = 0;
            this.txtPosition_Id_Empolyee.LabelText = "";
            this.txtPosition_Id_Empolyee.Location = new System.Drawing.Point(173, 188);
            this.txtPosition_Id_Empolyee.Name = "txtPosition_Id_Empolyee";
            this.txtPosition_Id_Empolyee.Size = new System.Drawing.Size(548, 20);
            this.txtPosition_Id_Empolyee.TabIndex = 73;
            // 
            // txtOrganization_Email
            // 
            this.txtOrganization_Email.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Email.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrganization_Email.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization_Email.HelpText = "";
            this.txtOrganization_Email.LabelLength = 0;
            this.txtOrganization_Email.LabelText = "";
            this.txtOrganization_Email.Location = new System.Drawing.Point(173, 116);
            this.txtOrganization_Email.Name = "txtOrganization_Email";
            this.txtOrganization_Email.Size = new System.Drawing.Size(548, 20);
            this.txtOrganization_Email.TabIndex = 72;
            // 
            // txtComments2
            // 
            this.txtComments2.BackColor = System.Drawing.Color.Transparent;
            this.txtComments2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComments2.HelpText = "";
            this.txtComments2.LabelLength = 0;
            this.txtComments2.LabelText = "";
            this.txtComments2.Location = new System.Drawing.Point(173, 476);
            this.txtComments2.Name = "txtComments2";
            this.txtComments2.Size = new System.Drawing.Size(548, 20);
            this.txtComments2.TabIndex = 71;
            // 
            // cboPr_Detail_Class1_Id
            // 
            this.cboPr_Detail_Class1_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Detail_Class1_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Detail_Class1_Id.HelpText = "";
            this.cboPr_Detail_Class1_Id.IsChanged = false;
            this.cboPr_Detail_Class1_Id.LabelLength = 0;
            this.cboPr_Detail_Class1_Id.LabelText = "";
            this.cboPr_Detail_Class1_Id.Location = new System.Drawing.Point(173, 1293);
            this.cboPr_Detail_Class1_Id.Name = "cboPr_Detail_Class1_Id";
            this.cboPr_Detail_Class1_Id.Size = new System.Drawing.Size(548, 20);
            this.cboPr_Detail_Class1_Id.TabIndex = 70;
            // 
            // txtOrganization_Phone
            // 
            this.txtOrganization_Phone.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Phone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrganization_Phone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization_Phone.HelpText = "";
            this.txtOrganization_Phone.LabelLength = 0;
            this.txtOrganization_Phone.LabelText = "";
            this.txtOrganization_Phone.Location = new System.Drawing.Point(173, 92);
            this.txtOrganization_Phone.Name = "txtOrganization_Phone";
            this.txtOrganization_Phone.Size = new System.Drawing.Size(548, 20);
            this.txtOrganization_Phone.TabIndex = 69;
            // 
            // txtRef_Pr_Detail_Id
            // 
            this.txtRef_Pr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtRef_Pr_Detail_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRef_Pr_Detail_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRef_Pr_Detail_Id.HelpText = "";
            this.txtRef_Pr_Detail_Id.LabelLength = 0;
            this.txtRef_Pr_Detail_Id.LabelText = "Mã tham chiếu:";
            this.txtRef_Pr_Detail_Id.Location = new System.Drawing.Point(173, 1485);
            this.txtRef_Pr_Detail_Id.Name = "txtRef_Pr_Detail_Id";
            this.txtRef_Pr_Detail_Id.Size = new System.Drawing.Size(548, 20);
            this.txtRef_Pr_Detail_Id.TabIndex = 9;
            this.txtRef_Pr_Detail_Id.Text = "Mã tham chiếu:";
            this.txtRef_Pr_Detail_Id.Visible = false;
            // 
            // cboIndustry_Id
            // 
            this.cboIndustry_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboIndustry_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboIndustry_Id.HelpText = "";
            this.cboIndustry_Id.IsChanged = false;
            this.cboIndustry_Id.LabelLength = 0;
            this.cboIndustry_Id.LabelText = "Loại hình:";
            this.cboIndustry_Id.Location = new System.Drawing.Point(173, 1869);
            this.cboIndustry_Id.Name = "cboIndustry_Id";
            this.cboIndustry_Id.Size = new System.Drawing.Size(548, 20);
            this.cboIndustry_Id.TabIndex = 52;
            this.cboIndustry_Id.Text = "Loại hình:";
            // 
            // txtStreet_Name
            // 
            this.txtStreet_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtStreet_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtStreet_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStreet_Name.HelpText = "";
            this.txtStreet_Name.LabelLength = 0;
            this.txtStreet_Name.LabelText = "Tên đuờng";
            this.txtStreet_Name.Location = new System.Drawing.Point(173, 1635);
            this.txtStreet_Name.Name = "txtStreet_Name";
            this.txtStreet_Name.Size = new System.Drawing.Size(548, 20);
            this.txtStreet_Name.TabIndex = 56;
            this.txtStreet_Name.Text = "Tên đuờng";
            // 
            // txtCreate_Date
            // 
            this.txtCreate_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtCreate_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCreate_Date.HelpText = "";
            this.txtCreate_Date.IsChanged = false;
            this.txtCreate_Date.LabelLength = 0;
            this.txtCreate_Date.LabelText = "Ngày tạo mới:";
            this.txtCreate_Date.Location = new System.Drawing.Point(173, 1845);
            this.txtCreate_Date.Name = "txtCreate_Date";
            this.txtCreate_Date.Size = new System.Drawing.Size(548, 20);
            this.txtCreate_Date.TabIndex = 51;
            this.txtCreate_Date.Text = "Ngày tạo mới:";
            this.txtCreate_Date.Visible = false;
            // 
            // txtList_Item
            // 
            this.txtList_Item.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtList_Item.HelpText = "";
            this.txtList_Item.LabelLength = 0;
            this.txtList_Item.LabelText = "";
            this.txtList_Item.Location = new System.Drawing.Point(161, 1579);
            this.txtList_Item.Name = "txtList_Item";
            this.txtList_Item.Size = new System.Drawing.Size(572, 20);
            this.txtList_Item.TabIndex = 50;
            // 
            // cboPr_Account_Id
            // 
            this.cboPr_Account_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Account_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Account_Id.HelpText = "";
            this.cboPr_Account_Id.IsChanged = false;
            this.cboPr_Account_Id.LabelLength = 0;
            this.cboPr_Account_Id.LabelText = "Tk cnợ:";
            this.cboPr_Account_Id.Location = new System.Drawing.Point(173, 1797);
            this.cboPr_Account_Id.Name = "cboPr_Account_Id";
            this.cboPr_Account_Id.Size = new System.Drawing.Size(548, 20);
            this.cboPr_Account_Id.TabIndex = 53;
            this.cboPr_Account_Id.Text = "Tk cnợ:";
            // 
            // btnList_Item
            // 
            this.btnList_Item.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.btnList_Item.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btnList_Item.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnList_Item.Appearance.Options.UseBackColor = true;
            this.btnList_Item.Appearance.Options.UseFont = true;
            this.btnList_Item.Appearance.Options.UseForeColor = true;
            this.btnList_Item.HelpText = "";
            this.btnList_Item.Image = ((System.Drawing.Image)(resources.GetObject("btnList_Item.Image")));
            this.btnList_Item.Location = new System.Drawing.Point(12, 1521);
            this.btnList_Item.Name = "btnList_Item";
            this.btnList_Item.Size = new System.Drawing.Size(721, 30);
            this.btnList_Item.StyleController = this.layoutControl_Detail;
            this.btnList_Item.TabIndex = 52;
            this.btnList_Item.Text = "Mặt hàng chính";
            this.btnList_Item.Click += new System.EventHandler(this.btnList_Item_Click);
            // 
            // cmdViewTran
            // 
            this.cmdViewTran.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.cmdViewTran.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdViewTran.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdViewTran.Appearance.Options.UseBackColor = true;
            this.cmdViewTran.Appearance.Options.UseFont = true;
            this.cmdViewTran.Appearance.Options.UseForeColor = true;
            this.cmdViewTran.HelpText = "";
            this.cmdViewTran.Image = ((System.Drawing.Image)(resources.GetObject("cmdViewTran.Image")));
            this.cmdViewTran.Location = new System.Drawing.Point(24, 1755);
            this.cmdViewTran.Name = "cmdViewTran";
            this.cmdViewTran.Size = new System.Drawing.Size(697, 38);
            this.cmdViewTran.StyleController = this.layoutControl_Detail;
            this.cmdViewTran.TabIndex = 58;
            this.cmdViewTran.Text = "Hàng hóa chính";
            // 
            // txtCOMMENTS
            // 
            this.txtCOMMENTS.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCOMMENTS.HelpText = "";
            this.txtCOMMENTS.LabelLength = 0;
            this.txtCOMMENTS.LabelText = "";
            this.txtCOMMENTS.Location = new System.Drawing.Point(161, 1555);
            this.txtCOMMENTS.Name = "txtCOMMENTS";
            this.txtCOMMENTS.Size = new System.Drawing.Size(572, 20);
            this.txtCOMMENTS.TabIndex = 51;
            // 
            // cboPrice_Level_Id
            // 
            this.cboPrice_Level_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPrice_Level_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPrice_Level_Id.HelpText = "";
            this.cboPrice_Level_Id.IsChanged = false;
            this.cboPrice_Level_Id.LabelLength = 0;
            this.cboPrice_Level_Id.LabelText = "Cấp giá:";
            this.cboPrice_Level_Id.Location = new System.Drawing.Point(173, 1731);
            this.cboPrice_Level_Id.Name = "cboPrice_Level_Id";
            this.cboPrice_Level_Id.Size = new System.Drawing.Size(548, 20);
            this.cboPrice_Level_Id.TabIndex = 54;
            this.cboPrice_Level_Id.Text = "Cấp giá:";
            // 
            // cboGroup_Specialized_id
            // 
            this.cboGroup_Specialized_id.BackColor = System.Drawing.Color.Transparent;
            this.cboGroup_Specialized_id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboGroup_Specialized_id.HelpText = "";
            this.cboGroup_Specialized_id.IsChanged = false;
            this.cboGroup_Specialized_id.LabelLength = 0;
            this.cboGroup_Specialized_id.LabelText = "Nhóm đối tượng theo ngành";
            this.cboGroup_Specialized_id.Location = new System.Drawing.Point(173, 1461);
            this.cboGroup_Specialized_id.Name = "cboGroup_Specialized_id";
            this.cboGroup_Specialized_id.Size = new System.Drawing.Size(548, 20);
            this.cboGroup_Specialized_id.TabIndex = 46;
            this.cboGroup_Specialized_id.Text = "Nhóm đối tượng theo ngành";
            // 
            // txtContractNo
            // 
            this.txtContractNo.BackColor = System.Drawing.Color.Transparent;
            this.txtContractNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContractNo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContractNo.HelpText = "";
            this.txtContractNo.LabelLength = 0;
            this.txtContractNo.LabelText = "Số hợp đồng";
            this.txtContractNo.Location = new System.Drawing.Point(173, 1707);
            this.txtContractNo.Name = "txtContractNo";
            this.txtContractNo.Size = new System.Drawing.Size(548, 20);
            this.txtContractNo.TabIndex = 50;
            this.txtContractNo.Text = "Số hợp đồng";
            this.txtContractNo.Visible = false;
            // 
            // cboPurposeUse_ID
            // 
            this.cboPurposeUse_ID.BackColor = System.Drawing.Color.Transparent;
            this.cboPurposeUse_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPurposeUse_ID.HelpText = "";
            this.cboPurposeUse_ID.IsChanged = false;
            this.cboPurposeUse_ID.LabelLength = 0;
            this.cboPurposeUse_ID.LabelText = "Nhóm ĐT theo mục đích SD";
            this.cboPurposeUse_ID.Location = new System.Drawing.Point(173, 1437);
            this.cboPurposeUse_ID.Name = "cboPurposeUse_ID";
            this.cboPurposeUse_ID.Size = new System.Drawing.Size(548, 20);
            this.cboPurposeUse_ID.TabIndex = 48;
            this.cboPurposeUse_ID.Text = "Nhóm ĐT theo mục đích SD";
            // 
            // txtEmail_CC
            // 
            this.txtEmail_CC.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail_CC.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail_CC.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmail_CC.HelpText = "";
            this.txtEmail_CC.LabelLength = 0;
            this.txtEmail_CC.LabelText = "Email CC";
            this.txtEmail_CC.Location = new System.Drawing.Point(173, 1683);
            this.txtEmail_CC.Name = "txtEmail_CC";
            this.txtEmail_CC.Size = new System.Drawing.Size(548, 20);
            this.txtEmail_CC.TabIndex = 57;
            this.txtEmail_CC.Text = "Email CC";
            // 
            // txtBank_Name
            // 
            this.txtBank_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBank_Name.HelpText = "";
            this.txtBank_Name.LabelLength = 0;
            this.txtBank_Name.LabelText = "Ngân hàng:";
            this.txtBank_Name.Location = new System.Drawing.Point(173, 1225);
            this.txtBank_Name.Name = "txtBank_Name";
            this.txtBank_Name.Size = new System.Drawing.Size(548, 20);
            this.txtBank_Name.TabIndex = 35;
            this.txtBank_Name.Text = "Ngân hàng:";
            // 
            // chkIs_None_Vat
            // 
            this.chkIs_None_Vat.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_None_Vat.HelpText = "";
            this.chkIs_None_Vat.LabelLenght = 528;
            this.chkIs_None_Vat.LabelText = "Không chịu thuế";
            this.chkIs_None_Vat.Location = new System.Drawing.Point(173, 1659);
            this.chkIs_None_Vat.Name = "chkIs_None_Vat";
            this.chkIs_None_Vat.Size = new System.Drawing.Size(548, 20);
            this.chkIs_None_Vat.TabIndex = 55;
            this.chkIs_None_Vat.Text = "Không chịu thuế";
            this.chkIs_None_Vat.Visible = false;
            // 
            // cboPr_Detail_Class_Id
            // 
            this.cboPr_Detail_Class_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Detail_Class_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Detail_Class_Id.HelpText = "";
            this.cboPr_Detail_Class_Id.IsChanged = false;
            this.cboPr_Detail_Class_Id.LabelLength = 0;
            this.cboPr_Detail_Class_Id.LabelText = "Nhóm đối tượng theo kênh bán";
            this.cboPr_Detail_Class_Id.Location = new System.Drawing.Point(173, 1413);
            this.cboPr_Detail_Class_Id.Name = "cboPr_Detail_Class_Id";
            this.cboPr_Detail_Class_Id.Size = new System.Drawing.Size(548, 20);
            this.cboPr_Detail_Class_Id.TabIndex = 45;
            this.cboPr_Detail_Class_Id.Text = "Nhóm đối tượng theo kênh bán";
            this.cboPr_Detail_Class_Id.ComboChange += new System.EventHandler(this.cboPr_Detail_Class_Id_ComboChange);
            // 
            // txtBank_Account
            // 
            this.txtBank_Account.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Account.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Account.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBank_Account.HelpText = "";
            this.txtBank_Account.LabelLength = 0;
            this.txtBank_Account.LabelText = "Số tài khoản:";
            this.txtBank_Account.Location = new System.Drawing.Point(173, 1081);
            this.txtBank_Account.Name = "txtBank_Account";
            this.txtBank_Account.Size = new System.Drawing.Size(548, 20);
            this.txtBank_Account.TabIndex = 34;
            this.txtBank_Account.Text = "Số tài khoản:";
            // 
            // cboPRIORITY_LEVEL_ID
            // 
            this.cboPRIORITY_LEVEL_ID.BackColor = System.Drawing.Color.Transparent;
            this.cboPRIORITY_LEVEL_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPRIORITY_LEVEL_ID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPRIORITY_LEVEL_ID.HelpText = "";
            this.cboPRIORITY_LEVEL_ID.IsChanged = false;
            this.cboPRIORITY_LEVEL_ID.LabelLength = 0;
            this.cboPRIORITY_LEVEL_ID.LabelText = "Mức ưu tiêu khách lẻ";
            this.cboPRIORITY_LEVEL_ID.Location = new System.Drawing.Point(173, 1389);
            this.cboPRIORITY_LEVEL_ID.Name = "cboPRIORITY_LEVEL_ID";
            this.cboPRIORITY_LEVEL_ID.Size = new System.Drawing.Size(548, 20);
            this.cboPRIORITY_LEVEL_ID.TabIndex = 47;
            this.cboPRIORITY_LEVEL_ID.Text = "Mức ưu tiêu khách lẻ";
            // 
            // txtBank_Branch
            // 
            this.txtBank_Branch.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Branch.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Branch.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBank_Branch.HelpText = "";
            this.txtBank_Branch.LabelLength = 0;
            this.txtBank_Branch.LabelText = "Chi nhánh:";
            this.txtBank_Branch.Location = new System.Drawing.Point(173, 1201);
            this.txtBank_Branch.Name = "txtBank_Branch";
            this.txtBank_Branch.Size = new System.Drawing.Size(548, 20);
            this.txtBank_Branch.TabIndex = 36;
            this.txtBank_Branch.Text = "Chi nhánh:";
            // 
            // cboPosition_ID
            // 
            this.cboPosition_ID.BackColor = System.Drawing.Color.Transparent;
            this.cboPosition_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPosition_ID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPosition_ID.HelpText = "";
            this.cboPosition_ID.IsChanged = false;
            this.cboPosition_ID.LabelLength = 0;
            this.cboPosition_ID.LabelText = "Chức vụ khách lẻ";
            this.cboPosition_ID.Location = new System.Drawing.Point(173, 1365);
            this.cboPosition_ID.Name = "cboPosition_ID";
            this.cboPosition_ID.Size = new System.Drawing.Size(548, 20);
            this.cboPosition_ID.TabIndex = 49;
            this.cboPosition_ID.Text = "Chức vụ khách lẻ";
            // 
            // txtAddress_Lot
            // 
            this.txtAddress_Lot.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress_Lot.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress_Lot.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress_Lot.HelpText = "";
            this.txtAddress_Lot.LabelLength = 0;
            this.txtAddress_Lot.LabelText = "Lô/Khu/Cụm";
            this.txtAddress_Lot.Location = new System.Drawing.Point(173, 1013);
            this.txtAddress_Lot.Name = "txtAddress_Lot";
            this.txtAddress_Lot.Size = new System.Drawing.Size(548, 20);
            this.txtAddress_Lot.TabIndex = 48;
            this.txtAddress_Lot.Text = "Lô/Khu/Cụm";
            // 
            // chkIs_Youth_Member
            // 
            this.chkIs_Youth_Member.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Youth_Member.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIs_Youth_Member.HelpText = "";
            this.chkIs_Youth_Member.LabelLenght = 528;
            this.chkIs_Youth_Member.LabelText = "Công đoàn viên khách lẻ";
            this.chkIs_Youth_Member.Location = new System.Drawing.Point(173, 1341);
            this.chkIs_Youth_Member.Name = "chkIs_Youth_Member";
            this.chkIs_Youth_Member.Size = new System.Drawing.Size(548, 20);
            this.chkIs_Youth_Member.TabIndex = 50;
            this.chkIs_Youth_Member.Text = "Công đoàn viên khách lẻ";
            this.chkIs_Youth_Member.Visible = false;
            this.chkIs_Youth_Member.CheckedChanged += new System.EventHandler(this.chkIs_Youth_Member_CheckedChanged_1);
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.BackColor = System.Drawing.Color.Transparent;
            this.txtContact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContact_Person.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContact_Person.HelpText = "";
            this.txtContact_Person.LabelLength = 0;
            this.txtContact_Person.LabelText = "Người liên hệ:";
            this.txtContact_Person.Location = new System.Drawing.Point(173, 1177);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(548, 20);
            this.txtContact_Person.TabIndex = 40;
            this.txtContact_Person.Text = "Người liên hệ:";
            // 
            // txtUnion_Card
            // 
            this.txtUnion_Card.BackColor = System.Drawing.Color.Transparent;
            this.txtUnion_Card.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUnion_Card.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUnion_Card.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnion_Card.HelpText = "";
            this.txtUnion_Card.LabelLength = 0;
            this.txtUnion_Card.LabelText = "Thẻ công đoàn viên";
            this.txtUnion_Card.Location = new System.Drawing.Point(173, 1317);
            this.txtUnion_Card.Name = "txtUnion_Card";
            this.txtUnion_Card.Size = new System.Drawing.Size(548, 20);
            this.txtUnion_Card.TabIndex = 51;
            this.txtUnion_Card.Text = "Thẻ công đoàn viên";
            // 
            // txtAddress_No
            // 
            this.txtAddress_No.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress_No.HelpText = "";
            this.txtAddress_No.LabelLength = 0;
            this.txtAddress_No.LabelText = "Số nhà";
            this.txtAddress_No.Location = new System.Drawing.Point(173, 749);
            this.txtAddress_No.Name = "txtAddress_No";
            this.txtAddress_No.Size = new System.Drawing.Size(548, 20);
            this.txtAddress_No.TabIndex = 47;
            this.txtAddress_No.Text = "Số nhà";
            // 
            // txtchkIs_Contract
            // 
            this.txtchkIs_Contract.BackColor = System.Drawing.Color.Transparent;
            this.txtchkIs_Contract.HelpText = "";
            this.txtchkIs_Contract.LabelLenght = 528;
            this.txtchkIs_Contract.LabelText = "Có hợp đồng";
            this.txtchkIs_Contract.Location = new System.Drawing.Point(173, 1153);
            this.txtchkIs_Contract.Name = "txtchkIs_Contract";
            this.txtchkIs_Contract.Size = new System.Drawing.Size(548, 20);
            this.txtchkIs_Contract.TabIndex = 37;
            this.txtchkIs_Contract.Text = "Có hợp đồng";
            // 
            // cboProvince_ID
            // 
            this.cboProvince_ID.BackColor = System.Drawing.Color.Transparent;
            this.cboProvince_ID.Condition = "";
            this.cboProvince_ID.DisplayName = "";
            this.cboProvince_ID.HelpText = "";
            this.cboProvince_ID.IsChanged = false;
            this.cboProvince_ID.LabelLength = 0;
            this.cboProvince_ID.LabelText = "Tỉnh/Thành:";
            this.cboProvince_ID.Location = new System.Drawing.Point(173, 989);
            this.cboProvince_ID.Name = "cboProvince_ID";
            this.cboProvince_ID.Size = new System.Drawing.Size(548, 20);
            this.cboProvince_ID.TabIndex = 50;
            this.cboProvince_ID.Text = "Tỉnh/Thành:";
            this.cboProvince_ID.TextIDLength = 386;
            this.cboProvince_ID.TextNameLength = 162;
            this.cboProvince_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.cboProvince_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtTax_File_Number
            // 
            this.txtTax_File_Number.BackColor = System.Drawing.Color.Transparent;
            this.txtTax_File_Number.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTax_File_Number.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTax_File_Number.HelpText = "";
            this.txtTax_File_Number.LabelLength = 0;
            this.txtTax_File_Number.LabelText = "Mã số thuế:";
            this.txtTax_File_Number.Location = new System.Drawing.Point(173, 1129);
            this.txtTax_File_Number.Name = "txtTax_File_Number";
            this.txtTax_File_Number.Size = new System.Drawing.Size(548, 20);
            this.txtTax_File_Number.TabIndex = 39;
            this.txtTax_File_Number.Text = "Mã số thuế:";
            // 
            // cboPr_Detail_Type_Id
            // 
            this.cboPr_Detail_Type_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Detail_Type_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Detail_Type_Id.HelpText = "";
            this.cboPr_Detail_Type_Id.IsChanged = false;
            this.cboPr_Detail_Type_Id.LabelLength = 0;
            this.cboPr_Detail_Type_Id.LabelText = "Loại đối tượng:";
            this.cboPr_Detail_Type_Id.Location = new System.Drawing.Point(173, 633);
            this.cboPr_Detail_Type_Id.Name = "cboPr_Detail_Type_Id";
            this.cboPr_Detail_Type_Id.Size = new System.Drawing.Size(548, 20);
            this.cboPr_Detail_Type_Id.TabIndex = 54;
            this.cboPr_Detail_Type_Id.Text = "Loại đối tượng:";
            this.cboPr_Detail_Type_Id.ComboChange += new System.EventHandler(this.cboPr_Detail_Type_Id_ComboChange);
            // 
            // txtRec_Pr_Detail_Id
            // 
            this.txtRec_Pr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtRec_Pr_Detail_Id.Condition = "";
            this.txtRec_Pr_Detail_Id.DisplayName = "";
            this.txtRec_Pr_Detail_Id.HelpText = "";
            this.txtRec_Pr_Detail_Id.IsChanged = false;
            this.txtRec_Pr_Detail_Id.LabelLength = 0;
            this.txtRec_Pr_Detail_Id.LabelText = "Đối tượng cnợ:";
            this.txtRec_Pr_Detail_Id.Location = new System.Drawing.Point(173, 1105);
            this.txtRec_Pr_Detail_Id.Name = "txtRec_Pr_Detail_Id";
            this.txtRec_Pr_Detail_Id.Size = new System.Drawing.Size(548, 20);
            this.txtRec_Pr_Detail_Id.TabIndex = 38;
            this.txtRec_Pr_Detail_Id.Text = "Đối tượng cnợ:";
            this.txtRec_Pr_Detail_Id.TextIDLength = 318;
            this.txtRec_Pr_Detail_Id.TextNameLength = 230;
            this.txtRec_Pr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtRec_Pr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboDistrict_Id
            // 
            this.cboDistrict_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboDistrict_Id.Condition = "";
            this.cboDistrict_Id.DisplayName = "";
            this.cboDistrict_Id.HelpText = "";
            this.cboDistrict_Id.IsChanged = false;
            this.cboDistrict_Id.LabelLength = 0;
            this.cboDistrict_Id.LabelText = "Quận,huyện";
            this.cboDistrict_Id.Location = new System.Drawing.Point(173, 965);
            this.cboDistrict_Id.Name = "cboDistrict_Id";
            this.cboDistrict_Id.Size = new System.Drawing.Size(548, 20);
            this.cboDistrict_Id.TabIndex = 52;
            this.cboDistrict_Id.Text = "Quận,huyện";
            this.cboDistrict_Id.TextIDLength = 386;
            this.cboDistrict_Id.TextNameLength = 162;
            this.cboDistrict_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.cboDistrict_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.LabelLength = 0;
            this.txtPr_Detail_Id.LabelText = "Mã đối tượng:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(173, 44);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(548, 20);
            this.txtPr_Detail_Id.TabIndex = 49;
            this.txtPr_Detail_Id.Text = "Mã đối tượng:";
            // 
            // txtCommune_Id
            // 
            this.txtCommune_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCommune_Id.Condition = "";
            this.txtCommune_Id.DisplayName = "";
            this.txtCommune_Id.HelpText = "";
            this.txtCommune_Id.IsChanged = false;
            this.txtCommune_Id.LabelLength = 0;
            this.txtCommune_Id.LabelText = "Mã phường,xã:";
            this.txtCommune_Id.Location = new System.Drawing.Point(173, 941);
            this.txtCommune_Id.Name = "txtCommune_Id";
            this.txtCommune_Id.Size = new System.Drawing.Size(548, 20);
            this.txtCommune_Id.TabIndex = 53;
            this.txtCommune_Id.Text = "Mã phường,xã:";
            this.txtCommune_Id.TextIDLength = 386;
            this.txtCommune_Id.TextNameLength = 162;
            this.txtCommune_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtCommune_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtCH_Pr_Detail_Id
            // 
            this.txtCH_Pr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCH_Pr_Detail_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCH_Pr_Detail_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCH_Pr_Detail_Id.HelpText = "";
            this.txtCH_Pr_Detail_Id.LabelLength = 0;
            this.txtCH_Pr_Detail_Id.LabelText = "Mã sổ (Nếu có)";
            this.txtCH_Pr_Detail_Id.Location = new System.Drawing.Point(173, 609);
            this.txtCH_Pr_Detail_Id.Name = "txtCH_Pr_Detail_Id";
            this.txtCH_Pr_Detail_Id.Size = new System.Drawing.Size(548, 20);
            this.txtCH_Pr_Detail_Id.TabIndex = 66;
            this.txtCH_Pr_Detail_Id.Text = "Mã sổ (Nếu có)";
            // 
            // txtHamlet_Id
            // 
            this.txtHamlet_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtHamlet_Id.Condition = "";
            this.txtHamlet_Id.DisplayName = "";
            this.txtHamlet_Id.HelpText = "";
            this.txtHamlet_Id.IsChanged = false;
            this.txtHamlet_Id.LabelLength = 0;
            this.txtHamlet_Id.LabelText = "Mã thôn, tổ:";
            this.txtHamlet_Id.Location = new System.Drawing.Point(173, 917);
            this.txtHamlet_Id.Name = "txtHamlet_Id";
            this.txtHamlet_Id.Size = new System.Drawing.Size(548, 20);
            this.txtHamlet_Id.TabIndex = 54;
            this.txtHamlet_Id.Text = "Mã thôn, tổ:";
            this.txtHamlet_Id.TextIDLength = 386;
            this.txtHamlet_Id.TextNameLength = 162;
            this.txtHamlet_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtHamlet_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.Controls.Add(this.txtPr_Detail_Name_En);
            this.txtPr_Detail_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelLength = 0;
            this.txtPr_Detail_Name.LabelText = "Tên đối tượng:";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(173, 524);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(548, 20);
            this.txtPr_Detail_Name.TabIndex = 51;
            this.txtPr_Detail_Name.Text = "Tên đối tượng:";
            // 
            // txtPr_Detail_Name_En
            // 
            this.txtPr_Detail_Name_En.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name_En.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name_En.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name_En.HelpText = "";
            this.txtPr_Detail_Name_En.LabelLength = 120;
            this.txtPr_Detail_Name_En.LabelText = "Tên đối tượng (En):";
            this.txtPr_Detail_Name_En.Location = new System.Drawing.Point(0, 0);
            this.txtPr_Detail_Name_En.Name = "txtPr_Detail_Name_En";
            this.txtPr_Detail_Name_En.Size = new System.Drawing.Size(305, 20);
            this.txtPr_Detail_Name_En.TabIndex = 6;
            this.txtPr_Detail_Name_En.Text = "Tên đối tượng (En):";
            // 
            // txtStreet_Id
            // 
            this.txtStreet_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtStreet_Id.Condition = "";
            this.txtStreet_Id.DisplayName = "";
            this.txtStreet_Id.HelpText = "";
            this.txtStreet_Id.IsChanged = false;
            this.txtStreet_Id.LabelLength = 0;
            this.txtStreet_Id.LabelText = "Mã đường,phố:";
            this.txtStreet_Id.Location = new System.Drawing.Point(173, 893);
            this.txtStreet_Id.Name = "txtStreet_Id";
            this.txtStreet_Id.Size = new System.Drawing.Size(548, 20);
            this.txtStreet_Id.TabIndex = 55;
            this.txtStreet_Id.Text = "Mã đường,phố:";
            this.txtStreet_Id.TextIDLength = 386;
            this.txtStreet_Id.TextNameLength = 162;
            this.txtStreet_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtStreet_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 528;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(173, 585);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(548, 20);
            this.chkActive.TabIndex = 50;
            this.chkActive.Text = "Active";
            // 
            // cboRegion_Id
            // 
            this.cboRegion_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboRegion_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboRegion_Id.HelpText = "";
            this.cboRegion_Id.IsChanged = false;
            this.cboRegion_Id.LabelLength = 0;
            this.cboRegion_Id.LabelText = "Vùng, miền";
            this.cboRegion_Id.Location = new System.Drawing.Point(173, 869);
            this.cboRegion_Id.Name = "cboRegion_Id";
            this.cboRegion_Id.Size = new System.Drawing.Size(548, 20);
            this.cboRegion_Id.TabIndex = 49;
            this.cboRegion_Id.Text = "Vùng, miền";
            // 
            // txtDistance_Customize
            // 
            this.txtDistance_Customize.BackColor = System.Drawing.Color.Transparent;
            this.txtDistance_Customize.HelpText = "";
            this.txtDistance_Customize.IsChanged = false;
            this.txtDistance_Customize.LabelLength = 0;
            this.txtDistance_Customize.LabelText = "Cư ly giao hàng";
            this.txtDistance_Customize.Location = new System.Drawing.Point(173, 821);
            this.txtDistance_Customize.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDistance_Customize.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDistance_Customize.Name = "txtDistance_Customize";
            this.txtDistance_Customize.Size = new System.Drawing.Size(548, 20);
            this.txtDistance_Customize.TabIndex = 56;
            this.txtDistance_Customize.Text = "Cư ly giao hàng";
            // 
            // txtIndustrial_Zone
            // 
            this.txtIndustrial_Zone.BackColor = System.Drawing.Color.Transparent;
            this.txtIndustrial_Zone.Condition = "";
            this.txtIndustrial_Zone.DisplayName = "";
            this.txtIndustrial_Zone.HelpText = "";
            this.txtIndustrial_Zone.IsChanged = false;
            this.txtIndustrial_Zone.LabelLength = 0;
            this.txtIndustrial_Zone.LabelText = "Khu công nghiệp:";
            this.txtIndustrial_Zone.Location = new System.Drawing.Point(173, 845);
            this.txtIndustrial_Zone.Name = "txtIndustrial_Zone";
            this.txtIndustrial_Zone.Size = new System.Drawing.Size(548, 20);
            this.txtIndustrial_Zone.TabIndex = 51;
            this.txtIndustrial_Zone.Text = "Khu công nghiệp:";
            this.txtIndustrial_Zone.TextIDLength = 386;
            this.txtIndustrial_Zone.TextNameLength = 162;
            this.txtIndustrial_Zone.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtIndustrial_Zone.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtCoordinateX
            // 
            this.txtCoordinateX.BackColor = System.Drawing.Color.Transparent;
            this.txtCoordinateX.HelpText = "";
            this.txtCoordinateX.IsChanged = false;
            this.txtCoordinateX.LabelLength = 0;
            this.txtCoordinateX.LabelText = "Tọa độ X";
            this.txtCoordinateX.Location = new System.Drawing.Point(173, 797);
            this.txtCoordinateX.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCoordinateX.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCoordinateX.Name = "txtCoordinateX";
            this.txtCoordinateX.Size = new System.Drawing.Size(548, 20);
            this.txtCoordinateX.TabIndex = 57;
            this.txtCoordinateX.Text = "Tọa độ X";
            // 
            // txtPr_Detail_Name_Trans
            // 
            this.txtPr_Detail_Name_Trans.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name_Trans.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name_Trans.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name_Trans.HelpText = "";
            this.txtPr_Detail_Name_Trans.LabelLength = 0;
            this.txtPr_Detail_Name_Trans.LabelText = "Tên giao dịch";
            this.txtPr_Detail_Name_Trans.Location = new System.Drawing.Point(173, 500);
            this.txtPr_Detail_Name_Trans.Name = "txtPr_Detail_Name_Trans";
            this.txtPr_Detail_Name_Trans.Size = new System.Drawing.Size(548, 20);
            this.txtPr_Detail_Name_Trans.TabIndex = 52;
            this.txtPr_Detail_Name_Trans.Text = "Tên giao dịch";
            // 
            // txtCoordinateY
            // 
            this.txtCoordinateY.BackColor = System.Drawing.Color.Transparent;
            this.txtCoordinateY.HelpText = "";
            this.txtCoordinateY.IsChanged = false;
            this.txtCoordinateY.LabelLength = 0;
            this.txtCoordinateY.LabelText = "Tọa độ Y";
            this.txtCoordinateY.Location = new System.Drawing.Point(173, 773);
            this.txtCoordinateY.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCoordinateY.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCoordinateY.Name = "txtCoordinateY";
            this.txtCoordinateY.Size = new System.Drawing.Size(548, 20);
            this.txtCoordinateY.TabIndex = 58;
            this.txtCoordinateY.Text = "Tọa độ Y";
            // 
            // txtOrganization_Name
            // 
            this.txtOrganization_Name.AccessibleDescription = "";
            this.txtOrganization_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrganization_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization_Name.HelpText = "";
            this.txtOrganization_Name.LabelLength = 0;
            this.txtOrganization_Name.LabelText = "Tên đơn vị:";
            this.txtOrganization_Name.Location = new System.Drawing.Point(173, 68);
            this.txtOrganization_Name.Name = "txtOrganization_Name";
            this.txtOrganization_Name.Size = new System.Drawing.Size(548, 20);
            this.txtOrganization_Name.TabIndex = 59;
            this.txtOrganization_Name.Text = "Tên đơn vị:";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelLength = 0;
            this.txtAddress.LabelText = "Địa chỉ:";
            this.txtAddress.Location = new System.Drawing.Point(173, 452);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(548, 20);
            this.txtAddress.TabIndex = 57;
            this.txtAddress.Text = "Địa chỉ:";
            // 
            // txtMobile_Phone_Employee
            // 
            this.txtMobile_Phone_Employee.BackColor = System.Drawing.Color.Transparent;
            this.txtMobile_Phone_Employee.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMobile_Phone_Employee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMobile_Phone_Employee.HelpText = "";
            this.txtMobile_Phone_Employee.LabelLength = 0;
            this.txtMobile_Phone_Employee.LabelText = "Số ĐT NVQL:";
            this.txtMobile_Phone_Employee.Location = new System.Drawing.Point(173, 140);
            this.txtMobile_Phone_Employee.Name = "txtMobile_Phone_Employee";
            this.txtMobile_Phone_Employee.Size = new System.Drawing.Size(548, 20);
            this.txtMobile_Phone_Employee.TabIndex = 61;
            this.txtMobile_Phone_Employee.Text = "Số ĐT NVQL:";
            // 
            // txtPhone_Mobile
            // 
            this.txtPhone_Mobile.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone_Mobile.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone_Mobile.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone_Mobile.HelpText = "";
            this.txtPhone_Mobile.LabelLength = 0;
            this.txtPhone_Mobile.LabelText = "ĐT Di động";
            this.txtPhone_Mobile.Location = new System.Drawing.Point(173, 428);
            this.txtPhone_Mobile.Name = "txtPhone_Mobile";
            this.txtPhone_Mobile.Size = new System.Drawing.Size(548, 20);
            this.txtPhone_Mobile.TabIndex = 62;
            this.txtPhone_Mobile.Text = "ĐT Di động";
            // 
            // cboPosition_Id_Empolyee
            // 
            this.cboPosition_Id_Empolyee.BackColor = System.Drawing.Color.Transparent;
            this.cboPosition_Id_Empolyee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPosition_Id_Empolyee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPosition_Id_Empolyee.HelpText = "";
            this.cboPosition_Id_Empolyee.IsChanged = false;
            this.cboPosition_Id_Empolyee.LabelLength = 0;
            this.cboPosition_Id_Empolyee.LabelText = "Chức vụ khách lẻ";
            this.cboPosition_Id_Empolyee.Location = new System.Drawing.Point(173, 164);
            this.cboPosition_Id_Empolyee.Name = "cboPosition_Id_Empolyee";
            this.cboPosition_Id_Empolyee.Size = new System.Drawing.Size(548, 20);
            this.cboPosition_Id_Empolyee.TabIndex = 58;
            this.cboPosition_Id_Empolyee.Text = "Chức vụ khách lẻ";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelLength = 0;
            this.txtPhone.LabelText = "ĐT cố định:";
            this.txtPhone.Location = new System.Drawing.Point(173, 404);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(548, 20);
            this.txtPhone.TabIndex = 60;
            this.txtPhone.Text = "ĐT cố định:";
            // 
            // txtCycleUse
            // 
            this.txtCycleUse.BackColor = System.Drawing.Color.Transparent;
            this.txtCycleUse.HelpText = "";
            this.txtCycleUse.IsChanged = false;
            this.txtCycleUse.LabelLength = 0;
            this.txtCycleUse.LabelText = "Chu kỳ sử dụng / ngày";
            this.txtCycleUse.Location = new System.Drawing.Point(173, 212);
            this.txtCycleUse.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCycleUse.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCycleUse.Name = "txtCycleUse";
            this.txtCycleUse.Size = new System.Drawing.Size(548, 20);
            this.txtCycleUse.TabIndex = 68;
            this.txtCycleUse.Text = "Chu kỳ sử dụng / ngày";
            // 
            // cmdPr_Detail_PhoneList
            // 
            this.cmdPr_Detail_PhoneList.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.cmdPr_Detail_PhoneList.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdPr_Detail_PhoneList.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPr_Detail_PhoneList.Appearance.Options.UseBackColor = true;
            this.cmdPr_Detail_PhoneList.Appearance.Options.UseFont = true;
            this.cmdPr_Detail_PhoneList.Appearance.Options.UseForeColor = true;
            this.cmdPr_Detail_PhoneList.Appearance.Options.UseTextOptions = true;
            this.cmdPr_Detail_PhoneList.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdPr_Detail_PhoneList.HelpText = "";
            this.cmdPr_Detail_PhoneList.Image = ((System.Drawing.Image)(resources.GetObject("cmdPr_Detail_PhoneList.Image")));
            this.cmdPr_Detail_PhoneList.Location = new System.Drawing.Point(24, 548);
            this.cmdPr_Detail_PhoneList.Name = "cmdPr_Detail_PhoneList";
            this.cmdPr_Detail_PhoneList.Size = new System.Drawing.Size(697, 33);
            this.cmdPr_Detail_PhoneList.StyleController = this.layoutControl_Detail;
            this.cmdPr_Detail_PhoneList.TabIndex = 67;
            this.cmdPr_Detail_PhoneList.Text = "Cập nhật\r\nđiện thoại";
            this.cmdPr_Detail_PhoneList.Click += new System.EventHandler(this.cmdPr_Detail_PhoneList_Click);
            // 
            // txtEmployee_Id
            // 
            this.txtEmployee_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Id.Condition = "";
            this.txtEmployee_Id.DisplayName = "";
            this.txtEmployee_Id.HelpText = "";
            this.txtEmployee_Id.IsChanged = false;
            this.txtEmployee_Id.LabelLength = 0;
            this.txtEmployee_Id.LabelText = "Nhân viên QL:";
            this.txtEmployee_Id.Location = new System.Drawing.Point(173, 236);
            this.txtEmployee_Id.Name = "txtEmployee_Id";
            this.txtEmployee_Id.Size = new System.Drawing.Size(548, 20);
            this.txtEmployee_Id.TabIndex = 55;
            this.txtEmployee_Id.Text = "Nhân viên QL:";
            this.txtEmployee_Id.TextIDLength = 308;
            this.txtEmployee_Id.TextNameLength = 240;
            this.txtEmployee_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtEmployee_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtDateFirstSale
            // 
            this.txtDateFirstSale.BackColor = System.Drawing.Color.Transparent;
            this.txtDateFirstSale.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDateFirstSale.HelpText = "";
            this.txtDateFirstSale.IsChanged = false;
            this.txtDateFirstSale.LabelLength = 0;
            this.txtDateFirstSale.LabelText = "Ngày đầu mua hàng";
            this.txtDateFirstSale.Location = new System.Drawing.Point(173, 380);
            this.txtDateFirstSale.Name = "txtDateFirstSale";
            this.txtDateFirstSale.Size = new System.Drawing.Size(548, 20);
            this.txtDateFirstSale.TabIndex = 56;
            this.txtDateFirstSale.Text = "Ngày đầu mua hàng";
            this.txtDateFirstSale.Visible = false;
            // 
            // txtEmailTo
            // 
            this.txtEmailTo.BackColor = System.Drawing.Color.Transparent;
            this.txtEmailTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmailTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmailTo.HelpText = "";
            this.txtEmailTo.LabelLength = 0;
            this.txtEmailTo.LabelText = "Email to";
            this.txtEmailTo.Location = new System.Drawing.Point(173, 260);
            this.txtEmailTo.Name = "txtEmailTo";
            this.txtEmailTo.Size = new System.Drawing.Size(548, 20);
            this.txtEmailTo.TabIndex = 65;
            this.txtEmailTo.Text = "Email to";
            // 
            // txtDate_DOB
            // 
            this.txtDate_DOB.BackColor = System.Drawing.Color.Transparent;
            this.txtDate_DOB.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDate_DOB.HelpText = "";
            this.txtDate_DOB.IsChanged = false;
            this.txtDate_DOB.LabelLength = 0;
            this.txtDate_DOB.LabelText = "Ngày sinh/Ngày ĐKKD";
            this.txtDate_DOB.Location = new System.Drawing.Point(173, 332);
            this.txtDate_DOB.Name = "txtDate_DOB";
            this.txtDate_DOB.Size = new System.Drawing.Size(548, 20);
            this.txtDate_DOB.TabIndex = 53;
            this.txtDate_DOB.Text = "Ngày sinh/Ngày ĐKKD";
            this.txtDate_DOB.Visible = false;
            // 
            // txtFax
            // 
            this.txtFax.BackColor = System.Drawing.Color.Transparent;
            this.txtFax.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFax.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFax.HelpText = "";
            this.txtFax.LabelLength = 0;
            this.txtFax.LabelText = "Fax:";
            this.txtFax.Location = new System.Drawing.Point(173, 284);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(548, 20);
            this.txtFax.TabIndex = 63;
            this.txtFax.Text = "Fax:";
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmail.HelpText = "";
            this.txtEmail.LabelLength = 0;
            this.txtEmail.LabelText = "Email:";
            this.txtEmail.Location = new System.Drawing.Point(173, 308);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(548, 20);
            this.txtEmail.TabIndex = 64;
            this.txtEmail.Text = "Email:";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutGroup_Info,
            this.layContact,
            this.layGroupPaymentInfo,
            this.layGroupPr_detail,
            this.laytxtCOMMENTS,
            this.laytxtList_Item,
            this.laybtnList_Item,
            this.layoutControlGroup6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(745, 1913);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutGroup_Info
            // 
            this.layoutGroup_Info.CustomizationFormText = "layoutControlGroup2";
            this.layoutGroup_Info.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laytxtDateFirstSale,
            this.laytxtDate_DOB,
            this.laytxtEmail,
            this.laytxtFax,
            this.laytxtEmailTo,
            this.laytxtEmployee_Id,
            this.laytxtCycleUse,
            this.laycboPosition_Id_Empolyee,
            this.laytxtMobile_Phone_Employee,
            this.laytxtOrganization_Name,
            this.laytxtPr_Detail_Id,
            this.laytxtPhone,
            this.laytxtPhone_Mobile,
            this.laytxtAddress,
            this.laytxtPr_Detail_Name_Trans,
            this.laytxtPr_Detail_Name,
            this.laycmdPr_Detail_PhoneList,
            this.laychkActive,
            this.laytxtCH_Pr_Detail_Id,
            this.laycboPr_Detail_Type_Id,
            this.laytxtOrganization_Phone,
            this.laytxtComments2,
            this.laytxtOrganization_Email,
            this.laytxtPosition_Id_Empolyee,
            this.laytxtDate_Modify,
            this.laytxtEmployee_Name_Tdv,
            this.laytxtMobile_Phone_Tdv});
            this.layoutGroup_Info.Location = new System.Drawing.Point(0, 0);
            this.layoutGroup_Info.Name = "layoutGroup_Info";
            this.layoutGroup_Info.Size = new System.Drawing.Size(725, 705);
            this.layoutGroup_Info.Text = "Thông tin chung";
            // 
            // laytxtDateFirstSale
            // 
            this.laytxtDateFirstSale.Control = this.txtDateFirstSale;
            this.laytxtDateFirstSale.CustomizationFormText = "laytxtDateFirstSale";
            this.laytxtDateFirstSale.Location = new System.Drawing.Point(0, 336);
            this.laytxtDateFirstSale.Name = "laytxtDateFirstSale";
            this.laytxtDateFirstSale.Size = new System.Drawing.Size(701, 24);
            this.laytxtDateFirstSale.Text = "laytxtDateFirstSale";
            this.laytxtDateFirstSale.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtDate_DOB
            // 
            this.laytxtDate_DOB.Control = this.txtDate_DOB;
            this.laytxtDate_DOB.CustomizationFormText = "laytxtDate_DOB";
            this.laytxtDate_DOB.Location = new System.Drawing.Point(0, 288);
            this.laytxtDate_DOB.Name = "laytxtDate_DOB";
            this.laytxtDate_DOB.Size = new System.Drawing.Size(701, 24);
            this.laytxtDate_DOB.Text = "laytxtDate_DOB";
            this.laytxtDate_DOB.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtEmail
            // 
            this.laytxtEmail.Control = this.txtEmail;
            this.laytxtEmail.CustomizationFormText = "laytxtEmail";
            this.laytxtEmail.Location = new System.Drawing.Point(0, 264);
            this.laytxtEmail.Name = "laytxtEmail";
            this.laytxtEmail.Size = new System.Drawing.Size(701, 24);
            this.laytxtEmail.Text = "laytxtEmail";
            this.laytxtEmail.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtFax
            // 
            this.laytxtFax.Control = this.txtFax;
            this.laytxtFax.CustomizationFormText = "laytxtFax";
            this.laytxtFax.Location = new System.Drawing.Point(0, 240);
            this.laytxtFax.Name = "laytxtFax";
            this.laytxtFax.Size = new System.Drawing.Size(701, 24);
            this.laytxtFax.Text = "laytxtFax";
            this.laytxtFax.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtEmailTo
            // 
            this.laytxtEmailTo.Control = this.txtEmailTo;
            this.laytxtEmailTo.CustomizationFormText = "laytxtEmailTo";
            this.laytxtEmailTo.Location = new System.Drawing.Point(0, 216);
            this.laytxtEmailTo.Name = "laytxtEmailTo";
            this.laytxtEmailTo.Size = new System.Drawing.Size(701, 24);
            this.laytxtEmailTo.Text = "laytxtEmailTo";
            this.laytxtEmailTo.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtEmployee_Id
            // 
            this.laytxtEmployee_Id.Control = this.txtEmployee_Id;
            this.laytxtEmployee_Id.CustomizationFormText = "laytxtEmployee_Id";
            this.laytxtEmployee_Id.Location = new System.Drawing.Point(0, 192);
            this.laytxtEmployee_Id.Name = "laytxtEmployee_Id";
            this.laytxtEmployee_Id.Size = new System.Drawing.Size(701, 24);
            this.laytxtEmployee_Id.Text = "laytxtEmployee_Id";
            this.laytxtEmployee_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtCycleUse
            // 
            this.laytxtCycleUse.Control = this.txtCycleUse;
            this.laytxtCycleUse.CustomizationFormText = "laytxtCycleUse";
            this.laytxtCycleUse.Location = new System.Drawing.Point(0, 168);
            this.laytxtCycleUse.Name = "laytxtCycleUse";
            this.laytxtCycleUse.Size = new System.Drawing.Size(701, 24);
            this.laytxtCycleUse.Text = "laytxtCycleUse";
            this.laytxtCycleUse.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboPosition_Id_Empolyee
            // 
            this.laycboPosition_Id_Empolyee.Control = this.cboPosition_Id_Empolyee;
            this.laycboPosition_Id_Empolyee.CustomizationFormText = "laycboPosition_Id_Empolyee";
            this.laycboPosition_Id_Empolyee.Location = new System.Drawing.Point(0, 120);
            this.laycboPosition_Id_Empolyee.Name = "laycboPosition_Id_Empolyee";
            this.laycboPosition_Id_Empolyee.Size = new System.Drawing.Size(701, 24);
            this.laycboPosition_Id_Empolyee.Text = "laycboPosition_Id_Empolyee";
            this.laycboPosition_Id_Empolyee.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtMobile_Phone_Employee
            // 
            this.laytxtMobile_Phone_Employee.Control = this.txtMobile_Phone_Employee;
            this.laytxtMobile_Phone_Employee.CustomizationFormText = "laytxtMobile_Phone_Employee";
            this.laytxtMobile_Phone_Employee.Location = new System.Drawing.Point(0, 96);
            this.laytxtMobile_Phone_Employee.Name = "laytxtMobile_Phone_Employee";
            this.laytxtMobile_Phone_Employee.Size = new System.Drawing.Size(701, 24);
            this.laytxtMobile_Phone_Employee.Text = "laytxtMobile_Phone_Employee";
            this.laytxtMobile_Phone_Employee.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtOrganization_Name
            // 
            this.laytxtOrganization_Name.Control = this.txtOrganization_Name;
            this.laytxtOrganization_Name.CustomizationFormText = "laytxtOrganization_Name";
            this.laytxtOrganization_Name.Location = new System.Drawing.Point(0, 24);
            this.laytxtOrganization_Name.Name = "laytxtOrganization_Name";
            this.laytxtOrganization_Name.Size = new System.Drawing.Size(701, 24);
            this.laytxtOrganization_Name.Text = "laytxtOrganization_Name";
            this.laytxtOrganization_Name.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtPr_Detail_Id
            // 
            this.laytxtPr_Detail_Id.Control = this.txtPr_Detail_Id;
            this.laytxtPr_Detail_Id.CustomizationFormText = "laytxtPr_Detail_Id";
            this.laytxtPr_Detail_Id.Location = new System.Drawing.Point(0, 0);
            this.laytxtPr_Detail_Id.Name = "laytxtPr_Detail_Id";
            this.laytxtPr_Detail_Id.Size = new System.Drawing.Size(701, 24);
            this.laytxtPr_Detail_Id.Text = "laytxtPr_Detail_Id";
            this.laytxtPr_Detail_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtPhone
            // 
            this.laytxtPhone.Control = this.txtPhone;
            this.laytxtPhone.CustomizationFormText = "laytxtPhone";
            this.laytxtPhone.Location = new System.Drawing.Point(0, 360);
            this.laytxtPhone.Name = "laytxtPhone";
            this.laytxtPhone.Size = new System.Drawing.Size(701, 24);
            this.laytxtPhone.Text = "laytxtPhone";
            this.laytxtPhone.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtPhone_Mobile
            // 
            this.laytxtPhone_Mobile.Control = this.txtPhone_Mobile;
            this.laytxtPhone_Mobile.CustomizationFormText = "laytxtPhone_Mobile";
            this.laytxtPhone_Mobile.Location = new System.Drawing.Point(0, 384);
            this.laytxtPhone_Mobile.Name = "laytxtPhone_Mobile";
            this.laytxtPhone_Mobile.Size = new System.Drawing.Size(701, 24);
            this.laytxtPhone_Mobile.Text = "laytxtPhone_Mobile";
            this.laytxtPhone_Mobile.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtAddress
            // 
            this.laytxtAddress.Control = this.txtAddress;
            this.laytxtAddress.CustomizationFormText = "laytxtAddress";
            this.laytxtAddress.Location = new System.Drawing.Point(0, 408);
            this.laytxtAddress.Name = "laytxtAddress";
            this.laytxtAddress.Size = new System.Drawing.Size(701, 24);
            this.laytxtAddress.Text = "laytxtAddress";
            this.laytxtAddress.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtPr_Detail_Name_Trans
            // 
            this.laytxtPr_Detail_Name_Trans.Control = this.txtPr_Detail_Name_Trans;
            this.laytxtPr_Detail_Name_Trans.CustomizationFormText = "laytxtPr_Detail_Name_Trans";
            this.laytxtPr_Detail_Name_Trans.Location = new System.Drawing.Point(0, 456);
            this.laytxtPr_Detail_Name_Trans.Name = "laytxtPr_Detail_Name_Trans";
            this.laytxtPr_Detail_Name_Trans.Size = new System.Drawing.Size(701, 24);
            this.laytxtPr_Detail_Name_Trans.Text = "laytxtPr_Detail_Name_Trans";
            this.laytxtPr_Detail_Name_Trans.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtPr_Detail_Name
            // 
            this.laytxtPr_Detail_Name.Control = this.txtPr_Detail_Name;
            this.laytxtPr_Detail_Name.CustomizationFormText = "laytxtPr_Detail_Name";
            this.laytxtPr_Detail_Name.Location = new System.Drawing.Point(0, 480);
            this.laytxtPr_Detail_Name.Name = "laytxtPr_Detail_Name";
            this.laytxtPr_Detail_Name.Size = new System.Drawing.Size(701, 24);
            this.laytxtPr_Detail_Name.Text = "laytxtPr_Detail_Name";
            this.laytxtPr_Detail_Name.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycmdPr_Detail_PhoneList
            // 
            this.laycmdPr_Detail_PhoneList.Control = this.cmdPr_Detail_PhoneList;
            this.laycmdPr_Detail_PhoneList.CustomizationFormText = "laycmdPr_Detail_PhoneList";
            this.laycmdPr_Detail_PhoneList.Location = new System.Drawing.Point(0, 504);
            this.laycmdPr_Detail_PhoneList.Name = "laycmdPr_Detail_PhoneList";
            this.laycmdPr_Detail_PhoneList.Size = new System.Drawing.Size(701, 37);
            this.laycmdPr_Detail_PhoneList.Text = "laycmdPr_Detail_PhoneList";
            this.laycmdPr_Detail_PhoneList.TextSize = new System.Drawing.Size(0, 0);
            this.laycmdPr_Detail_PhoneList.TextToControlDistance = 0;
            this.laycmdPr_Detail_PhoneList.TextVisible = false;
            // 
            // laychkActive
            // 
            this.laychkActive.Control = this.chkActive;
            this.laychkActive.CustomizationFormText = "laychkActive";
            this.laychkActive.Location = new System.Drawing.Point(0, 541);
            this.laychkActive.Name = "laychkActive";
            this.laychkActive.Size = new System.Drawing.Size(701, 24);
            this.laychkActive.Text = "laychkActive";
            this.laychkActive.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtCH_Pr_Detail_Id
            // 
            this.laytxtCH_Pr_Detail_Id.Control = this.txtCH_Pr_Detail_Id;
            this.laytxtCH_Pr_Detail_Id.CustomizationFormText = "laytxtCH_Pr_Detail_Id";
            this.laytxtCH_Pr_Detail_Id.Location = new System.Drawing.Point(0, 565);
            this.laytxtCH_Pr_Detail_Id.Name = "laytxtCH_Pr_Detail_Id";
            this.laytxtCH_Pr_Detail_Id.Size = new System.Drawing.Size(701, 24);
            this.laytxtCH_Pr_Detail_Id.Text = "laytxtCH_Pr_Detail_Id";
            this.laytxtCH_Pr_Detail_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboPr_Detail_Type_Id
            // 
            this.laycboPr_Detail_Type_Id.Control = this.cboPr_Detail_Type_Id;
            this.laycboPr_Detail_Type_Id.CustomizationFormText = "laycboPr_Detail_Type_Id";
            this.laycboPr_Detail_Type_Id.Location = new System.Drawing.Point(0, 589);
            this.laycboPr_Detail_Type_Id.Name = "laycboPr_Detail_Type_Id";
            this.laycboPr_Detail_Type_Id.Size = new System.Drawing.Size(701, 24);
            this.laycboPr_Detail_Type_Id.Text = "laycboPr_Detail_Type_Id";
            this.laycboPr_Detail_Type_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtOrganization_Phone
            // 
            this.laytxtOrganization_Phone.Control = this.txtOrganization_Phone;
            this.laytxtOrganization_Phone.CustomizationFormText = "laytxtOrganization_Phone";
            this.laytxtOrganization_Phone.Location = new System.Drawing.Point(0, 48);
            this.laytxtOrganization_Phone.Name = "laytxtOrganization_Phone";
            this.laytxtOrganization_Phone.Size = new System.Drawing.Size(701, 24);
            this.laytxtOrganization_Phone.Text = "laytxtOrganization_Phone";
            this.laytxtOrganization_Phone.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtComments2
            // 
            this.laytxtComments2.Control = this.txtComments2;
            this.laytxtComments2.CustomizationFormText = "laytxtComments2";
            this.laytxtComments2.Location = new System.Drawing.Point(0, 432);
            this.laytxtComments2.Name = "laytxtComments2";
            this.laytxtComments2.Size = new System.Drawing.Size(701, 24);
            this.laytxtComments2.Text = "laytxtComments2";
            this.laytxtComments2.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtOrganization_Email
            // 
            this.laytxtOrganization_Email.Control = this.txtOrganization_Email;
            this.laytxtOrganization_Email.CustomizationFormText = "laytxtOrganization_Email";
            this.laytxtOrganization_Email.Location = new System.Drawing.Point(0, 72);
            this.laytxtOrganization_Email.Name = "laytxtOrganization_Email";
            this.laytxtOrganization_Email.Size = new System.Drawing.Size(701, 24);
            this.laytxtOrganization_Email.Text = "laytxtOrganization_Email";
            this.laytxtOrganization_Email.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtPosition_Id_Empolyee
            // 
            this.laytxtPosition_Id_Empolyee.Control = this.txtPosition_Id_Empolyee;
            this.laytxtPosition_Id_Empolyee.CustomizationFormText = "laytxtPosition_Id_Empolyee";
            this.laytxtPosition_Id_Empolyee.Location = new System.Drawing.Point(0, 144);
            this.laytxtPosition_Id_Empolyee.Name = "laytxtPosition_Id_Empolyee";
            this.laytxtPosition_Id_Empolyee.Size = new System.Drawing.Size(701, 24);
            this.laytxtPosition_Id_Empolyee.Text = "laytxtPosition_Id_Empolyee";
            this.laytxtPosition_Id_Empolyee.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtDate_Modify
            // 
            this.laytxtDate_Modify.Control = this.txtDate_Modify;
            this.laytxtDate_Modify.CustomizationFormText = "laytxtDate_Modify";
            this.laytxtDate_Modify.Location = new System.Drawing.Point(0, 312);
            this.laytxtDate_Modify.Name = "laytxtDate_Modify";
            this.laytxtDate_Modify.Size = new System.Drawing.Size(701, 24);
            this.laytxtDate_Modify.Text = "laytxtDate_Modify";
            this.laytxtDate_Modify.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtEmployee_Name_Tdv
            // 
            this.laytxtEmployee_Name_Tdv.Control = this.txtEmployee_Name_Tdv;
            this.laytxtEmployee_Name_Tdv.CustomizationFormText = "laytxtEmployee_Name_Tdv";
            this.laytxtEmployee_Name_Tdv.Location = new System.Drawing.Point(0, 613);
            this.laytxtEmployee_Name_Tdv.Name = "laytxtEmployee_Name_Tdv";
            this.laytxtEmployee_Name_Tdv.Size = new System.Drawing.Size(701, 24);
            this.laytxtEmployee_Name_Tdv.Text = "laytxtEmployee_Name_Tdv";
            this.laytxtEmployee_Name_Tdv.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtMobile_Phone_Tdv
            // 
            this.laytxtMobile_Phone_Tdv.Control = this.txtMobile_Phone_Tdv;
            this.laytxtMobile_Phone_Tdv.CustomizationFormText = "laytxtMobile_Phone_Tdv";
            this.laytxtMobile_Phone_Tdv.Location = new System.Drawing.Point(0, 637);
            this.laytxtMobile_Phone_Tdv.Name = "laytxtMobile_Phone_Tdv";
            this.laytxtMobile_Phone_Tdv.Size = new System.Drawing.Size(701, 24);
            this.laytxtMobile_Phone_Tdv.Text = "laytxtMobile_Phone_Tdv";
            this.laytxtMobile_Phone_Tdv.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layContact
            // 
            this.layContact.CustomizationFormText = "layContact";
            this.layContact.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laytxtCoordinateY,
            this.laytxtCoordinateX,
            this.laytxtDistance_Customize,
            this.laytxtIndustrial_Zone,
            this.laycboRegion_Id,
            this.laytxtStreet_Id,
            this.laytxtHamlet_Id,
            this.laytxtCommune_Id,
            this.laycboDistrict_Id,
            this.laycboProvince_ID,
            this.laytxtAddress_Lot,
            this.laytxtAddress_No});
            this.layContact.Location = new System.Drawing.Point(0, 705);
            this.layContact.Name = "layContact";
            this.layContact.Size = new System.Drawing.Size(725, 332);
            this.layContact.Text = "Thông tin liên hệ";
            // 
            // laytxtCoordinateY
            // 
            this.laytxtCoordinateY.Control = this.txtCoordinateY;
            this.laytxtCoordinateY.CustomizationFormText = "laytxtCoordinateY";
            this.laytxtCoordinateY.Location = new System.Drawing.Point(0, 24);
            this.laytxtCoordinateY.Name = "laytxtCoordinateY";
            this.laytxtCoordinateY.Size = new System.Drawing.Size(701, 24);
            this.laytxtCoordinateY.Text = "laytxtCoordinateY";
            this.laytxtCoordinateY.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtCoordinateX
            // 
            this.laytxtCoordinateX.Control = this.txtCoordinateX;
            this.laytxtCoordinateX.CustomizationFormText = "laytxtCoordinateX";
            this.laytxtCoordinateX.Location = new System.Drawing.Point(0, 48);
            this.laytxtCoordinateX.Name = "laytxtCoordinateX";
            this.laytxtCoordinateX.Size = new System.Drawing.Size(701, 24);
            this.laytxtCoordinateX.Text = "laytxtCoordinateX";
            this.laytxtCoordinateX.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtDistance_Customize
            // 
            this.laytxtDistance_Customize.Control = this.txtDistance_Customize;
            this.laytxtDistance_Customize.CustomizationFormText = "laytxtDistance_Customize";
            this.laytxtDistance_Customize.Location = new System.Drawing.Point(0, 72);
            this.laytxtDistance_Customize.Name = "laytxtDistance_Customize";
            this.laytxtDistance_Customize.Size = new System.Drawing.Size(701, 24);
            this.laytxtDistance_Customize.Text = "laytxtDistance_Customize";
            this.laytxtDistance_Customize.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtIndustrial_Zone
            // 
            this.laytxtIndustrial_Zone.Control = this.txtIndustrial_Zone;
            this.laytxtIndustrial_Zone.CustomizationFormText = "laytxtIndustrial_Zone";
            this.laytxtIndustrial_Zone.Location = new System.Drawing.Point(0, 96);
            this.laytxtIndustrial_Zone.Name = "laytxtIndustrial_Zone";
            this.laytxtIndustrial_Zone.Size = new System.Drawing.Size(701, 24);
            this.laytxtIndustrial_Zone.Text = "laytxtIndustrial_Zone";
            this.laytxtIndustrial_Zone.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboRegion_Id
            // 
            this.laycboRegion_Id.Control = this.cboRegion_Id;
            this.laycboRegion_Id.CustomizationFormText = "laycboRegion_Id";
            this.laycboRegion_Id.Location = new System.Drawing.Point(0, 120);
            this.laycboRegion_Id.Name = "laycboRegion_Id";
            this.laycboRegion_Id.Size = new System.Drawing.Size(701, 24);
            this.laycboRegion_Id.Text = "laycboRegion_Id";
            this.laycboRegion_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtStreet_Id
            // 
            this.laytxtStreet_Id.Control = this.txtStreet_Id;
            this.laytxtStreet_Id.CustomizationFormText = "laytxtStreet_Id";
            this.laytxtStreet_Id.Location = new System.Drawing.Point(0, 144);
            this.laytxtStreet_Id.Name = "laytxtStreet_Id";
            this.laytxtStreet_Id.Size = new System.Drawing.Size(701, 24);
            this.laytxtStreet_Id.Text = "laytxtStreet_Id";
            this.laytxtStreet_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtHamlet_Id
            // 
            this.laytxtHamlet_Id.Control = this.txtHamlet_Id;
            this.laytxtHamlet_Id.CustomizationFormText = "laytxtHamlet_Id";
            this.laytxtHamlet_Id.Location = new System.Drawing.Point(0, 168);
            this.laytxtHamlet_Id.Name = "laytxtHamlet_Id";
            this.laytxtHamlet_Id.Size = new System.Drawing.Size(701, 24);
            this.laytxtHamlet_Id.Text = "laytxtHamlet_Id";
            this.laytxtHamlet_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtCommune_Id
            // 
            this.laytxtCommune_Id.Control = this.txtCommune_Id;
            this.laytxtCommune_Id.CustomizationFormText = "laytxtCommune_Id";
            this.laytxtCommune_Id.Location = new System.Drawing.Point(0, 192);
            this.laytxtCommune_Id.Name = "laytxtCommune_Id";
            this.laytxtCommune_Id.Size = new System.Drawing.Size(701, 24);
            this.laytxtCommune_Id.Text = "laytxtCommune_Id";
            this.laytxtCommune_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboDistrict_Id
            // 
            this.laycboDistrict_Id.Control = this.cboDistrict_Id;
            this.laycboDistrict_Id.CustomizationFormText = "laycboDistrict_Id";
            this.laycboDistrict_Id.Location = new System.Drawing.Point(0, 216);
            this.laycboDistrict_Id.Name = "laycboDistrict_Id";
            this.laycboDistrict_Id.Size = new System.Drawing.Size(701, 24);
            this.laycboDistrict_Id.Text = "laycboDistrict_Id";
            this.laycboDistrict_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboProvince_ID
            // 
            this.laycboProvince_ID.Control = this.cboProvince_ID;
            this.laycboProvince_ID.CustomizationFormText = "laycboProvince_ID";
            this.laycboProvince_ID.Location = new System.Drawing.Point(0, 240);
            this.laycboProvince_ID.Name = "laycboProvince_ID";
            this.laycboProvince_ID.Size = new System.Drawing.Size(701, 24);
            this.laycboProvince_ID.Text = "laycboProvince_ID";
            this.laycboProvince_ID.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtAddress_Lot
            // 
            this.laytxtAddress_Lot.Control = this.txtAddress_Lot;
            this.laytxtAddress_Lot.CustomizationFormText = "laytxtAddress_Lot";
            this.laytxtAddress_Lot.Location = new System.Drawing.Point(0, 264);
            this.laytxtAddress_Lot.Name = "laytxtAddress_Lot";
            this.laytxtAddress_Lot.Size = new System.Drawing.Size(701, 24);
            this.laytxtAddress_Lot.Text = "laytxtAddress_Lot";
            this.laytxtAddress_Lot.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtAddress_No
            // 
            this.laytxtAddress_No.Control = this.txtAddress_No;
            this.laytxtAddress_No.CustomizationFormText = "laytxtAddress_No";
            this.laytxtAddress_No.Location = new System.Drawing.Point(0, 0);
            this.laytxtAddress_No.Name = "laytxtAddress_No";
            this.laytxtAddress_No.Size = new System.Drawing.Size(701, 24);
            this.laytxtAddress_No.Text = "laytxtAddress_No";
            this.laytxtAddress_No.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layGroupPaymentInfo
            // 
            this.layGroupPaymentInfo.CustomizationFormText = "layGroupPaymentInfo";
            this.layGroupPaymentInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laytxtRec_Pr_Detail_Id,
            this.laytxtTax_File_Number,
            this.laytxtchkIs_Contract,
            this.laytxtContact_Person,
            this.laytxtBank_Branch,
            this.laytxtBank_Name,
            this.laytxtBank_Account});
            this.layGroupPaymentInfo.Location = new System.Drawing.Point(0, 1037);
            this.layGroupPaymentInfo.Name = "layGroupPaymentInfo";
            this.layGroupPaymentInfo.Size = new System.Drawing.Size(725, 212);
            this.layGroupPaymentInfo.Text = "Thông tin thanh toán";
            // 
            // laytxtRec_Pr_Detail_Id
            // 
            this.laytxtRec_Pr_Detail_Id.Control = this.txtRec_Pr_Detail_Id;
            this.laytxtRec_Pr_Detail_Id.CustomizationFormText = "laytxtRec_Pr_Detail_Id";
            this.laytxtRec_Pr_Detail_Id.Location = new System.Drawing.Point(0, 24);
            this.laytxtRec_Pr_Detail_Id.Name = "laytxtRec_Pr_Detail_Id";
            this.laytxtRec_Pr_Detail_Id.Size = new System.Drawing.Size(701, 24);
            this.laytxtRec_Pr_Detail_Id.Text = "laytxtRec_Pr_Detail_Id";
            this.laytxtRec_Pr_Detail_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtTax_File_Number
            // 
            this.laytxtTax_File_Number.Control = this.txtTax_File_Number;
            this.laytxtTax_File_Number.CustomizationFormText = "laytxtTax_File_Number";
            this.laytxtTax_File_Number.Location = new System.Drawing.Point(0, 48);
            this.laytxtTax_File_Number.Name = "laytxtTax_File_Number";
            this.laytxtTax_File_Number.Size = new System.Drawing.Size(701, 24);
            this.laytxtTax_File_Number.Text = "laytxtTax_File_Number";
            this.laytxtTax_File_Number.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtchkIs_Contract
            // 
            this.laytxtchkIs_Contract.Control = this.txtchkIs_Contract;
            this.laytxtchkIs_Contract.CustomizationFormText = "laytxtchkIs_Contract";
            this.laytxtchkIs_Contract.Location = new System.Drawing.Point(0, 72);
            this.laytxtchkIs_Contract.Name = "laytxtchkIs_Contract";
            this.laytxtchkIs_Contract.Size = new System.Drawing.Size(701, 24);
            this.laytxtchkIs_Contract.Text = "laytxtchkIs_Contract";
            this.laytxtchkIs_Contract.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtContact_Person
            // 
            this.laytxtContact_Person.Control = this.txtContact_Person;
            this.laytxtContact_Person.CustomizationFormText = "laytxtContact_Person";
            this.laytxtContact_Person.Location = new System.Drawing.Point(0, 96);
            this.laytxtContact_Person.Name = "laytxtContact_Person";
            this.laytxtContact_Person.Size = new System.Drawing.Size(701, 24);
            this.laytxtContact_Person.Text = "laytxtContact_Person";
            this.laytxtContact_Person.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtBank_Branch
            // 
            this.laytxtBank_Branch.Control = this.txtBank_Branch;
            this.laytxtBank_Branch.CustomizationFormText = "laytxtBank_Branch";
            this.laytxtBank_Branch.Location = new System.Drawing.Point(0, 120);
            this.laytxtBank_Branch.Name = "laytxtBank_Branch";
            this.laytxtBank_Branch.Size = new System.Drawing.Size(701, 24);
            this.laytxtBank_Branch.Text = "laytxtBank_Branch";
            this.laytxtBank_Branch.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtBank_Name
            // 
            this.laytxtBank_Name.Control = this.txtBank_Name;
            this.laytxtBank_Name.CustomizationFormText = "laytxtBank_Name";
            this.laytxtBank_Name.Location = new System.Drawing.Point(0, 144);
            this.laytxtBank_Name.Name = "laytxtBank_Name";
            this.laytxtBank_Name.Size = new System.Drawing.Size(701, 24);
            this.laytxtBank_Name.Text = "laytxtBank_Name";
            this.laytxtBank_Name.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtBank_Account
            // 
            this.laytxtBank_Account.Control = this.txtBank_Account;
            this.laytxtBank_Account.CustomizationFormText = "laytxtBank_Account";
            this.laytxtBank_Account.Location = new System.Drawing.Point(0, 0);
            this.laytxtBank_Account.Name = "laytxtBank_Account";
            this.laytxtBank_Account.Size = new System.Drawing.Size(701, 24);
            this.laytxtBank_Account.Text = "laytxtBank_Account";
            this.laytxtBank_Account.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layGroupPr_detail
            // 
            this.layGroupPr_detail.CustomizationFormText = "layGroupPr_detail";
            this.layGroupPr_detail.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laytxtUnion_Card,
            this.laychkIs_Youth_Member,
            this.laycboPosition_ID,
            this.laycboPRIORITY_LEVEL_ID,
            this.laycboPr_Detail_Class_Id,
            this.laycboPurposeUse_ID,
            this.laycboGroup_Specialized_id,
            this.laytxtRef_Pr_Detail_Id,
            this.laycboPr_Detail_Class1_Id});
            this.layGroupPr_detail.Location = new System.Drawing.Point(0, 1249);
            this.layGroupPr_detail.Name = "layGroupPr_detail";
            this.layGroupPr_detail.Size = new System.Drawing.Size(725, 260);
            this.layGroupPr_detail.Text = "Thông tin đối tượng";
            // 
            // laytxtUnion_Card
            // 
            this.laytxtUnion_Card.Control = this.txtUnion_Card;
            this.laytxtUnion_Card.CustomizationFormText = "laytxtUnion_Card";
            this.laytxtUnion_Card.Location = new System.Drawing.Point(0, 24);
            this.laytxtUnion_Card.Name = "laytxtUnion_Card";
            this.laytxtUnion_Card.Size = new System.Drawing.Size(701, 24);
            this.laytxtUnion_Card.Text = "laytxtUnion_Card";
            this.laytxtUnion_Card.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laychkIs_Youth_Member
            // 
            this.laychkIs_Youth_Member.Control = this.chkIs_Youth_Member;
            this.laychkIs_Youth_Member.CustomizationFormText = "laychkIs_Youth_Member";
            this.laychkIs_Youth_Member.Location = new System.Drawing.Point(0, 48);
            this.laychkIs_Youth_Member.Name = "laychkIs_Youth_Member";
            this.laychkIs_Youth_Member.Size = new System.Drawing.Size(701, 24);
            this.laychkIs_Youth_Member.Text = "laychkIs_Youth_Member";
            this.laychkIs_Youth_Member.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboPosition_ID
            // 
            this.laycboPosition_ID.Control = this.cboPosition_ID;
            this.laycboPosition_ID.CustomizationFormText = "laycboPosition_ID";
            this.laycboPosition_ID.Location = new System.Drawing.Point(0, 72);
            this.laycboPosition_ID.Name = "laycboPosition_ID";
            this.laycboPosition_ID.Size = new System.Drawing.Size(701, 24);
            this.laycboPosition_ID.Text = "laycboPosition_ID";
            this.laycboPosition_ID.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboPRIORITY_LEVEL_ID
            // 
            this.laycboPRIORITY_LEVEL_ID.Control = this.cboPRIORITY_LEVEL_ID;
            this.laycboPRIORITY_LEVEL_ID.CustomizationFormText = "laycboPRIORITY_LEVEL_ID";
            this.laycboPRIORITY_LEVEL_ID.Location = new System.Drawing.Point(0, 96);
            this.laycboPRIORITY_LEVEL_ID.Name = "laycboPRIORITY_LEVEL_ID";
            this.laycboPRIORITY_LEVEL_ID.Size = new System.Drawing.Size(701, 24);
            this.laycboPRIORITY_LEVEL_ID.Text = "laycboPRIORITY_LEVEL_ID";
            this.laycboPRIORITY_LEVEL_ID.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboPr_Detail_Class_Id
            // 
            this.laycboPr_Detail_Class_Id.Control = this.cboPr_Detail_Class_Id;
            this.laycboPr_Detail_Class_Id.CustomizationFormText = "laycboPr_Detail_Class_Id";
            this.laycboPr_Detail_Class_Id.Location = new System.Drawing.Point(0, 120);
            this.laycboPr_Detail_Class_Id.Name = "laycboPr_Detail_Class_Id";
            this.laycboPr_Detail_Class_Id.Size = new System.Drawing.Size(701, 24);
            this.laycboPr_Detail_Class_Id.Text = "laycboPr_Detail_Class_Id";
            this.laycboPr_Detail_Class_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboPurposeUse_ID
            // 
            this.laycboPurposeUse_ID.Control = this.cboPurposeUse_ID;
            this.laycboPurposeUse_ID.CustomizationFormText = "laycboPurposeUse_ID";
            this.laycboPurposeUse_ID.Location = new System.Drawing.Point(0, 144);
            this.laycboPurposeUse_ID.Name = "laycboPurposeUse_ID";
            this.laycboPurposeUse_ID.Size = new System.Drawing.Size(701, 24);
            this.laycboPurposeUse_ID.Text = "laycboPurposeUse_ID";
            this.laycboPurposeUse_ID.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboGroup_Specialized_id
            // 
            this.laycboGroup_Specialized_id.Control = this.cboGroup_Specialized_id;
            this.laycboGroup_Specialized_id.CustomizationFormText = "laycboGroup_Specialized_id";
            this.laycboGroup_Specialized_id.Location = new System.Drawing.Point(0, 168);
            this.laycboGroup_Specialized_id.Name = "laycboGroup_Specialized_id";
            this.laycboGroup_Specialized_id.Size = new System.Drawing.Size(701, 24);
            this.laycboGroup_Specialized_id.Text = "laycboGroup_Specialized_id";
            this.laycboGroup_Specialized_id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtRef_Pr_Detail_Id
            // 
            this.laytxtRef_Pr_Detail_Id.Control = this.txtRef_Pr_Detail_Id;
            this.laytxtRef_Pr_Detail_Id.CustomizationFormText = "laytxtRef_Pr_Detail_Id";
            this.laytxtRef_Pr_Detail_Id.Location = new System.Drawing.Point(0, 192);
            this.laytxtRef_Pr_Detail_Id.Name = "laytxtRef_Pr_Detail_Id";
            this.laytxtRef_Pr_Detail_Id.Size = new System.Drawing.Size(701, 24);
            this.laytxtRef_Pr_Detail_Id.Text = "laytxtRef_Pr_Detail_Id";
            this.laytxtRef_Pr_Detail_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboPr_Detail_Class1_Id
            // 
            this.laycboPr_Detail_Class1_Id.Control = this.cboPr_Detail_Class1_Id;
            this.laycboPr_Detail_Class1_Id.CustomizationFormText = "laycboPr_Detail_Class1_Id";
            this.laycboPr_Detail_Class1_Id.Location = new System.Drawing.Point(0, 0);
            this.laycboPr_Detail_Class1_Id.Name = "laycboPr_Detail_Class1_Id";
            this.laycboPr_Detail_Class1_Id.Size = new System.Drawing.Size(701, 24);
            this.laycboPr_Detail_Class1_Id.Text = "laycboPr_Detail_Class1_Id";
            this.laycboPr_Detail_Class1_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtCOMMENTS
            // 
            this.laytxtCOMMENTS.Control = this.txtCOMMENTS;
            this.laytxtCOMMENTS.CustomizationFormText = "laytxtCOMMENTS";
            this.laytxtCOMMENTS.Location = new System.Drawing.Point(0, 1543);
            this.laytxtCOMMENTS.Name = "laytxtCOMMENTS";
            this.laytxtCOMMENTS.Size = new System.Drawing.Size(725, 24);
            this.laytxtCOMMENTS.Text = "laytxtCOMMENTS";
            this.laytxtCOMMENTS.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtList_Item
            // 
            this.laytxtList_Item.Control = this.txtList_Item;
            this.laytxtList_Item.CustomizationFormText = "laytxtList_Item";
            this.laytxtList_Item.Location = new System.Drawing.Point(0, 1567);
            this.laytxtList_Item.Name = "laytxtList_Item";
            this.laytxtList_Item.Size = new System.Drawing.Size(725, 24);
            this.laytxtList_Item.Text = "laytxtList_Item";
            this.laytxtList_Item.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laybtnList_Item
            // 
            this.laybtnList_Item.Control = this.btnList_Item;
            this.laybtnList_Item.CustomizationFormText = "laybtnList_Item";
            this.laybtnList_Item.Location = new System.Drawing.Point(0, 1509);
            this.laybtnList_Item.Name = "laybtnList_Item";
            this.laybtnList_Item.Size = new System.Drawing.Size(725, 34);
            this.laybtnList_Item.Text = "laybtnList_Item";
            this.laybtnList_Item.TextSize = new System.Drawing.Size(0, 0);
            this.laybtnList_Item.TextToControlDistance = 0;
            this.laybtnList_Item.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "layGroupOther";
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laytxtStreet_Name,
            this.laychkIs_None_Vat,
            this.laytxtEmail_CC,
            this.laytxtContractNo,
            this.laycboPrice_Level_Id,
            this.laycmdViewTran,
            this.laycboPr_Account_Id,
            this.laytxtCreate_Date,
            this.laycboIndustry_Id,
            this.laycboPr_Account_Id1});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 1591);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(725, 302);
            this.layoutControlGroup6.Text = "Nhóm ẩn";
            // 
            // laytxtStreet_Name
            // 
            this.laytxtStreet_Name.Control = this.txtStreet_Name;
            this.laytxtStreet_Name.CustomizationFormText = "laytxtStreet_Name";
            this.laytxtStreet_Name.Location = new System.Drawing.Point(0, 0);
            this.laytxtStreet_Name.Name = "laytxtStreet_Name";
            this.laytxtStreet_Name.Size = new System.Drawing.Size(701, 24);
            this.laytxtStreet_Name.Text = "laytxtStreet_Name";
            this.laytxtStreet_Name.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laychkIs_None_Vat
            // 
            this.laychkIs_None_Vat.Control = this.chkIs_None_Vat;
            this.laychkIs_None_Vat.CustomizationFormText = "laychkIs_None_Vat";
            this.laychkIs_None_Vat.Location = new System.Drawing.Point(0, 24);
            this.laychkIs_None_Vat.Name = "laychkIs_None_Vat";
            this.laychkIs_None_Vat.Size = new System.Drawing.Size(701, 24);
            this.laychkIs_None_Vat.Text = "laychkIs_None_Vat";
            this.laychkIs_None_Vat.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtEmail_CC
            // 
            this.laytxtEmail_CC.Control = this.txtEmail_CC;
            this.laytxtEmail_CC.CustomizationFormText = "laytxtEmail_CC";
            this.laytxtEmail_CC.Location = new System.Drawing.Point(0, 48);
            this.laytxtEmail_CC.Name = "laytxtEmail_CC";
            this.laytxtEmail_CC.Size = new System.Drawing.Size(701, 24);
            this.laytxtEmail_CC.Text = "laytxtEmail_CC";
            this.laytxtEmail_CC.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtContractNo
            // 
            this.laytxtContractNo.Control = this.txtContractNo;
            this.laytxtContractNo.CustomizationFormText = "laytxtContractNo";
            this.laytxtContractNo.Location = new System.Drawing.Point(0, 72);
            this.laytxtContractNo.Name = "laytxtContractNo";
            this.laytxtContractNo.Size = new System.Drawing.Size(701, 24);
            this.laytxtContractNo.Text = "laytxtContractNo";
            this.laytxtContractNo.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboPrice_Level_Id
            // 
            this.laycboPrice_Level_Id.Control = this.cboPrice_Level_Id;
            this.laycboPrice_Level_Id.CustomizationFormText = "laycboPrice_Level_Id";
            this.laycboPrice_Level_Id.Location = new System.Drawing.Point(0, 96);
            this.laycboPrice_Level_Id.Name = "laycboPrice_Level_Id";
            this.laycboPrice_Level_Id.Size = new System.Drawing.Size(701, 24);
            this.laycboPrice_Level_Id.Text = "laycboPrice_Level_Id";
            this.laycboPrice_Level_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycmdViewTran
            // 
            this.laycmdViewTran.Control = this.cmdViewTran;
            this.laycmdViewTran.CustomizationFormText = "laycmdViewTran";
            this.laycmdViewTran.Location = new System.Drawing.Point(0, 120);
            this.laycmdViewTran.Name = "laycmdViewTran";
            this.laycmdViewTran.Size = new System.Drawing.Size(701, 42);
            this.laycmdViewTran.Text = "laycmdViewTran";
            this.laycmdViewTran.TextSize = new System.Drawing.Size(0, 0);
            this.laycmdViewTran.TextToControlDistance = 0;
            this.laycmdViewTran.TextVisible = false;
            // 
            // laycboPr_Account_Id
            // 
            this.laycboPr_Account_Id.Control = this.cboPr_Account_Id;
            this.laycboPr_Account_Id.CustomizationFormText = "laycboPr_Account_Id";
            this.laycboPr_Account_Id.Location = new System.Drawing.Point(0, 162);
            this.laycboPr_Account_Id.Name = "laycboPr_Account_Id";
            this.laycboPr_Account_Id.Size = new System.Drawing.Size(701, 24);
            this.laycboPr_Account_Id.Text = "laycboPr_Account_Id";
            this.laycboPr_Account_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laytxtCreate_Date
            // 
            this.laytxtCreate_Date.Control = this.txtCreate_Date;
            this.laytxtCreate_Date.CustomizationFormText = "laytxtCreate_Date";
            this.laytxtCreate_Date.Location = new System.Drawing.Point(0, 210);
            this.laytxtCreate_Date.Name = "laytxtCreate_Date";
            this.laytxtCreate_Date.Size = new System.Drawing.Size(701, 24);
            this.laytxtCreate_Date.Text = "laytxtCreate_Date";
            this.laytxtCreate_Date.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboIndustry_Id
            // 
            this.laycboIndustry_Id.Control = this.cboIndustry_Id;
            this.laycboIndustry_Id.CustomizationFormText = "laycboIndustry_Id";
            this.laycboIndustry_Id.Location = new System.Drawing.Point(0, 234);
            this.laycboIndustry_Id.Name = "laycboIndustry_Id";
            this.laycboIndustry_Id.Size = new System.Drawing.Size(701, 24);
            this.laycboIndustry_Id.Text = "laycboIndustry_Id";
            this.laycboIndustry_Id.TextSize = new System.Drawing.Size(146, 13);
            // 
            // laycboPr_Account_Id1
            // 
            this.laycboPr_Account_Id1.Control = this.cboPr_Account_Id1;
            this.laycboPr_Account_Id1.CustomizationFormText = "laycboPr_Account_Id1";
            this.laycboPr_Account_Id1.Location = new System.Drawing.Point(0, 186);
            this.laycboPr_Account_Id1.Name = "laycboPr_Account_Id1";
            this.laycboPr_Account_Id1.Size = new System.Drawing.Size(701, 24);
            this.laycboPr_Account_Id1.Text = "laycboPr_Account_Id1";
            this.laycboPr_Account_Id1.TextSize = new System.Drawing.Size(146, 13);
            // 
            // FrmDm_Pr_Detail_EditDetailGAS_Layout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 497);
            this.Name = "FrmDm_Pr_Detail_EditDetailGAS_Layout";
            this.Text = "FrmDm_Pr_Detail_EditDetailGAS_Layout";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDm_Pr_Detail_EditDetailGAS_Layout_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).EndInit();
            this.layoutControl_Detail.ResumeLayout(false);
            this.txtPr_Detail_Name.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup_Info)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtDateFirstSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtDate_DOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtEmailTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtEmployee_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCycleUse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPosition_Id_Empolyee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtMobile_Phone_Employee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtOrganization_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Detail_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPhone_Mobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Detail_Name_Trans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Detail_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycmdPr_Detail_PhoneList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCH_Pr_Detail_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPr_Detail_Type_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtOrganization_Phone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtComments2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtOrganization_Email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPosition_Id_Empolyee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtDate_Modify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtEmployee_Name_Tdv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtMobile_Phone_Tdv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCoordinateY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCoordinateX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtDistance_Customize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtIndustrial_Zone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboRegion_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtStreet_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtHamlet_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCommune_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboDistrict_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboProvince_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtAddress_Lot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtAddress_No)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupPaymentInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtRec_Pr_Detail_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtTax_File_Number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtchkIs_Contract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtContact_Person)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtBank_Branch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtBank_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtBank_Account)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupPr_detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtUnion_Card)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkIs_Youth_Member)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPosition_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPRIORITY_LEVEL_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPr_Detail_Class_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPurposeUse_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboGroup_Specialized_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtRef_Pr_Detail_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPr_Detail_Class1_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCOMMENTS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtList_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnList_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtStreet_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkIs_None_Vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtEmail_CC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtContractNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPrice_Level_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycmdViewTran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPr_Account_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtCreate_Date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboIndustry_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycboPr_Account_Id1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
