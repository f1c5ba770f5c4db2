using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.TP.Vehicle;

namespace GARRERIA.ShareUI.TP.Vehicle
{
	/// <summary>
	/// One record of Dm_Vehicle_Extra, with the columns FrmDm_Vehicle_Extra_List shows, bound to the data object's
	/// table. VEHICLE_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Vehicle_Extra_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtVehicleId;
		private GARRERIATextCom txtNationalProduct;
		private GARRERIATextCom txtTypePackage;
		private GARRERIATextCom txtNoMachine;
		private GARRERIANumericCom txtDateProduct;
		private GARRERIATextCom txtNoFrame;
		private GARRERIATextCom txtCapacityOfMachine;
		private GARRERIANumericCom txtNoCylinder;
		private GARRERIANumericCom txtRXl;
		private GARRERIANumericCom txtDirectionPston;
		private GARRERIATextCom txtDistanceAxis;
		private GARRERIANumericCom txtInfrontofWheels;
		private GARRERIANumericCom txtBehindWheels;
		private GARRERIATextCom txtInfrontofSize;
		private GARRERIATextCom txtBehindSize;
		private GARRERIANumericCom txtInfrontofDistance;
		private GARRERIANumericCom txtBehindDistance;
		private GARRERIATextCom txtTheFirstPerson;
		private GARRERIATextCom txtUsesId;
		private GARRERIADateCom txtDateCreate;
		private GARRERIANumericCom txtNonItem;
		private GARRERIANumericCom txtTonnage;
		private GARRERIADateCom txtDateRegistry;
		private GARRERIANumericCom txtConsumption;
		private GARRERIADateCom txtDateModified;
		private GARRERIATextCom txtNoRegistry;
		private GARRERIANumericCom txtAddTonnage;
		private GARRERIATextCom txtVehicleTypeId;

		public FrmDm_Vehicle_Extra_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Vehicle_Extra_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: this(ftsmain, frm, isnew, SaveandClose, id, condition, null)
		{
		}

