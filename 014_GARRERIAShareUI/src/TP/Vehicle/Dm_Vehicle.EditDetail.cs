/*
 * Edits a single vehicle record. The constructor records whether the record is new and which id to
 * load, then lays out the form, binds each editor to a column of DataObject's table, and fills the
 * drop-down lists. Only after that does it either start a blank record or load the row by id. When
 * an existing record is shown, the vehicle id is locked, and after saving the row's VEHICLE_ID is
 * copied to NewVehicleId. A secondary extra-info dialog is built once in SetControls and opened
 * from the edit button.
 */
#region Using

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;

using GARRERIA.ReportBase;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.Common;

using DevExpress.XtraBars;

#endregion
namespace GARRERIA.ShareUI.TP.Vehicle 
{
    public partial class FrmDm_Vehicle_EditDetail :FrmDataEditDetail
    {
    
        #region Contrucstor
       
        public FrmDm_Vehicle_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are set before InitializeComponent and the setup calls,
        /// because SetControls and UpdateInfo read them.
        /// </summary>
        public FrmDm_Vehicle_EditDetail(GARRERIAMain ftsmain,FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain,SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            // BinControls dereferences DataObject.DataSet, so DataObject must already exist here;
            // this constructor does not call LoadData itself.
            BinControls();
            SetControls();
			this.toolbar.SaveNewVisible = BarItemVisibility.Always;
            // The record is started or loaded only after binding, so the bound editors show the
            // new or loaded row.
            if(FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        #endregion

        #region Override Method


        public override void NewRecord()
        {
            base.NewRecord();           
        }

        /// <summary>
        /// Sets up a flow layout over panelmain with 25 top and 3 bottom margin, a 20 near margin,
        /// 15 gaps both ways, far alignment and automatic layout.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout flow = new FlowLayout();
            flow.ContainerControl = panelmain;
            flow.TopMargin = 25;
            flow.BottomMargin = 3;
            flow.HorzNearMargin = 20;
            flow.VGap = 15;
            flow.HGap = 15;
            flow.AutoLayout = true;
            flow.Alignment = FlowAlignment.Far;
        }

        public override void LoadData()
        {
            // DataObject supplies DataSet and TableName to every binding and lookup in this form.
            DataObject = new GARRERIA.ShareBusiness.TP.Vehicle.Dm_Vehicle(GARRERIAMain);          
            
        }

        public override void BinControls()
        {
            // Each binding ties an editor's EditValue to the column named after the dot in the
            // DataObject.TableName table. Renaming a column means changing its string here.
            txtVehicle_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VEHICLE_ID");
            txtVehicle_Type_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VEHICLE_TYPE_ID");
            txtVehicle_Team_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VEHICLE_TEAM_ID");       
            txtEngine_Type.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ENGINE_TYPE");            
            cboVehicle_Quality_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VEHICLE_QUALITY_ID");            
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
            chkIs_Hire_Outside.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_HIRE_OUTSIDE");
            txtVolume_Total.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VOLUME_TOTAL");
            txtVolume_Compartment_1.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VOLUME_COMPARTMENT_1");
            txtVolume_Compartment_2.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VOLUME_COMPARTMENT_2");
            txtVolume_Compartment_3.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VOLUME_COMPARTMENT_3");
            txtVolume_Compartment_4.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VOLUME_COMPARTMENT_4");
            txtVolume_Compartment_5.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VOLUME_COMPARTMENT_5");
            txtVolume_Compartment_6.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VOLUME_COMPARTMENT_6");
            txtVolume_Compartment_7.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VOLUME_COMPARTMENT_7");
            txtVolume_Compartment_8.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VOLUME_COMPARTMENT_8");
            txtVehicle_Load_Ratio.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VEHICLE_LOAD_RATIO");
            cboVehicle_Type_Of_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VEHICLE_TYPE_OF_ID");
            // Only the id part of the name/id control is bound to PR_DETAIL_ID; the name part is
            // filled in by the control.
            txtID_Pr_Detail_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_ID");
        }

        public override void SetControls()
        {
            // An existing record passes IdValue to the extra-info form. Otherwise the id box's
            // current value is used, which is read before NewRecord runs in the constructor.
            if (IdValue!=null)            
            {
                vehicle_extra = new FrmDm_Vehicle_Extra_EditDetail(GARRERIAMain, null, false, true, IdValue, this.Condition, IdValue);
            }
            else
            {
                vehicle_extra = new FrmDm_Vehicle_Extra_EditDetail(GARRERIAMain, null, false, true,txtVehicle_Id.Textbox.EditValue, this.Condition, txtVehicle_Id.Textbox.EditValue);
            }

            txtVehicle_Id.SetCase(true);            
            // Limits the id box to the field length DataObject reports for VEHICLE_ID.
            txtVehicle_Id.SetTextLength(DataObject.GetFieldInfo("VEHICLE_ID"));
            // Each list control is filled from the named table, with the first column as value and
            // the second as display text; NameOnly shows just the name.
            txtVehicle_Team_Id.Set(GARRERIAMain, "DM_ORGANIZATION", DataObject.DataSet, "ORGANIZATION_ID", "ORGANIZATION_NAME", ComboComType.NameOnly, true);
            
            txtEngine_Type.Set(GARRERIA.ShareBusiness.TP.Vehicle.Engine_Type.GetEngine_TypeList(GARRERIAMain));

            txtVehicle_Type_Id.Set(GARRERIAMain, "DM_VEHICLE_TYPE", DataObject.DataSet, "VEHICLE_TYPE_ID", "VEHICLE_TYPE_NAME", ComboComType.NameOnly, true);
            cboVehicle_Quality_Id.Set(GARRERIAMain, "DM_VEHICLE_QUALITY", DataObject.DataSet, "VEHICLE_QUALITY_ID", "VEHICLE_QUALITY_NAME", ComboComType.NameOnly, true);
            cboVehicle_Type_Of_Id.Set(GARRERIAMain, "DM_VEHICLE_TYPE_OF", DataObject.DataSet, "VEHICLE_TYPE_OF_ID", "VEHICLE_TYPE_OF_NAME", ComboComType.NameOnly, true);
            // The lookup control searches DM_PR_DETAIL using the comma-separated id and name
            // columns with an empty condition.
            txtID_Pr_Detail_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", string.Empty, true);


        }
        /// <summary>
        /// Resolves which edit form type opens for a given dictionary table, delegating to the
        /// shared type map.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);            
        }

        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The vehicle id can be typed only while creating. For a loaded record the box is
            // disabled, and the management-object control refreshes its display without reloading.
            if (!FlagNew)
            {
                txtVehicle_Id.Enabled = false;                
                txtID_Pr_Detail_Id.UpdateInfoNoLoad();
            }
            else
            {
                txtVehicle_Id.Enabled = true;                
            }            
        }