		/// <summary>
		/// vehicleId is the vehicle a new record belongs to.
		/// </summary>
		public FrmDm_Vehicle_Extra_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, object vehicleId)
			: base(ftsmain, SaveandClose, condition)
		{
			this.FlagNew = isnew;
			this.FrmParent = frm;
			this.IdValue = id;

			InitializeComponent();
			LoadLayout();
			BinControls();
			SetControls();
			if (FlagNew)
			{
				NewRecord();
				if (vehicleId != null)
				{
					CurrentRow["VEHICLE_ID"] = vehicleId;
				}
			}
			else
			{
				DataObject.LoadDataByID(IdValue);
			}
		}

		/// <summary>
		/// The vehicle whose extra data the form shows, as the vehicle form sets it before opening.
		/// </summary>
		public string VehicleId
		{
			get { return Convert.ToString(IdValue); }
			set { IdValue = value; }
		}

		public override void BinControls()
		{
			this.txtVehicleId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".VEHICLE_ID");
			this.txtNationalProduct.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NATIONAL_PRODUCT");
			this.txtTypePackage.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TYPE_PACKAGE");
			this.txtNoMachine.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NO_MACHINE");
			this.txtDateProduct.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DATE_PRODUCT");
			this.txtNoFrame.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NO_FRAME");
			this.txtCapacityOfMachine.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".CAPACITY_OF_MACHINE");
			this.txtNoCylinder.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NO_CYLINDER");
			this.txtRXl.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".R_XL");
			this.txtDirectionPston.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DIRECTION_PSTON");
			this.txtDistanceAxis.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DISTANCE_AXIS");
			this.txtInfrontofWheels.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".INFRONTOF_WHEELS");
			this.txtBehindWheels.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".BEHIND_WHEELS");
			this.txtInfrontofSize.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".INFRONTOF_SIZE");
			this.txtBehindSize.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".BEHIND_SIZE");
			this.txtInfrontofDistance.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".INFRONTOF_DISTANCE");
			this.txtBehindDistance.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".BEHIND_DISTANCE");
			this.txtTheFirstPerson.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".THE_FIRST_PERSON");
			this.txtUsesId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USES_ID");
			this.txtDateCreate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DATE_CREATE");
			this.txtNonItem.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NON_ITEM");
			this.txtTonnage.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TONNAGE");
			this.txtDateRegistry.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DATE_REGISTRY");
			this.txtConsumption.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".CONSUMPTION");
			this.txtDateModified.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DATE_MODIFIED");
			this.txtNoRegistry.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NO_REGISTRY");
			this.txtAddTonnage.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ADD_TONNAGE");
			this.txtVehicleTypeId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".VEHICLE_TYPE_ID");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Vehicle_Extra(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtVehicleId.SetCase(true);
			this.txtVehicleId.SetTextLength(DataObject.GetFieldInfo("VEHICLE_ID"));
			this.txtNationalProduct.SetTextLength(DataObject.GetFieldInfo("NATIONAL_PRODUCT"));
			this.txtTypePackage.SetTextLength(DataObject.GetFieldInfo("TYPE_PACKAGE"));
			this.txtNoMachine.SetTextLength(DataObject.GetFieldInfo("NO_MACHINE"));
			this.txtNoFrame.SetTextLength(DataObject.GetFieldInfo("NO_FRAME"));
			this.txtCapacityOfMachine.SetTextLength(DataObject.GetFieldInfo("CAPACITY_OF_MACHINE"));
			this.txtDistanceAxis.SetTextLength(DataObject.GetFieldInfo("DISTANCE_AXIS"));
			this.txtInfrontofSize.SetTextLength(DataObject.GetFieldInfo("INFRONTOF_SIZE"));
			this.txtBehindSize.SetTextLength(DataObject.GetFieldInfo("BEHIND_SIZE"));
			this.txtTheFirstPerson.SetTextLength(DataObject.GetFieldInfo("THE_FIRST_PERSON"));
			this.txtUsesId.SetTextLength(DataObject.GetFieldInfo("USES_ID"));
			this.txtNoRegistry.SetTextLength(DataObject.GetFieldInfo("NO_REGISTRY"));
			this.txtVehicleTypeId.SetTextLength(DataObject.GetFieldInfo("VEHICLE_TYPE_ID"));
			base.FocusControl = this.txtVehicleId;
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			if (FlagNew)
			{
				this.toolbar.SaveCloseVisible = BarItemVisibility.Always;
			}
			else
			{
				this.toolbar.SaveNewVisible = BarItemVisibility.Never;
			}
		}

		public override void UpdateInfo()
		{
			base.UpdateInfo();
			this.txtVehicleId.Enabled = FlagNew;
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.txtVehicleId = new GARRERIATextCom();
			this.txtNationalProduct = new GARRERIATextCom();
			this.txtTypePackage = new GARRERIATextCom();
			this.txtNoMachine = new GARRERIATextCom();
			this.txtDateProduct = new GARRERIANumericCom();
			this.txtNoFrame = new GARRERIATextCom();
			this.txtCapacityOfMachine = new GARRERIATextCom();
			this.txtNoCylinder = new GARRERIANumericCom();
			this.txtRXl = new GARRERIANumericCom();
			this.txtDirectionPston = new GARRERIANumericCom();
			this.txtDistanceAxis = new GARRERIATextCom();
			this.txtInfrontofWheels = new GARRERIANumericCom();
			this.txtBehindWheels = new GARRERIANumericCom();
			this.txtInfrontofSize = new GARRERIATextCom();
			this.txtBehindSize = new GARRERIATextCom();
			this.txtInfrontofDistance = new GARRERIANumericCom();
			this.txtBehindDistance = new GARRERIANumericCom();
			this.txtTheFirstPerson = new GARRERIATextCom();
			this.txtUsesId = new GARRERIATextCom();
			this.txtDateCreate = new GARRERIADateCom();
			this.txtNonItem = new GARRERIANumericCom();
			this.txtTonnage = new GARRERIANumericCom();
			this.txtDateRegistry = new GARRERIADateCom();
			this.txtConsumption = new GARRERIANumericCom();
			this.txtDateModified = new GARRERIADateCom();
			this.txtNoRegistry = new GARRERIATextCom();
			this.txtAddTonnage = new GARRERIANumericCom();
			this.txtVehicleTypeId = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtVehicleId);
			this.palMain.Controls.Add(this.txtNationalProduct);
			this.palMain.Controls.Add(this.txtTypePackage);
			this.palMain.Controls.Add(this.txtNoMachine);
			this.palMain.Controls.Add(this.txtDateProduct);
			this.palMain.Controls.Add(this.txtNoFrame);
			this.palMain.Controls.Add(this.txtCapacityOfMachine);
			this.palMain.Controls.Add(this.txtNoCylinder);
			this.palMain.Controls.Add(this.txtRXl);
			this.palMain.Controls.Add(this.txtDirectionPston);
			this.palMain.Controls.Add(this.txtDistanceAxis);
			this.palMain.Controls.Add(this.txtInfrontofWheels);
			this.palMain.Controls.Add(this.txtBehindWheels);
			this.palMain.Controls.Add(this.txtInfrontofSize);
			this.palMain.Controls.Add(this.txtBehindSize);
			this.palMain.Controls.Add(this.txtInfrontofDistance);
			this.palMain.Controls.Add(this.txtBehindDistance);
			this.palMain.Controls.Add(this.txtTheFirstPerson);
			this.palMain.Controls.Add(this.txtUsesId);
			this.palMain.Controls.Add(this.txtDateCreate);
			this.palMain.Controls.Add(this.txtNonItem);
			this.palMain.Controls.Add(this.txtTonnage);
			this.palMain.Controls.Add(this.txtDateRegistry);
			this.palMain.Controls.Add(this.txtConsumption);
			this.palMain.Controls.Add(this.txtDateModified);
			this.palMain.Controls.Add(this.txtNoRegistry);
			this.palMain.Controls.Add(this.txtAddTonnage);
			this.palMain.Controls.Add(this.txtVehicleTypeId);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 740);
			// 
			// txtVehicleId
			// 
			this.txtVehicleId.BackColor = Color.Transparent;
			this.txtVehicleId.LabelText = "VEHICLE_ID";
			this.txtVehicleId.Location = new Point(6, 6);
			this.txtVehicleId.Name = "txtVehicleId";
			this.txtVehicleId.Size = new Size(360, 20);
			this.txtVehicleId.TabIndex = 0;
			// 
			// txtNationalProduct
			// 
			this.txtNationalProduct.BackColor = Color.Transparent;
			this.txtNationalProduct.LabelText = "NATIONAL_PRODUCT";
			this.txtNationalProduct.Location = new Point(6, 32);
			this.txtNationalProduct.Name = "txtNationalProduct";
			this.txtNationalProduct.Size = new Size(360, 20);
			this.txtNationalProduct.TabIndex = 1;
			// 
			// txtTypePackage
			// 
			this.txtTypePackage.BackColor = Color.Transparent;
			this.txtTypePackage.LabelText = "TYPE_PACKAGE";
			this.txtTypePackage.Location = new Point(6, 58);
			this.txtTypePackage.Name = "txtTypePackage";
			this.txtTypePackage.Size = new Size(360, 20);
			this.txtTypePackage.TabIndex = 2;
			// 
			// txtNoMachine
			// 
			this.txtNoMachine.BackColor = Color.Transparent;
			this.txtNoMachine.LabelText = "NO_MACHINE";
			this.txtNoMachine.Location = new Point(6, 84);
			this.txtNoMachine.Name = "txtNoMachine";
			this.txtNoMachine.Size = new Size(360, 20);
			this.txtNoMachine.TabIndex = 3;
			// 
			// txtDateProduct
			// 
			this.txtDateProduct.BackColor = Color.Transparent;
			this.txtDateProduct.LabelText = "DATE_PRODUCT";
			this.txtDateProduct.Location = new Point(6, 110);
			this.txtDateProduct.Name = "txtDateProduct";
			this.txtDateProduct.Size = new Size(360, 20);
			this.txtDateProduct.TabIndex = 4;
			// 
			// txtNoFrame
			// 
			this.txtNoFrame.BackColor = Color.Transparent;
			this.txtNoFrame.LabelText = "NO_FRAME";
			this.txtNoFrame.Location = new Point(6, 136);
			this.txtNoFrame.Name = "txtNoFrame";
			this.txtNoFrame.Size = new Size(360, 20);
			this.txtNoFrame.TabIndex = 5;
			// 
			// txtCapacityOfMachine
			// 
			this.txtCapacityOfMachine.BackColor = Color.Transparent;
			this.txtCapacityOfMachine.LabelText = "CAPACITY_OF_MACHINE";
			this.txtCapacityOfMachine.Location = new Point(6, 162);
			this.txtCapacityOfMachine.Name = "txtCapacityOfMachine";
			this.txtCapacityOfMachine.Size = new Size(360, 20);
			this.txtCapacityOfMachine.TabIndex = 6;
			// 
			// txtNoCylinder
			// 
			this.txtNoCylinder.BackColor = Color.Transparent;
			this.txtNoCylinder.LabelText = "NO_CYLINDER";
			this.txtNoCylinder.Location = new Point(6, 188);
			this.txtNoCylinder.Name = "txtNoCylinder";
			this.txtNoCylinder.Size = new Size(360, 20);
			this.txtNoCylinder.TabIndex = 7;
			// 
			// txtRXl
			// 
			this.txtRXl.BackColor = Color.Transparent;
			this.txtRXl.LabelText = "R_XL";
			this.txtRXl.Location = new Point(6, 214);
			this.txtRXl.Name = "txtRXl";
			this.txtRXl.Size = new Size(360, 20);
			this.txtRXl.TabIndex = 8;
			// 
			// txtDirectionPston
			// 
			this.txtDirectionPston.BackColor = Color.Transparent;
			this.txtDirectionPston.LabelText = "DIRECTION_PSTON";
			this.txtDirectionPston.Location = new Point(6, 240);
			this.txtDirectionPston.Name = "txtDirectionPston";
			this.txtDirectionPston.Size = new Size(360, 20);
			this.txtDirectionPston.TabIndex = 9;
			// 
			// txtDistanceAxis
			// 
			this.txtDistanceAxis.BackColor = Color.Transparent;
			this.txtDistanceAxis.LabelText = "DISTANCE_AXIS";
			this.txtDistanceAxis.Location = new Point(6, 266);
			this.txtDistanceAxis.Name = "txtDistanceAxis";
			this.txtDistanceAxis.Size = new Size(360, 20);
			this.txtDistanceAxis.TabIndex = 10;
			// 
			// txtInfrontofWheels
			// 
			this.txtInfrontofWheels.BackColor = Color.Transparent;
			this.txtInfrontofWheels.LabelText = "INFRONTOF_WHEELS";
			this.txtInfrontofWheels.Location = new Point(6, 292);
			this.txtInfrontofWheels.Name = "txtInfrontofWheels";
			this.txtInfrontofWheels.Size = new Size(360, 20);
			this.txtInfrontofWheels.TabIndex = 11;
			// 
			// txtBehindWheels
			// 
			this.txtBehindWheels.BackColor = Color.Transparent;
			this.txtBehindWheels.LabelText = "BEHIND_WHEELS";
			this.txtBehindWheels.Location = new Point(6, 318);
			this.txtBehindWheels.Name = "txtBehindWheels";
			this.txtBehindWheels.Size = new Size(360, 20);
			this.txtBehindWheels.TabIndex = 12;
			// 
			// txtInfrontofSize
			// 
			this.txtInfrontofSize.BackColor = Color.Transparent;
			this.txtInfrontofSize.LabelText = "INFRONTOF_SIZE";
			this.txtInfrontofSize.Location = new Point(6, 344);
			this.txtInfrontofSize.Name = "txtInfrontofSize";
			this.txtInfrontofSize.Size = new Size(360, 20);
			this.txtInfrontofSize.TabIndex = 13;
			// 
			// txtBehindSize
			// 
			this.txtBehindSize.BackColor = Color.Transparent;
			this.txtBehindSize.LabelText = "BEHIND_SIZE";
			this.txtBehindSize.Location = new Point(6, 370);
			this.txtBehindSize.Name = "txtBehindSize";
			this.txtBehindSize.Size = new Size(360, 20);
			this.txtBehindSize.TabIndex = 14;
			// 
			// txtInfrontofDistance
			// 
			this.txtInfrontofDistance.BackColor = Color.Transparent;
			this.txtInfrontofDistance.LabelText = "INFRONTOF_DISTANCE";
			this.txtInfrontofDistance.Location = new Point(6, 396);
			this.txtInfrontofDistance.Name = "txtInfrontofDistance";
			this.txtInfrontofDistance.Size = new Size(360, 20);
			this.txtInfrontofDistance.TabIndex = 15;
			// 
			// txtBehindDistance
			// 
			this.txtBehindDistance.BackColor = Color.Transparent;
			this.txtBehindDistance.LabelText = "BEHIND_DISTANCE";
			this.txtBehindDistance.Location = new Point(6, 422);
			this.txtBehindDistance.Name = "txtBehindDistance";
			this.txtBehindDistance.Size = new Size(360, 20);
			this.txtBehindDistance.TabIndex = 16;
			// 
			// txtTheFirstPerson
			// 
			this.txtTheFirstPerson.BackColor = Color.Transparent;
			this.txtTheFirstPerson.LabelText = "THE_FIRST_PERSON";
			this.txtTheFirstPerson.Location = new Point(6, 448);
			this.txtTheFirstPerson.Name = "txtTheFirstPerson";
			this.txtTheFirstPerson.Size = new Size(360, 20);
			this.txtTheFirstPerson.TabIndex = 17;
			// 
			// txtUsesId
			// 
			this.txtUsesId.BackColor = Color.Transparent;
			this.txtUsesId.LabelText = "USES_ID";
			this.txtUsesId.Location = new Point(6, 474);
			this.txtUsesId.Name = "txtUsesId";
			this.txtUsesId.Size = new Size(360, 20);
			this.txtUsesId.TabIndex = 18;
			// 
			// txtDateCreate
			// 
			this.txtDateCreate.BackColor = Color.Transparent;
			this.txtDateCreate.LabelText = "DATE_CREATE";
			this.txtDateCreate.Location = new Point(6, 500);
			this.txtDateCreate.Name = "txtDateCreate";
			this.txtDateCreate.Size = new Size(360, 20);
			this.txtDateCreate.TabIndex = 19;
			// 
			// txtNonItem
			// 
			this.txtNonItem.BackColor = Color.Transparent;
			this.txtNonItem.LabelText = "NON_ITEM";
			this.txtNonItem.Location = new Point(6, 526);
			this.txtNonItem.Name = "txtNonItem";
			this.txtNonItem.Size = new Size(360, 20);
			this.txtNonItem.TabIndex = 20;
			// 
			// txtTonnage
			// 
			this.txtTonnage.BackColor = Color.Transparent;
			this.txtTonnage.LabelText = "TONNAGE";
			this.txtTonnage.Location = new Point(6, 552);
			this.txtTonnage.Name = "txtTonnage";
			this.txtTonnage.Size = new Size(360, 20);
			this.txtTonnage.TabIndex = 21;
			// 
			// txtDateRegistry
			// 
			this.txtDateRegistry.BackColor = Color.Transparent;
			this.txtDateRegistry.LabelText = "DATE_REGISTRY";
			this.txtDateRegistry.Location = new Point(6, 578);
			this.txtDateRegistry.Name = "txtDateRegistry";
			this.txtDateRegistry.Size = new Size(360, 20);
			this.txtDateRegistry.TabIndex = 22;
			// 
			// txtConsumption
			// 
			this.txtConsumption.BackColor = Color.Transparent;
			this.txtConsumption.LabelText = "CONSUMPTION";
			this.txtConsumption.Location = new Point(6, 604);
			this.txtConsumption.Name = "txtConsumption";
			this.txtConsumption.Size = new Size(360, 20);
			this.txtConsumption.TabIndex = 23;
			// 
			// txtDateModified
			// 
			this.txtDateModified.BackColor = Color.Transparent;
			this.txtDateModified.LabelText = "DATE_MODIFIED";
			this.txtDateModified.Location = new Point(6, 630);
			this.txtDateModified.Name = "txtDateModified";
			this.txtDateModified.Size = new Size(360, 20);
			this.txtDateModified.TabIndex = 24;
			// 
			// txtNoRegistry
			// 
			this.txtNoRegistry.BackColor = Color.Transparent;
			this.txtNoRegistry.LabelText = "NO_REGISTRY";
			this.txtNoRegistry.Location = new Point(6, 656);
			this.txtNoRegistry.Name = "txtNoRegistry";
			this.txtNoRegistry.Size = new Size(360, 20);
			this.txtNoRegistry.TabIndex = 25;
			// 
			// txtAddTonnage
			// 
			this.txtAddTonnage.BackColor = Color.Transparent;
			this.txtAddTonnage.LabelText = "ADD_TONNAGE";
			this.txtAddTonnage.Location = new Point(6, 682);
			this.txtAddTonnage.Name = "txtAddTonnage";
			this.txtAddTonnage.Size = new Size(360, 20);
			this.txtAddTonnage.TabIndex = 26;
			// 
			// txtVehicleTypeId
			// 
			this.txtVehicleTypeId.BackColor = Color.Transparent;
			this.txtVehicleTypeId.LabelText = "VEHICLE_TYPE_ID";
			this.txtVehicleTypeId.Location = new Point(6, 708);
			this.txtVehicleTypeId.Name = "txtVehicleTypeId";
			this.txtVehicleTypeId.Size = new Size(360, 20);
			this.txtVehicleTypeId.TabIndex = 27;
			// 
			// FrmDm_Vehicle_Extra_EditDetail
			// 
			this.ClientSize = new Size(374, 770);
			this.Name = "FrmDm_Vehicle_Extra_EditDetail";
			this.Text = "FrmDm_Vehicle_Extra_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