		/// <summary>
		/// Holds the VEHICLE_ID of the last saved row so the caller can read it after the form
		/// closes; it stays empty if no valid row exists.
		/// </summary>
		public string NewVehicleId = string.Empty;

        public override void UpdateRecord()
        {
            base.UpdateRecord();
            // The id is read from row 0 only after the base save, so it reflects what was stored.
            if (DataObject.IsValidRow(0))
            {
                NewVehicleId = DataObject.GetValue("VEHICLE_ID").ToString();
            }
        }

        

        #endregion

        #region Private Method For Control


        #endregion

        #region Events

        /// <summary>
        /// Runs the lookup on the name/id control. If the value changed, EndCurrentEdit pushes
        /// pending edits into the current row so the DataSet holds the chosen id.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }

            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }        
        }


        /// <summary>
        /// Same flow as Control_Lookup, but when focus leaves the control it resolves a typed code
        /// through ProcessMa instead of opening a lookup.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }

            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Created once in SetControls and reused each time the button opens it.
        /// </summary>
        FrmDm_Vehicle_Extra_EditDetail vehicle_extra;

        private void btnEditInfoVehicle_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens only when row 0 is valid. VehicleId is refreshed from the id
                // box first, so a newly typed id reaches the dialog even though the form was built
                // earlier.
                if (DataObject.IsValidRow(0))
                {
                    vehicle_extra.VehicleId = txtVehicle_Id.Textbox.EditValue.ToString();                    
                    vehicle_extra.ShowDialog();

                }
                
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
