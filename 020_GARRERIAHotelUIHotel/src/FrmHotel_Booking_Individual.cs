/*
 * Runs the data-entry form for one individual hotel booking. The form owns an
 * Ht_Booking_Individual_Manager whose DataSet holds the booking row (ht_Folio), the guest table
 * (dm_Guest), a DM_GUEST_TMP copy shown in the grid, and lookup tables such as DM_PR_DETAIL and
 * DM_VAT_TAX. Each full constructor runs the same chain before any record is loaded: LoadData,
 * bindings, grid, control lists and layout, because every later step reads the manager that
 * LoadData creates. Price-related edits write into row 0 of ht_Folio, ask the manager to recompute
 * through ColumnValueChanged or its GetHT methods, and end with UpdateBottom to refresh the
 * read-only totals. UpdateInfo reads STATUS, ARRIVE_DATE, HOURLY and PR_KEY_BOOKING_DETAIL of that
 * row, together with the data mode, to decide which toolbar and status buttons show or work.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Security;
using GARRERIA.Base.Dar.Object;

using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Hotel;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
	/// <summary>
	/// Edit form for a single booking (folio) row plus its guest details and companion guests,
	/// built on FrmBase2 so that record navigation, modes and the toolbar come from the base class.
	/// </summary>
	public class FrmHotel_Booking_Individual: FrmBase2
	{
		#region properties
		
		/// <summary>
		/// Typed alias of the base ObjectManager, set in LoadData. Nearly every handler reads or
		/// writes row 0 of its ht_Folio table, so it must exist before any binding, grid or handler
		/// runs.
		/// </summary>
		private Ht_Booking_Individual_Manager ht_booking_individual_manager;
        /// <summary>
        /// Context the form was opened from. The constructors use it to choose which toolbar
        /// buttons show, and LoadFormFind uses it to choose which folio listing is built.
        /// </summary>
        private HotelEnum.BookingIndividualUseIn mUseIn;

		#endregion

		#region Controls

		/// <summary>
		/// Container for designer components; Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIAButton cmdOpenGuest;
		private GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_detail_ID;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtcboGender;
		private GARRERIA.Base.Controls.GARRERIATextCom txtIdentity_No;
		private GARRERIA.Base.Controls.GARRERIATextCom txtVisa_No;
		private GARRERIA.Base.Controls.GARRERIADateCom txtVisa_Expire_Date;
		private GARRERIA.Base.Controls.GARRERIADateCom txtVisa_Date;
		private GARRERIA.Base.Controls.GARRERIADateCom txtIdentityDate;
		private GARRERIA.Base.Controls.GARRERIADateCom txtGuest_DOB;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtcboReligion;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtcboNationality;
		private GARRERIA.Base.Controls.GARRERIATextCom txtFirst_Name;
		private GARRERIA.Base.Controls.GARRERIATextCom txtLast_Name;
		private GARRERIA.Base.Controls.GARRERIATextCom txtGuest_Address;
		private GARRERIA.Base.Controls.GARRERIATextCom txtGuest_Phone;
		private GARRERIA.Base.Controls.GARRERIATextCom txtGuest_Fax;
		private GARRERIA.Base.Controls.GARRERIATextCom txtGuest_Email;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtcboCountryID;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtBooking_Type;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtPax;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtcboRoom_Class_ID;
		private GARRERIA.Base.Controls.GARRERIATextCom txtTranNo;
		private GARRERIA.Base.Controls.GARRERIADateCom txtTranDate;
		private GARRERIA.Base.Controls.GARRERIADateCom txtRelease_Date;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtSeason_ID;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtRelease_Day;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtMarket_ID;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtRate_Type_ID;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtService_Rate;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtDiscount_Type;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtDiscount;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtCommision_Type;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtCommision;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtCurrency_ID;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtExchange_Rate;
		/// <summary>
		/// This and the next seven read-only boxes are filled only by UpdateBottom, from column
		/// sums of ht_Folio and from the deposit total of the folio.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtAmount;
		private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtServiceAmount;
		private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtDiscountAmount;
		private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtTaxAmount;
		private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtTotalAmount;
		private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtDepositAmount;
		private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtBalanceAmount;
		private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtCommissionAmount;
		private GARRERIA.Base.Controls.GARRERIAButton cmdRemove;
		private GARRERIA.Base.Controls.GARRERIAButton cmdEditRow;
		private GARRERIA.Base.Controls.GARRERIAButton cmdAddRow;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtcboIdentityType;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtcboGuestTitle;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtUnitPrice;
		private GARRERIA.Base.Controls.GARRERIADateCom txtArrive_Date;
		private GARRERIA.Base.Controls.GARRERIADateCom txtDepart_Date;
		private GARRERIA.Base.Controls.GARRERIAVatCom txtVat_Tax_Id;
		private GARRERIA.Base.Controls.GARRERIATextCom txtRoomID;
		private GARRERIA.Base.Controls.GARRERIAButton cmdSelectRoom;
		private GARRERIA.Base.Controls.GARRERIAShadowPanel groupPr_Info;
		private GARRERIA.Base.Controls.GARRERIAShadowPanel groupBookingInfo;
		private GARRERIA.Base.Controls.GARRERIAShadowPanel groupPriceInfo;
		private GARRERIA.Base.Controls.GARRERIAShadowPanel groupAmount;
		private GARRERIA.Base.Controls.GARRERIAShadowPanel groupAmount1;
		private GARRERIA.Base.Controls.GARRERIATextCom txtComments;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkHourly;
		/// <summary>
		/// btnUn_No_Show, btnCancel, btnUn_Cancel and btnNo_Show sit at the same point in
		/// groupBottom. UpdateInfo leaves at most one of them visible, so they read as a single
		/// status button that changes with STATUS.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIAButton btnUn_No_Show;
		private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
		private GARRERIA.Base.Controls.GARRERIAButton btnUn_Cancel;
		private GARRERIA.Base.Controls.GARRERIAButton btnNo_Show;
		/// <summary>
		/// Bound to the raw STATUS string of the folio. UpdateInfo hides it for hourly, checked-in
		/// and checked-out folios.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIALabel lblStatus;
		/// <summary>
		/// Shares its position with btnDetach_Group. UpdateInfo shows at most one of the two,
		/// depending on whether PR_KEY_BOOKING_DETAIL is Guid.Empty.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIAButton btnAttach_Group;
		/// <summary>
		/// Bound to ARRIVE_HOUR and ARRIVE_MINUTE. UpdateInfo enables it only for a checked-in
		/// folio whose arrival time still equals its move time.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIAHourMinuteCom hmcArrive;
		private GARRERIA.Base.Controls.GARRERIAButton btnDetach_Group;
		/// <summary>
		/// Shown by LoadLayout only when the transaction is not Call_And_Guest and the USE_HT_RATE
		/// system variable is false.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIAButton btnSplit_Price;

		#endregion
		
		#region Contructors

        /// <summary>
        /// Builds only the designer controls. It runs none of the loading chain that the other
        /// constructors use.
        /// </summary>
        public FrmHotel_Booking_Individual() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Opens the form for a transaction type. The order of the calls matters: LoadData creates
        /// the manager, and each step after it reads that manager or its DataSet. The record shown
        /// at start is then chosen from system variables.
        /// </summary>
        public FrmHotel_Booking_Individual(GARRERIAMain ftsmain, string tranid, HotelEnum.BookingIndividualUseIn usein)
            : base(ftsmain, true)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
			// init properties
			//
			ShowContextMenu = false;
			
			// TranId is passed to the manager in LoadData. It also selects the config and
			// calculation forms and the Split Price rule in LoadLayout.
			TranId = tranid;
            // Appends the transaction id to the form name, so forms opened for different
            // transaction types get different names.
            this.Name = this.Name + "_" + tranid;
            mUseIn = usein;

			// Must come first: BindHeaderControls, BindGrid and SetControls all dereference
			// ht_booking_individual_manager.
			LoadData();

            BindHeaderControls();
			BindGrid();
			LoadContextMenu();

			ConfigGrid();
			LoadLayout();
			SetControls();
			LayoutItems();
			
			FocusControl = txtPr_detail_ID;

            // NEW_RECORD_ON_LOAD wins over LAST_RECORD_ON_LOAD. When neither is set, UpdateInfo
            // alone sets up the button state for whatever the manager currently holds. Both
            // variables go through Convert.ToBoolean.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD")))
			{
				NewRecord();
			}
			else
			{
                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD")))
				{
					NextRecord();
				}
				else
				{
					UpdateInfo();
				}
			}
            // The Deposit button is shown in every context and Copy is hidden in every context.
            // The later BookingGroup block hides Copy again.
            toolbar.DepositVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            // Check-in appears for the folio listing, new reservation and group contexts. For the
            // BookingIndividual context its visibility is whatever the base class left.
            if (mUseIn == HotelEnum.BookingIndividualUseIn.FromFolioListing || mUseIn == HotelEnum.BookingIndividualUseIn.FromNewReservation || mUseIn == HotelEnum.BookingIndividualUseIn.BookingGroup)
            {
                toolbar.CheckInVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }

            // When opened from a group booking, the form can only work on the record it was given:
            // New, Open and Copy are hidden.
            if (mUseIn == HotelEnum.BookingIndividualUseIn.BookingGroup)
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.OpenVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }

		}

        /// <summary>
        /// Opens one existing folio by primary key. It runs the same chain as the first constructor
        /// but skips the NEW_RECORD_ON_LOAD and LAST_RECORD_ON_LOAD choice and loads pr_key
        /// directly.
        /// </summary>
        public FrmHotel_Booking_Individual(GARRERIAMain ftsmain, string tran_id, object pr_key, HotelEnum.BookingIndividualUseIn usein)
            : base(ftsmain, true)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
			// init properties
			//
			ShowContextMenu = false;
			
			TranId = tran_id;
            this.Name = this.Name + "_" + tran_id;
            mUseIn = usein;

			LoadData();

            BindHeaderControls();
			BindGrid();
			LoadContextMenu();

			ConfigGrid();
			LoadLayout();
			SetControls();
	
			// Runs after SetControls has filled the combo lists and before LayoutItems.
			ObjectManager.LoadRecordWithPrkey(pr_key);

			LayoutItems();
			
			FocusControl = txtPr_detail_ID;

            toolbar.DepositVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            if (mUseIn == HotelEnum.BookingIndividualUseIn.FromFolioListing || mUseIn == HotelEnum.BookingIndividualUseIn.FromNewReservation || mUseIn == HotelEnum.BookingIndividualUseIn.BookingGroup)
            {
                toolbar.CheckInVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }

            if (mUseIn == HotelEnum.BookingIndividualUseIn.BookingGroup)
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.OpenVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }

		}

        /// <summary>
        /// Opens a new reservation for a given room, for example when a room is picked from a room
        /// chart. TranId is fixed to Reserve_Room and the context to FromNewReservation, so
        /// check-in is shown.
        /// </summary>
        public FrmHotel_Booking_Individual(GARRERIAMain ftsmain, string roomclassid, string roomid)
            : base(ftsmain, true)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
			// init properties
			//
			ShowContextMenu = false;
			
			TranId = HotelEnum.BookingIndividualType.Reserve_Room.ToString();
            this.Name = this.Name + "_" + HotelEnum.BookingIndividualType.Reserve_Room.ToString();
            mUseIn = HotelEnum.BookingIndividualUseIn.FromNewReservation;

			LoadData();

            BindHeaderControls();
			BindGrid();
			LoadContextMenu();

			ConfigGrid();
			LoadLayout();
			SetControls();
			LayoutItems();
			
			FocusControl = txtPr_detail_ID;
	
			// NewRecord creates row 0, which the next two lines write into. It has already fetched
			// a rate for the default room class, so the rate is fetched again once the class is
			// set.
			NewRecord();
			ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["ROOM_CLASS_ID"] = roomclassid;
			ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["ROOM_ID"] = roomid;
			// Recomputes the rate for the room class just written. Without this call, the row
			// would keep the rate that NewRecord fetched for the default class.
			ht_booking_individual_manager.GetHTRate();
            toolbar.DepositVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            if (mUseIn == HotelEnum.BookingIndividualUseIn.FromFolioListing || mUseIn == HotelEnum.BookingIndividualUseIn.FromNewReservation || mUseIn == HotelEnum.BookingIndividualUseIn.BookingGroup)
            {
                toolbar.CheckInVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }

            if (mUseIn == HotelEnum.BookingIndividualUseIn.BookingGroup)
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.OpenVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
		}
        

		#endregion 
		
		#region Load Data 
		
		/// <summary>
		/// Creates the manager for this transaction type. The base ObjectManager and the typed
		/// alias refer to the same object, so base navigation and this form's handlers see the same
		/// DataSet.
		/// </summary>
		public override void LoadData() 
		{
			ObjectManager = new Ht_Booking_Individual_Manager(this.GARRERIAMain, this.TranId);
			ht_booking_individual_manager = (Ht_Booking_Individual_Manager) this.ObjectManager;
		}
		
		/// <summary>
		/// Binds each editor's EditValue to a "table.column" path in the manager's DataSet.
		/// Booking, price and status fields bind to ht_Folio; name, contact, identity and visa
		/// fields bind to dm_Guest. Values typed into a control reach the current row of that table
		/// only when the binding pushes them, which is why handlers call EndScreenEdit or EndEdit
		/// before recomputing.
		/// </summary>
		public override void BindHeaderControls() 
		{
			#region Booking Info
			
			txtTranNo.Textbox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".TRAN_NO");
			
			txtTranDate.DateTime.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".TRAN_DATE");
			
			txtBooking_Type.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".BOOKING_TYPE");
			
			txtArrive_Date.DateTime.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".ARRIVE_DATE");

			txtDepart_Date.DateTime.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".DEPART_DATE");
			
			txtRelease_Date.DateTime.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".RELEASE_DATE");
			
			txtRelease_Day.NumericTextBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".RELEASE_DAYS");

			txtPax.NumericTextBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".PAX");
			
			txtMarket_ID.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".MARKET_ID");
			
			txtSeason_ID.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".SEASON_ID");
			
			txtRate_Type_ID.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".RATE_TYPE_ID");

			txtDiscount_Type.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".DISCOUNT_TYPE");
			
			txtDiscount.NumericTextBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".DISCOUNT_RATE");
			
			txtCommision.NumericTextBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".COMMISSION_RATE");
			
			txtCommision_Type.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".COMMISSION_TYPE");
			
			txtVat_Tax_Id.txtID.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".VAT_TAX_ID");
			
			txtService_Rate.NumericTextBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".SERVICE_RATE");
			
			txtcboRoom_Class_ID.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".ROOM_CLASS_ID");
			
			txtRoomID.Textbox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".ROOM_ID");

			txtUnitPrice.NumericTextBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".UNIT_PRICE_ORIG");
			
			#endregion
			
			#region Group and Guest info
			
			// The customer ID belongs to the folio row, while the guest fields below belong to
			// dm_Guest. CustomerChanged copies customer contact data across into those guest
			// controls.
			txtPr_detail_ID.txtID.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.ht_Folio.TableName + ".PR_DETAIL_ID");
			
			txtFirst_Name.Textbox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet,ht_booking_individual_manager.dm_Guest.TableName + ".GUEST_FIRST_NAME");
			
			txtLast_Name.Textbox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".GUEST_LAST_NAME");
			
			txtcboGuestTitle.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".GUEST_TITLE");
			
			txtGuest_Address.Textbox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".GUEST_ADDRESS");
			
			txtcboCountryID.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".COUNTRY_ID");
			
			txtcboNationality.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".NATIONALITY_ID");
			
			txtcboReligion.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".RELIGION_ID");
			
			txtGuest_Email.Textbox.DataBindings.Add("EditValue", ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".EMAIL");
			
			txtGuest_Fax.Textbox.DataBindings.Add("EditValue", ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".FAX");
			
			txtGuest_Phone.Textbox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".PHONE");
			
			txtcboGender.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".GENDER");
			
			txtGuest_DOB.DateTime.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".DOB");
			
			txtcboIdentityType.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".IDENTITY_TYPE");
			
			txtIdentity_No.Textbox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".IDENTITY_NO");
			
			txtIdentityDate.DateTime.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".IDENTITY_DATE");
			
			txtVisa_No.Textbox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".VISA_NO");
			
			txtVisa_Date.DateTime.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".VISA_DATE");
			
			txtVisa_Expire_Date.DateTime.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.dm_Guest.TableName + ".VISA_EXPIRE_DATE");
			
			#endregion

			txtCurrency_ID.ComboBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".CURRENCY_ID");

			txtExchange_Rate.NumericTextBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".EXCHANGE_RATE");
			
			txtComments.Textbox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".COMMENTS");

			chkHourly.CheckBox.DataBindings.Add("EditValue",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".HOURLY");

			// Binds Text rather than EditValue, so the label shows the stored STATUS string as is.
			lblStatus.DataBindings.Add("Text",ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".STATUS");

			// Hour and minute bind to separate columns. UpdateInfo compares each one with
			// MOVE_HOUR and MOVE_MINUTE.
			hmcArrive.Hour.DataBindings.Add("EditValue", ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".ARRIVE_HOUR");

			hmcArrive.Minute.DataBindings.Add("EditValue", ht_booking_individual_manager.DataSet, ht_booking_individual_manager.ht_Folio.TableName + ".ARRIVE_MINUTE");

			// This Leave handler is attached here rather than in InitializeComponent. It fills the
			// guest fields from an existing guest with the same identity number.
			txtIdentity_No.Textbox.Leave += new EventHandler(this.Textbox_Leave);
        }

		#endregion

		#region Event
		
		/// <summary>
		/// When the identity number field loses focus in NEW or EDIT mode, looks up a stored guest
		/// by that number. If one is found, its details are copied into the bound guest controls,
		/// overwriting what was typed.
		/// </summary>
		private void Textbox_Leave(object sender, System.EventArgs e) 
		{
			try
			{
                // In READ mode nothing is looked up, so merely tabbing through a loaded record
                // never changes it.
                if (Mode == DataMode.NEW || Mode == DataMode.EDIT)
                {
                    if (txtIdentity_No.Textbox.EditValue != null)
                    {
                        // Only a null EditValue skips the lookup. An empty string is still passed
                        // to GetGuestByIdentityNo.
                        DataRow dr = Dm_Guest.GetGuestByIdentityNo(GARRERIAMain, txtIdentity_No.Textbox.EditValue);

                        // When no guest matches, every field keeps its current value.
                        if (dr != null)
                        {
                            txtFirst_Name.Textbox.EditValue = dr["GUEST_FIRST_NAME"];
                            txtLast_Name.Textbox.EditValue = dr["GUEST_LAST_NAME"];
                            txtcboGuestTitle.ComboBox.EditValue = dr["GUEST_TITLE"];
                            txtGuest_Address.Textbox.EditValue = dr["GUEST_ADDRESS"];
                            txtcboCountryID.ComboBox.EditValue = dr["COUNTRY_ID"];
                            txtcboNationality.ComboBox.EditValue = dr["NATIONALITY_ID"];
                            txtcboReligion.ComboBox.EditValue = dr["RELIGION_ID"];
                            txtGuest_Email.Textbox.EditValue = dr["EMAIL"];
                            txtGuest_Phone.Textbox.EditValue = dr["PHONE"];
                            txtcboGender.ComboBox.EditValue = dr["GENDER"];
                            txtGuest_DOB.DateTime.EditValue = dr["DOB"];
                            txtcboIdentityType.ComboBox.EditValue = dr["IDENTITY_TYPE"];
                            txtIdentityDate.DateTime.EditValue = dr["IDENTITY_DATE"];
                            txtVisa_No.Textbox.EditValue = dr["VISA_NO"];
                            txtVisa_Date.DateTime.EditValue = dr["VISA_DATE"];
                            txtVisa_Expire_Date.DateTime.EditValue = dr["VISA_EXPIRE_DATE"];
                        }
                    }
                }
			}
			catch(Exception ex) 
			{
				// Like every handler in this form, failures go to the shared ExceptionManager
				// instead of escaping the event.
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		
		}

		#endregion

		/// <summary>
		/// Arranges the controls of four panels with flow layouts that all use 4-pixel margins and
		/// gaps. Only the header grows to fit its content. Price info and the second amount panel
		/// align to the far side, the others to the near side. Tab order is set afterwards.
		/// </summary>
		public override void LayoutItems() 
		{
			FlowLayout fl0 = new FlowLayout();
			fl0.TopMargin = 4;
			fl0.BottomMargin = 4;
			fl0.VGap = 4;
			fl0.HGap = 4;
			fl0.HorzFarMargin = 4;
			fl0.HorzNearMargin = 4;
			fl0.Alignment = FlowAlignment.Near;
			fl0.ContainerControl = this.groupHeader;
			fl0.AutoHeight = true;
			fl0.AutoLayout = true;
             
			FlowLayout fl1 = new FlowLayout();
			fl1.TopMargin = 4;
			fl1.BottomMargin = 4;
			fl1.VGap = 4;
			fl1.HGap = 4;
			fl1.HorzNearMargin = 4;
			fl1.HorzFarMargin = 4;
			fl1.Alignment = FlowAlignment.Far;
			fl1.ContainerControl = this.groupPriceInfo;
			fl1.AutoHeight = false;
			fl1.AutoLayout = true;

			FlowLayout fl2 = new FlowLayout();
			fl2.TopMargin = 4;
			fl2.BottomMargin = 4;
			fl2.VGap = 4;
			fl2.HGap = 4;
			fl2.HorzNearMargin = 4;
			fl2.HorzFarMargin = 4;
			fl2.Alignment = FlowAlignment.Near;
			fl2.ContainerControl = this.groupAmount;
			fl2.AutoHeight = false;
			fl2.AutoLayout = true;

			FlowLayout fl3 = new FlowLayout();
			fl3.TopMargin = 4;
			fl3.BottomMargin = 4;
			fl3.VGap = 4;
			fl3.HGap = 4;
			fl3.HorzNearMargin = 4;
			fl3.HorzFarMargin = 4;
			fl3.Alignment = FlowAlignment.Far;
			fl3.ContainerControl = this.groupAmount1;
			fl3.AutoHeight = false;
			fl3.AutoLayout = true;
			
			//Set tab index
			SetTabIndex(this);
		}
		
		public override void BindGrid() 
		{
			// The grid shows DM_GUEST_TMP, while the column definitions come from dm_Guest field
			// info. The two tables must therefore share column names.
			this.Grid.CreateGrid(ht_booking_individual_manager.DataSet, ht_booking_individual_manager.DataSet.Tables["DM_GUEST_TMP"], "DM_GUEST_TMP");
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("GUEST_ID"), true);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("GUEST_FIRST_NAME"), false);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("GUEST_LAST_NAME"), false);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("GUEST_TITLE"), false);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("GUEST_CLASS_ID"), false);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("GUEST_ADDRESS"), false);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("COUNTRY_ID"), false);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("NATIONALITY_ID"), false);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("RELIGION_ID"), false);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("EMAIL"), false);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("PHONE"), false);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("FAX"), false);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("GENDER"), false);
			this.Grid.SetDateColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("DOB"));
            // Identity type is a combo column fed by the same list as txtcboIdentityType, so the
            // grid and the header show the same choices.
            this.Grid.SetComboMultiColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("IDENTITY_TYPE"), HotelEnum.Identity_TypeToBind.GetIdentityTypeList(this.GARRERIAMain));
			this.Grid.SetDateColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("IDENTITY_DATE"));
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("IDENTITY_NO"), false);
			this.Grid.SetTextColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("VISA_NO"), false);
			this.Grid.SetDateColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("VISA_DATE"));
			this.Grid.SetDateColumn(ht_booking_individual_manager.dm_Guest.GetFieldInfo("VISA_EXPIRE_DATE"));

			// Binds the data only after every column is defined, so the grid picks up the column
			// setup.
			this.Grid.BindData();
		}
		
		/// <summary>
		/// Adds double-click editing of the focused guest. Edit_Guest checks cmdEditRow.Enabled
		/// itself, so a double-click in READ mode does nothing.
		/// </summary>
		protected override void ConfigGridOther() 
		{
			this.Grid.ViewGrid.DoubleClick += new EventHandler(ViewGrid_DoubleClick);
		}

		#region Event
		
		/// <summary>
		/// Same path as the Edit button, without the Name switch.
		/// </summary>
		private void ViewGrid_DoubleClick(object sender, EventArgs e) 
		{
			try
			{
				this.Edit_Guest();
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		#endregion

		#region SetControls 
		
		/// <summary>
		/// Fills the lookup combos. Those given a table name get the manager's DataSet along with
		/// it. The DM_PR_DETAIL and DM_VAT_TAX names passed here are the tables that
		/// CustomerChanged and the VAT handlers later search with Rows.Find in that same DataSet.
		/// </summary>
		public override void SetControls() 
		{
			#region Booking info
			txtCurrency_ID.Set(this.GARRERIAMain,"DM_CURRENCY",ht_booking_individual_manager.DataSet,"CURRENCY_ID","CURRENCY_NAME",ComboComType.NameOnly, true);

			txtMarket_ID.Set(this.GARRERIAMain, "DM_MARKET", ht_booking_individual_manager.DataSet, "MARKET_ID", "MARKET_NAME", ComboComType.NameOnly, true);

			txtSeason_ID.Set(this.GARRERIAMain, "DM_SEASON", ht_booking_individual_manager.DataSet, "SEASON_ID", "SEASON_NAME",ComboComType.NameOnly, true);

			txtRate_Type_ID.Set(this.GARRERIAMain, "DM_RATE_TYPE", ht_booking_individual_manager.DataSet, "RATE_TYPE_ID", "RATE_TYPE_NAME", ComboComType.NameOnly, true);

			txtcboRoom_Class_ID.Set(this.GARRERIAMain, "DM_ROOM_CLASS", ht_booking_individual_manager.DataSet, "ROOM_CLASS_ID", "ROOM_CLASS_NAME", ComboComType.NameOnly, true);
			            
			// Discount, commission, booking type, title, gender and identity type take fixed lists
			// from HotelEnum helpers rather than dictionary tables.
			txtDiscount_Type.Set(HotelEnum.DiscountTypeToBind.GetDiscountTypeList(this.GARRERIAMain));
			
			txtCommision_Type.Set(HotelEnum.CommissionTypeToBind.GetCommissionTypeList(GARRERIAMain));

			txtPr_detail_ID.Set(GARRERIAMain, ht_booking_individual_manager.DataSet, "DM_PR_DETAIL", ListType.GRID, false);
			
			txtBooking_Type.Set(HotelEnum.Ht_Booking_TypeToBind.GetBookingTypeList(GARRERIAMain));

			txtcboGuestTitle.Set(HotelEnum.NameTitleToBind.GetNameTitleList(this.GARRERIAMain));
			
			txtcboGender.Set(HotelEnum.GenderToBind.GetGenderList(GARRERIAMain));
			
			txtcboCountryID.Set(GARRERIAMain, "DM_COUNTRY", ht_booking_individual_manager.DataSet, "COUNTRY_ID", "COUNTRY_NAME", ComboComType.NameOnly, true);
			
			txtcboNationality.Set(GARRERIAMain, "DM_NATIONALITY", ht_booking_individual_manager.DataSet, "NATIONALITY_ID", "NATIONALITY_NAME", ComboComType.NameOnly, true);
			
			txtcboReligion.Set(GARRERIAMain, "DM_RELIGION", ht_booking_individual_manager.DataSet, "RELIGION_ID", "RELIGION_NAME", ComboComType.NameOnly, true);
			
			txtcboIdentityType.Set(HotelEnum.Identity_TypeToBind.GetIdentityTypeList(GARRERIAMain));
			
			txtVat_Tax_Id.Set(GARRERIAMain, ht_booking_individual_manager.DataSet, "DM_VAT_TAX",true);

			// Rate fields always show 2 decimals. Prices and amounts instead get their decimals
			// from SetDecimals, according to the currency.
			txtDiscount.SetDecimalPlace(2);

			txtCommision.SetDecimalPlace(2);

			txtService_Rate.SetDecimalPlace(2);
			#endregion
		}
		
		#endregion

		/// <summary>
		/// Maps a dictionary table name to its list form type, using the shared GetTypeDic helper.
		/// </summary>
		public override Type GetFrmDicList(string tablename) 
		{
			return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		/// <summary>
		/// Maps a dictionary table name to its detail edit form type, using the same helper.
		/// </summary>
		public override Type GetFrmDicEditDetail(string tablename) 
		{
			return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}


		#region ShowConfigForm

		/// <summary>
		/// Opens the transaction configuration list for this TranId as a modal dialog.
		/// </summary>
		protected override void ShowConfigForm() 
		{
			FrmSys_Tran_Config_EditList frmSys_Tran_Config_EditList = new FrmSys_Tran_Config_EditList(GARRERIAMain, this.TranId, true);
			frmSys_Tran_Config_EditList.ShowDialog();
		}

		#endregion

		#region ShowCalculationForm

		/// <summary>
		/// Opens the calculation settings for this TranId as a modal dialog.
		/// </summary>
		protected override void ShowCalculationForm() 
		{
			FrmSys_Tran_Calculation_EditList frmSys_Tran_Calculation_EditList = new FrmSys_Tran_Calculation_EditList(GARRERIAMain, this.TranId, true);
			frmSys_Tran_Calculation_EditList.ShowDialog();
		}

		#endregion
		/// <summary>
		/// Refreshes the screen after a record or mode change. The base refresh runs first, then
		/// decimals, then the customer name control. Then the row-0 values decide check-in,
		/// deposit, the status and group buttons and the arrival-time editor, and the data mode
		/// decides which of those buttons are enabled.
		/// </summary>
		public  override void UpdateInfo()
        {
            base.UpdateInfo();
            SetDecimals();
            txtPr_detail_ID.UpdateInfo();
            // The status logic runs only when row 0 exists. Otherwise the status and group buttons
            // are hidden, and the check-in and deposit flags are left as they were.
            if (ht_booking_individual_manager.ht_Folio.IsValidRow(0))
            {
                // Check-in can only be enabled for a BOOKING folio. Any other status turns it off.
                if (ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"].ToString() != HotelEnum.FolioStatus.BOOKING.ToString())
                {
                    if (toolbar.CheckInEnable == true)
                    {
                        toolbar.CheckInEnable = false;
                    }
                }
                else
                {
                    // Requires ARRIVE_DATE to be a DateTime equal to DateTime.Today, which is
                    // midnight. For example, a booking for tomorrow, or a stored date with a time
                    // part, leaves check-in disabled.
                    if ((DateTime)ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"] == System.DateTime.Today)
                    {
                        // A booking must also be saved (mode is not NEW) and have a non-blank
                        // ROOM_ID before check-in is enabled.
                        if (Mode != DataMode.NEW && ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["ROOM_ID"].ToString().Trim() != string.Empty)
                        {
                            toolbar.CheckInEnable = true;
                        }
                        else
                        {
                            toolbar.CheckInEnable = false;
                        }
                    }
                    else
                    {
                        toolbar.CheckInEnable = false;
                    }
                }

                // Deposit stays usable only for BOOKING and CHECKIN folios. This method never sets
                // DepositEnable to true.
                if (ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"].ToString() != HotelEnum.FolioStatus.BOOKING.ToString())
                {
                    if (ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"].ToString() != HotelEnum.FolioStatus.CHECKIN.ToString())
                    {
                        if (toolbar.DepositEnable == true)
                        {
                            toolbar.DepositEnable = false;
                        }
                    }
                }


                // For a record that is not new, HOURLY, STATUS, ARRIVE_DATE and
                // PR_KEY_BOOKING_DETAIL choose which single status button and which group button
                // to show.
                if (Mode != DataMode.NEW)
                {
                    // HOURLY is unboxed as Int16, so the column must hold a short. Hourly,
                    // checked-in and checked-out folios get no status label and no cancel or
                    // no-show actions.
                    if ((Int16)ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["HOURLY"] == 1 || ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"].ToString() == HotelEnum.FolioStatus.CHECKIN.ToString() || ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"].ToString() == HotelEnum.FolioStatus.CHECKOUT.ToString())
                    {
                        this.lblStatus.Visible = false;
                        this.btnCancel.Visible = false;
                        this.btnUn_Cancel.Visible = false;
                        this.btnNo_Show.Visible = false;
                        this.btnUn_No_Show.Visible = false;
                        // An hourly folio never offers attach or detach, even when it is checked
                        // in.
                        if ((Int16)ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["HOURLY"] == 1)
                        {
                            this.btnAttach_Group.Visible = false;
                            this.btnDetach_Group.Visible = false;
                        }
                        else if (ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"].ToString() == HotelEnum.FolioStatus.CHECKIN.ToString())
                        {
                            // Guid.Empty in PR_KEY_BOOKING_DETAIL means the folio belongs to no
                            // group, so only Attach is offered. Any other key offers only Detach.
                            if ((Guid)ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"] == Guid.Empty)
                            {
                                this.btnAttach_Group.Visible = true;
                                this.btnDetach_Group.Visible = false;
                            }
                            else
                            {
                                this.btnDetach_Group.Visible = true;
                                this.btnAttach_Group.Visible = false;
                            }
                        }
                        else
                        {
                            this.btnAttach_Group.Visible = false;
                            this.btnDetach_Group.Visible = false;
                        }
                    }
                    else
                    {
                        this.lblStatus.Visible = true;
                        // The remaining statuses split on arrival. If the arrival is today or
                        // later, Cancel is offered; if it is in the past, No show is offered
                        // instead. For example, a BOOKING folio that arrived three days ago shows
                        // No show and hides Cancel.
                        if (System.DateTime.Compare((DateTime)ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"], System.DateTime.Today) >= 0)
                        {
                            // A cancelled folio offers only Un cancel and no group buttons.
                            if (ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"].ToString() == HotelEnum.FolioStatus.CANCEL.ToString())
                            {
                                this.btnUn_No_Show.Visible = false;
                                this.btnNo_Show.Visible = false;
                                this.btnCancel.Visible = false;
                                this.btnUn_Cancel.Visible = true;
                                this.btnAttach_Group.Visible = false;
                                this.btnDetach_Group.Visible = false;
                            }
                            else
                                if (ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"].ToString() == HotelEnum.FolioStatus.NOSHOW.ToString())
                                {
                                    this.btnUn_No_Show.Visible = true;
                                    this.btnNo_Show.Visible = false;
                                    this.btnCancel.Visible = false;
                                    this.btnUn_Cancel.Visible = false;
                                    this.btnAttach_Group.Visible = false;
                                    this.btnDetach_Group.Visible = false;
                                }
                                else
                                {
                                    this.btnUn_No_Show.Visible = false;
                                    this.btnNo_Show.Visible = false;
                                    this.btnCancel.Visible = true;
                                    this.btnUn_Cancel.Visible = false;
                                    if ((Guid)ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"] == Guid.Empty)
                                    {
                                        this.btnAttach_Group.Visible = true;
                                        this.btnDetach_Group.Visible = false;
                                    }
                                    else
                                    {
                                        this.btnDetach_Group.Visible = true;
                                        this.btnAttach_Group.Visible = false;
                                    }
                                }
                        }
                        else
                        {
                            if (ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"].ToString() == HotelEnum.FolioStatus.CANCEL.ToString())
                            {
                                this.btnUn_No_Show.Visible = false;
                                this.btnNo_Show.Visible = false;
                                this.btnCancel.Visible = false;
                                this.btnUn_Cancel.Visible = true;
                                this.btnAttach_Group.Visible = false;
                                this.btnDetach_Group.Visible = false;
                            }
                            else
                                if (ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"].ToString() == HotelEnum.FolioStatus.NOSHOW.ToString())
                                {
                                    this.btnUn_No_Show.Visible = true;
                                    this.btnNo_Show.Visible = false;
                                    this.btnCancel.Visible = false;
                                    this.btnUn_Cancel.Visible = false;
                                    this.btnAttach_Group.Visible = false;
                                    this.btnDetach_Group.Visible = false;
                                }
                                else
                                {
                                    this.btnUn_No_Show.Visible = false;
                                    this.btnNo_Show.Visible = true;
                                    this.btnCancel.Visible = false;
                                    this.btnUn_Cancel.Visible = false;
                                    if ((Guid)ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"] == Guid.Empty)
                                    {
                                        this.btnAttach_Group.Visible = true;
                                        this.btnDetach_Group.Visible = false;
                                    }
                                    else
                                    {
                                        this.btnDetach_Group.Visible = true;
                                        this.btnAttach_Group.Visible = false;
                                    }
                                }

                        }
                    }
                    // Arrival time is editable only for a checked-in folio whose ARRIVE_HOUR and
                    // ARRIVE_MINUTE still equal MOVE_HOUR and MOVE_MINUTE. The comparison uses
                    // object.Equals on boxed values, so the column types must match too. For
                    // example, arrive 14:30 and move 14:30 enables it; move 16:00 disables it.
                    if (ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"].ToString() == HotelEnum.FolioStatus.CHECKIN.ToString())
                    {
                        if (!ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["ARRIVE_HOUR"].Equals(ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["MOVE_HOUR"]) || !ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["ARRIVE_MINUTE"].Equals(ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["MOVE_MINUTE"]))
                        {
                            this.hmcArrive.Enabled = false;
                        }
                        else
                        {
                            this.hmcArrive.Enabled = true;
                        }
                    }
                    else this.hmcArrive.Enabled = false;
                }
                else
                {
                    // A new record shows no status or group buttons and does not allow editing the
                    // arrival time.
                    this.btnUn_No_Show.Visible = false;
                    this.btnNo_Show.Visible = false;
                    this.btnCancel.Visible = false;
                    this.btnUn_Cancel.Visible = false;
                    this.btnAttach_Group.Visible = false;
                    this.btnDetach_Group.Visible = false;
                    this.hmcArrive.Enabled = false;
                }
            }
            else
            {
                this.btnUn_No_Show.Visible = false;
                this.btnNo_Show.Visible = false;
                this.btnCancel.Visible = false;
                this.btnUn_Cancel.Visible = false;
                this.btnAttach_Group.Visible = false;
                this.btnDetach_Group.Visible = false;
            }

            // In READ mode, attach and detach work, while guest-grid and status buttons are
            // disabled. In edit modes it is the reverse: status changes need an editing mode, and
            // group changes need a saved, unedited record. groupBottom is only ever enabled here,
            // never disabled.
            if (this.Mode == DataMode.READ)
            {
                this.groupBottom.Enabled = true;
                this.btnAttach_Group.Enabled = true;
                this.btnDetach_Group.Enabled = true;
                this.cmdAddRow.Enabled = false;
                this.cmdEditRow.Enabled = false;
                this.cmdRemove.Enabled = false;
                this.btnCancel.Enabled = false;
                this.btnNo_Show.Enabled = false;
                this.btnUn_Cancel.Enabled = false;
                this.btnUn_No_Show.Enabled = false;
            }
            else
            {
                this.btnAttach_Group.Enabled = false;
                this.btnDetach_Group.Enabled = false;
                this.cmdAddRow.Enabled = true;
                this.cmdEditRow.Enabled = true;
                this.cmdRemove.Enabled = true;
                this.btnCancel.Enabled = true;
                this.btnNo_Show.Enabled = true;
                this.btnUn_Cancel.Enabled = true;
                this.btnUn_No_Show.Enabled = true;
            }
        }

		/// <summary>
		/// One handler serves the Add, Edit and Remove buttons and dispatches on the control Name.
		/// Renaming any of them in the designer silently stops that button from doing anything.
		/// </summary>
		private void cmdGrid_Guest_Click(object sender, System.EventArgs e) 
		{
			try
			{
				switch(((GARRERIAButton) sender).Name)
				{
					case "cmdAddRow":
					{
						AddGuest_Detail();
						break;
					}
					case "cmdEditRow":
					{
						Edit_Guest();
						break;
					}
					case "cmdRemove":
					{
						Remove_Guest();
						break;
					}
				}
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
        /// <summary>
        /// Xóa khách hàng
        /// </summary>
        private void Remove_Guest()
        {
            // A negative FocusedRowHandle means no data row is focused, so nothing is removed. The
            // Enabled check keeps READ mode from deleting through this path. DataRow.Delete marks
            // a stored row as Deleted and drops a newly added one outright.
            if (Grid.ViewGrid.FocusedRowHandle >= 0 && this.cmdRemove.Enabled == true)
            {
                DataRow dr = this.grid.ViewGrid.GetFocusedDataRow();
                if (dr != null)
                    dr.Delete();
            }

        }
		/// <summary>
		/// Edit thong tin cua khach hang kem theo
		/// </summary>
		private void Edit_Guest() 
		{
			// Opens the guest detail dialog on the focused grid row. On Yes, copies every returned
			// column back into that row through the grid, so the change lands in DM_GUEST_TMP.
			if (Grid.ViewGrid.RowCount > 0 && this.cmdEditRow.Enabled == true)
			{
				DataRow dr = this.grid.ViewGrid.GetFocusedDataRow();
				FrmDm_Guest_EditDetail frm = new FrmDm_Guest_EditDetail(this.GARRERIAMain,dr,false, HotelEnum.GuestUseIn.BookingIndividual);
				if (frm.ShowDialog() == DialogResult.Yes)
				{
					#region Hien thi du lieu
					// A Yes result without a ReturnRow leaves the grid row untouched.
					if (frm.ReturnRow != null)
					{
						this.grid.ViewGrid.SetFocusedRowCellValue("GUEST_ID",frm.ReturnRow["GUEST_ID"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("GUEST_FIRST_NAME",frm.ReturnRow["GUEST_FIRST_NAME"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("GUEST_LAST_NAME",frm.ReturnRow["GUEST_LAST_NAME"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("GUEST_TITLE",frm.ReturnRow["GUEST_TITLE"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("GUEST_CLASS_ID",frm.ReturnRow["GUEST_CLASS_ID"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("GUEST_ADDRESS",frm.ReturnRow["GUEST_ADDRESS"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("COUNTRY_ID",frm.ReturnRow["COUNTRY_ID"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("NATIONALITY_ID",frm.ReturnRow["NATIONALITY_ID"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("RELIGION_ID",frm.ReturnRow["RELIGION_ID"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("EMAIL",frm.ReturnRow["EMAIL"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("PHONE",frm.ReturnRow["PHONE"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("FAX",frm.ReturnRow["FAX"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("GENDER",frm.ReturnRow["GENDER"].ToString());
						// Convert.ToDateTime turns null into DateTime.MinValue but throws on
						// DBNull, so the returned row must carry real dates in DOB, IDENTITY_DATE
						// and the visa dates.
						this.grid.ViewGrid.SetFocusedRowCellValue("DOB",Convert.ToDateTime(frm.ReturnRow["DOB"]));
						this.grid.ViewGrid.SetFocusedRowCellValue("IDENTITY_TYPE",frm.ReturnRow["IDENTITY_TYPE"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("IDENTITY_NO",frm.ReturnRow["IDENTITY_NO"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("IDENTITY_DATE",Convert.ToDateTime(frm.ReturnRow["IDENTITY_DATE"]));
						this.grid.ViewGrid.SetFocusedRowCellValue("VISA_NO",frm.ReturnRow["VISA_NO"].ToString());
						this.grid.ViewGrid.SetFocusedRowCellValue("VISA_DATE",Convert.ToDateTime(frm.ReturnRow["VISA_DATE"]));
						this.grid.ViewGrid.SetFocusedRowCellValue("VISA_EXPIRE_DATE",Convert.ToDateTime(frm.ReturnRow["VISA_EXPIRE_DATE"]));
					}
					#endregion
				}
			}
		}
		
		/// <summary>
		/// Adds a companion guest chosen in the guest dialog. Unlike edit and remove, which change
		/// DM_GUEST_TMP through the grid, this writes a new dm_Guest row and then rebuilds the
		/// temporary table so the grid shows it.
		/// </summary>
		private void AddGuest_Detail() 
		{
			FrmDm_Guest_EditDetail frmDm_Guest_EditDetail = new FrmDm_Guest_EditDetail(this.GARRERIAMain,null,false,HotelEnum.GuestUseIn.BookingIndividual);
			if (frmDm_Guest_EditDetail.ShowDialog() == DialogResult.Yes)
			{
				if (frmDm_Guest_EditDetail.ReturnRow != null)
				{
					// The new row goes into dm_Guest, the table the header guest fields are also
					// bound to.
					DataRow dr = this.ht_booking_individual_manager.dm_Guest.AddNewDataRow(false);
					dr["GUEST_ID"] = frmDm_Guest_EditDetail.ReturnRow["GUEST_ID"].ToString();
					dr["GUEST_FIRST_NAME"] = frmDm_Guest_EditDetail.ReturnRow["GUEST_FIRST_NAME"].ToString();
					dr["GUEST_LAST_NAME"] = frmDm_Guest_EditDetail.ReturnRow["GUEST_LAST_NAME"].ToString();
					dr["GUEST_TITLE"] = frmDm_Guest_EditDetail.ReturnRow["GUEST_TITLE"].ToString();
					dr["GUEST_CLASS_ID"] = frmDm_Guest_EditDetail.ReturnRow["GUEST_CLASS_ID"].ToString();
					dr["GUEST_ADDRESS"] = frmDm_Guest_EditDetail.ReturnRow["GUEST_ADDRESS"].ToString();
					dr["COUNTRY_ID"] = frmDm_Guest_EditDetail.ReturnRow["COUNTRY_ID"].ToString();
					dr["NATIONALITY_ID"] = frmDm_Guest_EditDetail.ReturnRow["NATIONALITY_ID"].ToString();
					dr["RELIGION_ID"] = frmDm_Guest_EditDetail.ReturnRow["RELIGION_ID"].ToString();
					dr["EMAIL"] = frmDm_Guest_EditDetail.ReturnRow["EMAIL"].ToString();
					dr["PHONE"] = frmDm_Guest_EditDetail.ReturnRow["PHONE"].ToString();
					dr["FAX"] = frmDm_Guest_EditDetail.ReturnRow["FAX"].ToString();
					dr["GENDER"] = frmDm_Guest_EditDetail.ReturnRow["GENDER"].ToString();
					dr["DOB"] = Convert.ToDateTime(frmDm_Guest_EditDetail.ReturnRow["DOB"]);
					dr["IDENTITY_TYPE"] = frmDm_Guest_EditDetail.ReturnRow["IDENTITY_TYPE"].ToString();
					dr["IDENTITY_NO"] = frmDm_Guest_EditDetail.ReturnRow["IDENTITY_NO"].ToString();
					dr["IDENTITY_DATE"] = Convert.ToDateTime(frmDm_Guest_EditDetail.ReturnRow["IDENTITY_DATE"]);
					dr["VISA_NO"] = frmDm_Guest_EditDetail.ReturnRow["VISA_NO"].ToString();
					dr["VISA_DATE"] = Convert.ToDateTime(frmDm_Guest_EditDetail.ReturnRow["VISA_DATE"]);
					dr["VISA_EXPIRE_DATE"] = Convert.ToDateTime(frmDm_Guest_EditDetail.ReturnRow["VISA_EXPIRE_DATE"]);
					// Guests added through this button always get IS_PRIMARY 0.
					dr["IS_PRIMARY"] = 0;
					dr.EndEdit();
					// Without this reload, the grid, which reads DM_GUEST_TMP, would not show the
					// guest just added.
					ht_booking_individual_manager.LoadData_Guest_Tmp();
				}
			}
		}

        /// <summary>
        /// Lets the user pick a vacant room of the booking's room class for the booked dates. The
        /// security check runs first, then the dates are validated, then vacancies are listed, and
        /// the chosen ROOM_ID is written.
        /// </summary>
        private void cmdSelectRoom_Click(object sender, System.EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_ROOM_ASSIGNMENT, DataAction.ExecuteAction);
                DateTime arrive_date = (DateTime)ht_booking_individual_manager.ht_Folio.GetValue(0, "ARRIVE_DATE");
                DateTime depart_date = (DateTime)ht_booking_individual_manager.ht_Folio.GetValue(0, "DEPART_DATE");
                // Only a departure before arrival is rejected. Equal dates pass, so a same-day
                // booking can still pick a room.
                if (DateTime.Compare(arrive_date, depart_date) > 0)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_DEPART_DATE", ht_booking_individual_manager.ht_Folio.TableName, "DEPART_DATE", 0);
                }


                // Vacancies are limited to the class in ROOM_CLASS_ID.
                // txtcboRoom_Class_ID_ComboChange clears ROOM_ID whenever that class changes.
                string roomclassid = ht_booking_individual_manager.ht_Folio.GetValue(0, "ROOM_CLASS_ID").ToString();
                DataTable dt = Ht_Folio.GetVacantByRoomClass(GARRERIAMain, arrive_date, depart_date, roomclassid);
                FrmDm_Room_List frmDm_Room_List = new FrmDm_Room_List(GARRERIAMain, dt);

                if (frmDm_Room_List.ShowDialog() == DialogResult.OK)
                {
                    this.txtRoomID.Textbox.EditValue = frmDm_Room_List.RetRow["ROOM_ID"];
                    // The room is written both to the control and directly to row 0, so the row
                    // holds it even before the binding pushes the control value.
                    this.ht_booking_individual_manager.ht_Folio.SetValue(0, "ROOM_ID", frmDm_Room_List.RetRow["ROOM_ID"]);
                }
            }
            catch
            (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Passes the guest count to the manager. Convert.ToInt16 turns a null value into 0, and a
        /// count above 32767 throws; the error is reported through ExceptionManager.
        /// </summary>
        private void txtPax_Leave(object sender, EventArgs e)
        {
            try
            {
                ht_booking_individual_manager.PaxValueChanged(Convert.ToInt16(txtPax.NumericTextBox.EditValue));
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

		#region Event
		
		/// <summary>
		/// Shared Leave handler for txtDiscount and txtCommision, chosen by the upper-cased control
		/// Name. EndScreenEdit runs first so that the bound rate is in the row before the manager
		/// recomputes. Unchanged values do nothing.
		/// </summary>
		private void NumericCom_Leave(object sender, System.EventArgs e) 
		{
			try
			{
				EndScreenEdit();
				GARRERIANumericCom NumCom = (GARRERIANumericCom) sender;
				switch(NumCom.Name.ToUpper())
				{
					case "TXTDISCOUNT":
					{
						if (NumCom.IsChanged)
						{
							// Same two-step pattern as the other price handlers: first name the
							// changed column, then call the general recompute, then refresh the
							// totals.
							ht_booking_individual_manager.ColumnValueChanged(null, "DISCOUNT_RATE");
							ht_booking_individual_manager.ColumnValueChanged();
							UpdateBottom();
						}
						break;
					}
					case "TXTCOMMISION":
					{
						if (NumCom.IsChanged)
						{
							ht_booking_individual_manager.ColumnValueChanged(null, "COMMISSION_RATE");
							ht_booking_individual_manager.ColumnValueChanged();
							UpdateBottom();
						}
						break;
					}
				}
				
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		#endregion
        
		/// <summary>
		/// Shows totals for the folio table. Each visible read-only box gets the sum of its *_ORIG
		/// column, and hidden boxes are skipped. Deposit comes from Ht_Deposit for row 0's PR_KEY,
		/// or 0 when there is no row.
		/// </summary>
		public override void UpdateBottom() 
		{
            if (this.txtAmount.Visible == true) this.txtAmount.NumericTextBox.EditValue = ht_booking_individual_manager.ht_Folio.SumColumn("AMOUNT_ORIG");
            if (this.txtServiceAmount.Visible == true) this.txtServiceAmount.NumericTextBox.EditValue = ht_booking_individual_manager.ht_Folio.SumColumn("SERVICE_AMOUNT_ORIG");
            if (this.txtTaxAmount.Visible == true) this.txtTaxAmount.NumericTextBox.EditValue = ht_booking_individual_manager.ht_Folio.SumColumn("VAT_TAX_AMOUNT_ORIG");
            if (this.txtDiscountAmount.Visible == true) this.txtDiscountAmount.NumericTextBox.EditValue = ht_booking_individual_manager.ht_Folio.SumColumn("DISCOUNT_AMOUNT_ORIG");
            if (this.txtTotalAmount.Visible == true) this.txtTotalAmount.NumericTextBox.EditValue = ht_booking_individual_manager.ht_Folio.SumColumn("TOTAL_AMOUNT_ORIG");
            if (this.txtCommissionAmount.Visible == true) this.txtCommissionAmount.NumericTextBox.EditValue = ht_booking_individual_manager.ht_Folio.SumColumn("COMMISSION_AMOUNT_ORIG");
            if (this.txtDepositAmount.Visible == true) 
            {
				if(this.ht_booking_individual_manager.ht_Folio.DataTable.Rows.Count>0)
				{
					this.txtDepositAmount.NumericTextBox.EditValue = Ht_Deposit.GetAmountFolio(GARRERIAMain, this.ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["PR_KEY"]);
				}
				else
				{
					this.txtDepositAmount.NumericTextBox.EditValue = 0;
				}
				
			}
			// Balance is the total minus whatever the deposit box holds. For example, a total of
			// 1,200,000 and a deposit of 500,000 give 700,000. A null deposit value converts to 0.
			if (this.txtBalanceAmount.Visible == true) this.txtBalanceAmount.NumericTextBox.EditValue = ht_booking_individual_manager.ht_Folio.SumColumn("TOTAL_AMOUNT_ORIG") - Convert.ToDecimal(this.txtDepositAmount.NumericTextBox.EditValue);

            
        }

		#region Event
		
		/// <summary>
		/// Reacts to a currency change only in EDIT or NEW mode, so loading or browsing a record
		/// never overwrites its exchange rate.
		/// </summary>
		private void txtCurrency_ID_ComboChange(object sender, System.EventArgs e) 
		{
			try
			{
                if (Mode == DataMode.EDIT || Mode == DataMode.NEW)
                {
                    CurrencyChanged();
                }
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Sets the exchange rate for the chosen currency. An empty currency, the main currency, or
		/// a hidden currency combo forces the rate to 1 and locks the field. Any other currency
		/// unlocks it, looks up the rate for TRAN_DATE, and writes it to both the control and row
		/// 0. Decimals and totals are refreshed either way.
		/// </summary>
		private void CurrencyChanged() 
		{
			if (txtCurrency_ID.ComboBox.EditValue != null && ht_booking_individual_manager.ht_Folio.IsValidRow(0))
			{
				string curId = txtCurrency_ID.ComboBox.EditValue.ToString().Trim();
				if (curId == string.Empty || curId == this.GARRERIAMain.MainCurrency || !this.txtCurrency_ID.Visible)
				{
					txtExchange_Rate.NumericTextBox.EditValue = 1;
					ht_booking_individual_manager.ht_Folio.SetValue(0, "EXCHANGE_RATE",1);
					// Recomputes immediately so amounts derived through the exchange rate follow
					// the forced rate of 1.
					ht_booking_individual_manager.ColumnValueChanged();
					txtExchange_Rate.Enabled = false;
				}
				else
				{
					txtExchange_Rate.Enabled = true;
					txtExchange_Rate.Focus();
					
					ht_booking_individual_manager.ht_Folio.SetValue(0, "CURRENCY_ID",curId);

					// The rate is looked up by currency and booking date. TRAN_DATE must hold a
					// DateTime for the cast.
					object o = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, curId, (DateTime)ht_booking_individual_manager.ht_Folio.GetValue("TRAN_DATE"));
					this.txtExchange_Rate.NumericTextBox.EditValue = o;
					ht_booking_individual_manager.ht_Folio.SetValue(0, "EXCHANGE_RATE",o);
					ht_booking_individual_manager.ColumnValueChanged();
				}

				SetDecimals();
				UpdateBottom();
			}
		}
		
		/// <summary>
		/// Handles a changed unit price. EndScreenEdit pushes the typed price into the row, the
		/// manager recomputes, and totals are refreshed. An unchanged field does nothing.
		/// </summary>
		private void txtUnitPrice_Leave(object sender, EventArgs e) 
		{
			try
			{
                if (txtUnitPrice.IsChanged)
                {
                    EndScreenEdit();

                    if (ht_booking_individual_manager.ht_Folio.IsValidRow(0))
                    {
                        // The price entered is in the selected currency, so it is written to
                        // UNIT_PRICE_ORIG, the column the field is bound to. The manager is told
                        // which column changed so that it can derive the other one through the
                        // exchange rate.
                        if (txtCurrency_ID.ComboBox.EditValue.ToString() != this.GARRERIAMain.MainCurrency)
                        {
                            ht_booking_individual_manager.ht_Folio.SetValue(0, "UNIT_PRICE_ORIG", txtUnitPrice.NumericTextBox.EditValue);
                            ht_booking_individual_manager.ColumnValueChanged(null, "UNIT_PRICE_ORIG");
                        }
                        else
                        {
                            ht_booking_individual_manager.ht_Folio.SetValue(0, "UNIT_PRICE_ORIG", txtUnitPrice.NumericTextBox.EditValue);
                            ht_booking_individual_manager.ColumnValueChanged(null, "UNIT_PRICE_ORIG");
                        }

                        
                    }
					// Runs even when row 0 is missing, after the column-specific step above.
					ht_booking_individual_manager.ColumnValueChanged();
					UpdateBottom();
                }

			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		
		}
		
        /// <summary>
        /// Looks up the customer typed in txtPr_detail_ID in DM_PR_DETAIL. When found, shows its
        /// name, copies its email, address, phone and fax into the guest controls, and refetches
        /// rate, commission and discount through the manager. When not found, nothing changes, not
        /// even the name box.
        /// </summary>
        private void CustomerChanged()
        {
            DataRow dr = ht_booking_individual_manager.DataSet.Tables["DM_PR_DETAIL"].Rows.Find(this.txtPr_detail_ID.txtID.Text);
            if (dr != null)
            {
                this.txtPr_detail_ID.txtName.Text = dr["PR_DETAIL_NAME"].ToString();
                this.txtGuest_Email.Textbox.EditValue = dr["EMAIL"];
                this.txtGuest_Address.Textbox.EditValue = dr["ADDRESS"];
                this.txtGuest_Phone.Textbox.EditValue = dr["PHONE"];
                this.txtGuest_Fax.Textbox.EditValue = dr["FAX"];
                ht_booking_individual_manager.GetHTRate();
                ht_booking_individual_manager.GetHTCommission();
                ht_booking_individual_manager.GetHTDiscount();
                UpdateBottom();
            }
        }

		/// <summary>
		/// After ProcessMa resolves the typed ID, a changed value is committed to the folio row
		/// with EndCurrentEdit. This must happen before CustomerChanged so that the row already
		/// holds the new PR_DETAIL_ID.
		/// </summary>
		private void txtPr_detail_ID_Leave(object sender, System.EventArgs e) 
		{
			try
			{
				GARRERIANameIDCom nameIdCom = (GARRERIANameIDCom) sender;
				nameIdCom.ProcessMa();
				if (nameIdCom.IsChanged)
				{
					this.BindingContext[ht_booking_individual_manager.ht_Folio.DataSet, ht_booking_individual_manager.ht_Folio.TableName].EndCurrentEdit();
					switch(nameIdCom.Name.ToUpper())
					{
						case "TXTPR_DETAIL_ID":
						{
							CustomerChanged();
							break;
						}
					}
				}
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		
		/// <summary>
		/// Same as the Leave handler, but triggered by the lookup button through ProcessLookup.
		/// </summary>
		private void txtPr_detail_ID_Lookup(object sender, System.EventArgs e) 
		{
			try
			{
				GARRERIANameIDCom nameCom = (GARRERIANameIDCom) sender;
				nameCom.ProcessLookup();
				if (nameCom.IsChanged)
				{
					this.BindingContext[ht_booking_individual_manager.ht_Folio.DataSet, ht_booking_individual_manager.ht_Folio.TableName].EndCurrentEdit();
					switch(nameCom.Name.ToUpper())
					{
						case "TXTPR_DETAIL_ID":
						{
							CustomerChanged();
							break;
						}
					}
				}
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		
		}
		
		/// <summary>
		/// Recomputes only when the service rate field was actually changed.
		/// </summary>
		private void txtService_Rate_Leave(object sender, EventArgs e) 
		{
			try
			{
                if (txtService_Rate.IsChanged)
                {
                    ServiceRateChanged();
                }
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		
		}
		
		/// <summary>
		/// A null service rate is ignored. Otherwise the bound value is pushed, the manager is told
		/// SERVICE_RATE changed, and the totals are refreshed.
		/// </summary>
		private void ServiceRateChanged() 
		{
			if (txtService_Rate.NumericTextBox.EditValue != null)
			{
				EndScreenEdit();
				ht_booking_individual_manager.ColumnValueChanged(null,"SERVICE_RATE");
				ht_booking_individual_manager.ColumnValueChanged();
				UpdateBottom();
			}
		}
		
		/// <summary>
		/// Shared by the arrival and departure date fields. When either changed, the dates are
		/// pushed to the row, the season is reset, and NUM_DAYS is recomputed and fed to the
		/// manager.
		/// </summary>
		private void Date_Leave(object sender, EventArgs e) 
		{
			try
			{
                if (txtArrive_Date.IsChanged || txtDepart_Date.IsChanged)
                {
                    EndScreenEdit();
					// SetSeason runs after EndScreenEdit, so it sees the new dates in the row.
					ht_booking_individual_manager.SetSeason();
					
					#region NumDay
					
					// Convert.ToDateTime turns a null EditValue into DateTime.MinValue, so an
					// empty date gives a very large or negative span.
					DateTime arrive = Convert.ToDateTime(this.txtArrive_Date.DateTime.EditValue);
					DateTime depart = Convert.ToDateTime(this.txtDepart_Date.DateTime.EditValue);
					TimeSpan ts = depart.Subtract(arrive);
					// The cast truncates toward zero. For example, 10th 14:00 to 12th 12:00 is
					// 1.92 days and becomes 1, and 10th to 13th at the same time becomes 3.
					int numDay = (int) ts.TotalDays;
					// A departure before arrival counts as 0 nights instead of a negative number.
					if (numDay < 0)
						numDay = 0;
					ht_booking_individual_manager.ht_Folio.SetValue(0,"NUM_DAYS", numDay);
					ht_booking_individual_manager.ColumnValueChanged(null, "NUM_DAYS");
					ht_booking_individual_manager.ColumnValueChanged();	
					#endregion
					
					UpdateBottom();
                }
			
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

        #endregion
		#region Event
		
		/// <summary>
		/// Fills the guest fields from a guest picked in the guest listing. DBNull becomes an empty
		/// string for text and DateTime.Today for dates. Each EndEdit commits that control to its
		/// bound dm_Guest column.
		/// </summary>
		private void cmdOpenGuest_Click(object sender, System.EventArgs e) 
		{
			try
			{
                FrmGuest_Listing frmGuest_Listing = new FrmGuest_Listing(this.GARRERIAMain, null, "BILLING", "BILLING", true, GARRERIA.Base.Classes.FindMode.FIND, HotelEnum.GuestListingUsein.BookingIndividual);

				frmGuest_Listing.ShowDialog();
				if (frmGuest_Listing.Ok)
				{
					this.txtFirst_Name.Textbox.EditValue = frmGuest_Listing.RetRowValue["GUEST_FIRST_NAME"] == System.DBNull.Value ? string.Empty : frmGuest_Listing.RetRowValue["GUEST_FIRST_NAME"];
					this.txtFirst_Name.EndEdit();
					this.txtLast_Name.Textbox.EditValue = frmGuest_Listing.RetRowValue["GUEST_LAST_NAME"] == System.DBNull.Value ? string.Empty : frmGuest_Listing.RetRowValue["GUEST_LAST_NAME"];
					this.txtLast_Name.EndEdit();
					this.txtcboIdentityType.ComboBox.EditValue = frmGuest_Listing.RetRowValue["IDENTITY_TYPE"] == System.DBNull.Value ? string.Empty : frmGuest_Listing.RetRowValue["IDENTITY_TYPE"];
					this.txtcboIdentityType.EndEdit();
					this.txtIdentity_No.Textbox.EditValue = frmGuest_Listing.RetRowValue["IDENTITY_NO"] == System.DBNull.Value ? string.Empty : frmGuest_Listing.RetRowValue["IDENTITY_NO"];
					this.txtIdentity_No.EndEdit();
					this.txtIdentityDate.DateTime.EditValue = frmGuest_Listing.RetRowValue["IDENTITY_DATE"] == System.DBNull.Value ? System.DateTime.Today : frmGuest_Listing.RetRowValue["IDENTITY_DATE"];
					this.txtIdentityDate.EndEdit();
					this.txtVisa_No.Textbox.EditValue = frmGuest_Listing.RetRowValue["VISA_NO"] == System.DBNull.Value ? string.Empty : frmGuest_Listing.RetRowValue["VISA_NO"];
					this.txtVisa_No.EndEdit();
					this.txtVisa_Date.DateTime.EditValue = frmGuest_Listing.RetRowValue["VISA_DATE"] == System.DBNull.Value ? System.DateTime.Today : frmGuest_Listing.RetRowValue["VISA_DATE"];
					this.txtVisa_Date.EndEdit();
					this.txtVisa_Expire_Date.DateTime.EditValue = frmGuest_Listing.RetRowValue["VISA_EXPIRE_DATE"] == System.DBNull.Value ? System.DateTime.Today : frmGuest_Listing.RetRowValue["VISA_EXPIRE_DATE"];
					this.txtVisa_Expire_Date.EndEdit();
					this.txtGuest_DOB.DateTime.EditValue = frmGuest_Listing.RetRowValue["DOB"] == System.DBNull.Value ? System.DateTime.Today : frmGuest_Listing.RetRowValue["DOB"];
					this.txtGuest_DOB.EndEdit();
					this.txtcboGender.ComboBox.EditValue = frmGuest_Listing.RetRowValue["GENDER"] == System.DBNull.Value ? string.Empty : frmGuest_Listing.RetRowValue["GENDER"];
					this.txtcboGender.EndEdit();
					this.txtcboGuestTitle.ComboBox.EditValue = frmGuest_Listing.RetRowValue["GUEST_TITLE"] == System.DBNull.Value ? string.Empty : frmGuest_Listing.RetRowValue["GUEST_TITLE"];
					this.txtcboGuestTitle.EndEdit();
					this.txtGuest_Address.Textbox.EditValue = frmGuest_Listing.RetRowValue["GUEST_ADDRESS"] == System.DBNull.Value ? string.Empty : frmGuest_Listing.RetRowValue["GUEST_ADDRESS"];
					this.txtGuest_Address.EndEdit();
					this.txtGuest_Email.Textbox.EditValue = frmGuest_Listing.RetRowValue["EMAIL"] == System.DBNull.Value ? string.Empty : frmGuest_Listing.RetRowValue["EMAIL"];
					this.txtGuest_Email.EndEdit();
					this.txtGuest_Phone.Textbox.EditValue = frmGuest_Listing.RetRowValue["PHONE"] == System.DBNull.Value ? string.Empty : frmGuest_Listing.RetRowValue["PHONE"];
					this.txtGuest_Phone.EndEdit();
					this.txtGuest_Fax.Textbox.EditValue = frmGuest_Listing.RetRowValue["FAX"] == System.DBNull.Value ? string.Empty : frmGuest_Listing.RetRowValue["FAX"];
					this.txtGuest_Fax.EndEdit();
				}
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		
		}
		
		/// <summary>
		/// When the VAT ID changes, looks up its rate in DM_VAT_TAX (0 if not found), writes both
		/// ID and rate to row 0, and recomputes through VAT_TAX_RATE. For example, an unknown ID
		/// gives rate 0, so the tax amount recomputes on a zero rate.
		/// </summary>
		private void txtVat_Tax_Id_IdLeave(object sender, EventArgs e) 
		{
			try
			{
                txtVat_Tax_Id.ProcessMa();
                if (txtVat_Tax_Id.IsIdChanged)
                {
                    EndScreenEdit();
                    DataRow r = ht_booking_individual_manager.DataSet.Tables["DM_VAT_TAX"].Rows.Find(this.txtVat_Tax_Id.txtID.EditValue);
                    object rate = 0;
                    if (r != null)
                    {
                        rate = r["vat_tax_rate"];
                    }
                    ht_booking_individual_manager.ht_Folio.SetValue(0, "VAT_TAX_ID", txtVat_Tax_Id.txtID.EditValue);
                    ht_booking_individual_manager.ht_Folio.SetValue(0, "VAT_TAX_RATE", rate);
                    ht_booking_individual_manager.ColumnValueChanged(null, "VAT_TAX_RATE");
                    ht_booking_individual_manager.ColumnValueChanged();
                    UpdateBottom();
                }
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		
		}
		
		/// <summary>
		/// Same as the ID-leave handler, but reached through the lookup button and without calling
		/// EndScreenEdit first.
		/// </summary>
		private void txtVat_Tax_Id_Lookup(object sender, System.EventArgs e) 
		{
			try
			{
				txtVat_Tax_Id.ProcessLookup();
				if (txtVat_Tax_Id.IsIdChanged)
				{
					DataRow r = ht_booking_individual_manager.DataSet.Tables["DM_VAT_TAX"].Rows.Find(this.txtVat_Tax_Id.txtID.EditValue);
					object rate = 0;
					if (r != null)
					{
						rate = r["vat_tax_rate"];
					}
					ht_booking_individual_manager.ht_Folio.SetValue(0, "VAT_TAX_ID", txtVat_Tax_Id.txtID.EditValue);
					ht_booking_individual_manager.ht_Folio.SetValue(0, "VAT_TAX_RATE", rate);
					ht_booking_individual_manager.ColumnValueChanged(null, "VAT_TAX_RATE");
					ht_booking_individual_manager.ColumnValueChanged();
					UpdateBottom();
				}
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		#endregion

		#region Print And Folder 
		
		/// <summary>
		/// Printing runs only when the toolbar's Print is enabled. The print form receives the
		/// whole manager, not a copy of the row.
		/// </summary>
		public override void PrintRecord() 
		{
			if (ToolBar.PrintEnable)
			{
				FrmHotel_Booking_Individual_Print frmHotel_Booking_Individual_Print = new FrmHotel_Booking_Individual_Print(GARRERIAMain,this.ht_booking_individual_manager);
				frmHotel_Booking_Individual_Print.ShowDialog();
			}
		}

		/// <summary>
		/// Lists deposits for row 0's PR_KEY as an individual deposit. It needs a loaded row,
		/// because row 0 is read without a check.
		/// </summary>
		public override void Deposit() 
		{
            FrmHotel_Deposit_List frmHotel_Deposit_List = new FrmHotel_Deposit_List(this.GARRERIAMain,this.ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["PR_KEY"],HotelEnum.DepositType.Individual, true);

			frmHotel_Deposit_List.ShowDialog();
		}

		#endregion
		#region CheckIn

		/// <summary>
		/// Checks the user may check in, then acts on STATUS. A folio that is already checked in
		/// just reopens the check-in form. A BOOKING folio must pass the room checks before the
		/// form opens, and the booking form closes when check-in succeeds. Any other status does
		/// nothing. The string casts need non-null STATUS and ROOM_ID.
		/// </summary>
		public override void CheckIn() 
		{
			//Security Check
			GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_CHECK_IN, DataAction.ExecuteAction);

			DataRow dr = this.ht_booking_individual_manager.ht_Folio.DataTable.Rows[0];
            if ((string)dr["STATUS"] == HotelEnum.FolioStatus.CHECKIN.ToString())
            {
                FrmCheckIn frmCheckIn = new FrmCheckIn(GARRERIAMain, dr["PR_KEY"]);
                frmCheckIn.ShowDialog();
                return;
            }
			if((string) dr["STATUS"] == HotelEnum.FolioStatus.BOOKING.ToString())
			{
				// Each failed check throws a GARRERIAException with a message key, in this order:
				// out of order today, dirty, inspected, then occupied or day use.
				if(Ht_Room_Out_Of_Order.GetOutOfOrder(GARRERIAMain,(string) dr["ROOM_ID"], System.DateTime.Today))
					throw new GARRERIAException("ROOM_OUT_OF_ORDER");
				RoomStatus rs = Ht_Room_Status.GetRoomStatus(GARRERIAMain, (string) dr["ROOM_ID"]);
				if(rs == RoomStatus.Dirty)
					throw new GARRERIAException("ROOM_DIRTY");
				if(rs == RoomStatus.Inspected)
					throw new GARRERIAException("ROOM_INSPECTED");
				// The room's live status comes from Ht_Folio rather than Ht_Room_Status. An
				// Occupied or Day_Use result blocks check-in.
				RoomStatus curr = Ht_Folio.GetCurrentRoomInfo((string) dr["ROOM_ID"], GARRERIAMain).Status;
				if(curr == RoomStatus.Occupied || curr == RoomStatus.Day_Use)
					throw new GARRERIAException("ROOM_OCCUPIED");
				
				FrmCheckIn frmCheckIn = new FrmCheckIn(GARRERIAMain, dr["PR_KEY"]);
				frmCheckIn.ShowDialog();
				// The booking form closes only when the check-in form reports Ok.
				if(frmCheckIn.Ok)
				{
					this.Close();
				}
			}
		}
		#endregion CheckIn

		#region LoadFormFind

		/// <summary>
		/// Builds the find dialog once and reuses it afterwards. The folio listing context picks
		/// the CheckInOrOut listing; BookingIndividual and FromNewReservation pick the Reservation
		/// listing. In any other context, no listing is created here, so FormFind must already
		/// exist. A confirmed choice is loaded by primary key.
		/// </summary>
		public override void LoadFormFind() 
		{
            if (FormFind == null)
            {
                if (mUseIn == HotelEnum.BookingIndividualUseIn.FromFolioListing)
                {
                    FormFind = new FrmFolio_Listing(this.GARRERIAMain, this.ht_booking_individual_manager,"BILLING","BILLING", HotelEnum.FolioListingUseIn.CheckInOrOut);
                }
                else if (mUseIn == HotelEnum.BookingIndividualUseIn.BookingIndividual || mUseIn == HotelEnum.BookingIndividualUseIn.FromNewReservation)
                {
                    FormFind = new FrmFolio_Listing(this.GARRERIAMain, this.ht_booking_individual_manager, "BILLING", "BILLING", HotelEnum.FolioListingUseIn.Reservation);
                }
            }
			this.FormFind.ShowDialog();
			if (FormFind.Ok)
			{
                this.ht_booking_individual_manager.LoadRecordWithPrkey(FormFind.RetValue);
			}
		}
		#endregion
		
		/// <summary>
		/// Runs the base layout, then hides the VAT amount part of the VAT control and decides
		/// whether Split Price shows. Here USE_HT_RATE is unboxed with a direct bool cast, so that
		/// system variable must hold a boxed bool.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			this.txtVat_Tax_Id.txtAmount.Visible = false;
            if (this.TranId != HotelEnum.BookingIndividualType.Call_And_Guest.ToString())
            {
                if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                {
                    this.btnSplit_Price.Visible = true;
                }
                else
                {
                    this.btnSplit_Price.Visible = false;
                }
            }
            else
            {
                this.btnSplit_Price.Visible = false;
            }
		}

		/// <summary>
		/// Chooses decimal places for price and amount boxes. The main currency uses DECIMAL_PRICE
		/// and DECIMAL_AMOUNT; other currencies use the _ORIG variants. With no row 0, both stay 0.
		/// The currency combo must hold a value, because EditValue.ToString() is called on it.
		/// </summary>
		private void SetDecimals() 
		{
			int decAmount = 0;
			int decPrice = 0;
			if (ht_booking_individual_manager.ht_Folio.IsValidRow(0))
			{
                if (txtCurrency_ID.ComboBox.EditValue.ToString() == this.GARRERIAMain.MainCurrency)
				{
					decAmount = (int) this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
					decPrice = (int) this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
				}
				else
				{
					decAmount = (int) this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
					decPrice = (int) this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
				}
			}
			txtUnitPrice.SetDecimalPlace(decPrice);
			txtAmount.SetDecimalPlace(decAmount);
			txtTaxAmount.SetDecimalPlace(decAmount);
			txtTotalAmount.SetDecimalPlace(decAmount);
			txtCommissionAmount.SetDecimalPlace(decAmount);
			txtDiscountAmount.SetDecimalPlace(decAmount);
			txtDepositAmount.SetDecimalPlace(decAmount);
			txtServiceAmount.SetDecimalPlace(decAmount);
			txtBalanceAmount.SetDecimalPlace(decAmount);
		}
		
		/// <summary>
		/// In EDIT or NEW mode, writes the new season straight into row 0, then refetches the rate
		/// and refreshes the totals. A null selection is ignored.
		/// </summary>
		private void txtSeason_ID_ComboChange(object sender, System.EventArgs e) 
		{
			try
			{
                if (Mode == DataMode.EDIT || Mode == DataMode.NEW)
                {
                	if (this.txtSeason_ID.ComboBox.EditValue != null)
                	{
                		ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["SEASON_ID"] = txtSeason_ID.ComboBox.EditValue;
                		ht_booking_individual_manager.GetHTRate();
                		UpdateBottom();	
                	}
                }
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Same pattern as the season change: a new market writes MARKET_ID to row 0 and refetches
		/// the rate.
		/// </summary>
		private void txtMarket_ID_ComboChange(object sender, System.EventArgs e) 
		{
			try
			{
                if (Mode == DataMode.EDIT || Mode == DataMode.NEW)
                {
                	if (this.txtMarket_ID.ComboBox.EditValue != null)
                	{
                		ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["MARKET_ID"] = txtMarket_ID.ComboBox.EditValue;
                		ht_booking_individual_manager.GetHTRate();
                		UpdateBottom();	
                	}
                }
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}		
		}

		/// <summary>
		/// A new room class also clears ROOM_ID in both the control and the row. The room must then
		/// be picked again for the new class, through cmdSelectRoom, before check-in can be
		/// enabled.
		/// </summary>
		private void txtcboRoom_Class_ID_ComboChange(object sender, System.EventArgs e) 
		{
			try
			{
                if (Mode == DataMode.EDIT || Mode == DataMode.NEW)
                {
                	if (this.txtcboRoom_Class_ID.ComboBox.EditValue != null)
                	{
                		ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["ROOM_CLASS_ID"] = txtcboRoom_Class_ID.ComboBox.EditValue;
                		this.txtRoomID.Textbox.EditValue = string.Empty;
                		ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["ROOM_ID"] = string.Empty;
                		ht_booking_individual_manager.GetHTRate();
                		UpdateBottom();	
                	}
                }
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		
		}

		/// <summary>
		/// A new commission type refetches the commission rate through the manager, then refreshes
		/// the totals.
		/// </summary>
		private void txtCommision_Type_ComboChange(object sender, System.EventArgs e) 
		{
			try
			{
                if (Mode == DataMode.EDIT || Mode == DataMode.NEW)
                {
                	if (this.txtCommision_Type.ComboBox.EditValue != null)
                	{
                		ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["COMMISSION_TYPE"] = txtCommision_Type.ComboBox.EditValue;
                		ht_booking_individual_manager.GetHTCommission();
                		UpdateBottom();	
                	}
                }
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}		
		}

		/// <summary>
		/// A new discount type refetches the discount through the manager, then refreshes the
		/// totals.
		/// </summary>
		private void txtDiscount_Type_ComboChange(object sender, System.EventArgs e) 
		{
			try
			{
                if (Mode == DataMode.EDIT || Mode == DataMode.NEW)
                {
                	if (this.txtDiscount_Type.ComboBox.EditValue != null)
                	{
                		ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["DISCOUNT_TYPE"] = txtDiscount_Type.ComboBox.EditValue;
                		ht_booking_individual_manager.GetHTDiscount();
                		UpdateBottom();	
                	}
                }
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		
		/// <summary>
		/// After the base class creates the new row, fills in the default rate, commission and
		/// discount, then shows the resulting totals.
		/// </summary>
		public override void NewRecord() 
		{
			base.NewRecord();
            this.ht_booking_individual_manager.GetHTRate();
			this.ht_booking_individual_manager.GetHTCommission();
			this.ht_booking_individual_manager.GetHTDiscount();
			UpdateBottom();
		}

		/// <summary>
		/// A new rate type refetches the rate, like the season and market changes.
		/// </summary>
		private void txtRate_Type_ID_ComboChange(object sender, System.EventArgs e) 
		{
			try
			{
                if (Mode == DataMode.EDIT || Mode == DataMode.NEW)
                {
                	if (this.txtRate_Type_ID.ComboBox.EditValue != null)
                	{
                		ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["RATE_TYPE_ID"] = txtRate_Type_ID.ComboBox.EditValue;
                		ht_booking_individual_manager.GetHTRate();
                		UpdateBottom();	
                	}
                }
			}
			catch(Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

        #region No show and cancel and unbill note
        /// <summary>
        /// Un no show and Un cancel both put STATUS back to BOOKING. These four handlers only
        /// change STATUS of row 0 in memory; nothing here saves it. UpdateInfo enables them only in
        /// editing modes.
        /// </summary>
        private void btnUn_No_Show_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ht_booking_individual_manager.ht_Folio.IsValidRow(0))
                {
                    this.ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"] = HotelEnum.FolioStatus.BOOKING.ToString();
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Sets STATUS to NOSHOW. UpdateInfo offers this button only for a past arrival that is
        /// neither cancelled nor a no-show.
        /// </summary>
        private void btnNo_Show_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ht_booking_individual_manager.ht_Folio.IsValidRow(0))
                {
                    this.ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"] = HotelEnum.FolioStatus.NOSHOW.ToString();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void btnUn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ht_booking_individual_manager.ht_Folio.IsValidRow(0))
                {
                    this.ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"] = HotelEnum.FolioStatus.BOOKING.ToString();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Sets STATUS to CANCEL. UpdateInfo offers this button only for an arrival today or later
        /// that is neither cancelled nor a no-show.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ht_booking_individual_manager.ht_Folio.IsValidRow(0))
                {
                    this.ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["STATUS"] = HotelEnum.FolioStatus.CANCEL.ToString();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion End of no show 

		#region Group and split price

		/// <summary>
		/// Links the folio to a group booking chosen from a listing filtered by the folio's room
		/// class. The key is saved at once with UpdateData, and the form closes. UpdateInfo enables
		/// this button only in READ mode.
		/// </summary>
		private void btnAttach_Group_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.ht_booking_individual_manager.ht_Folio.IsValidRow(0))
				{
					CheckSecurityBussiess(DataAction.EditAction);
					FrmHotel_Booking_Listing frmHotel_Booking_Listing = new FrmHotel_Booking_Listing(this.GARRERIAMain, null, "BOOKING", "BOOKING", (string)this.ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["ROOM_CLASS_ID"], true);
					frmHotel_Booking_Listing.ShowDialog();
					if (frmHotel_Booking_Listing.Ok)
					{
						this.ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"] = frmHotel_Booking_Listing.RetRowValue["PR_KEY"];
						this.ht_booking_individual_manager.ht_Folio.UpdateData();
						this.Close();
					}
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// After a yes/no question naming the current group, resets PR_KEY_BOOKING_DETAIL to
		/// Guid.Empty, saves at once, and closes. Guid.Empty is the value UpdateInfo reads as "no
		/// group".
		/// </summary>
		private void btnDetach_Group_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.ht_booking_individual_manager.ht_Folio.IsValidRow(0))
				{
					CheckSecurityBussiess(DataAction.EditAction);
					string question = GARRERIAMain.MsgManager.Localize("DO_YOU_WANT_DETACH_GROUP_FROM") + " " + Ht_Booking_Manager.GetBookingName(GARRERIAMain, this.ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"]) + "?";
					if (GARRERIAMessageBox.ShowYesNoMessage(question) == DialogResult.Yes)
					{
						this.ht_booking_individual_manager.ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"] = Guid.Empty;
						this.ht_booking_individual_manager.ht_Folio.UpdateData();
						this.Close();
					}
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Lets the price be split over the stay. PrepareSplitPrice fills Ht_Folio_Price, the
		/// dialog edits it, and if anything changed, the manager recomputes as if UNIT_PRICE_ORIG
		/// had changed.
		/// </summary>
		private void btnSplit_Price_Click(object sender, EventArgs e)
		{
			try
			{
				ht_booking_individual_manager.PrepareSplitPrice();
				FrmHt_Folio_Price frmHt_Folio_Price = new FrmHt_Folio_Price(this.GARRERIAMain, ht_booking_individual_manager.Ht_Folio_Price, Guid.Empty);
				frmHt_Folio_Price.ShowDialog();
				if (ht_booking_individual_manager.Ht_Folio_Price.HasChanged())
				{
					ht_booking_individual_manager.ColumnValueChanged(null, "UNIT_PRICE_ORIG");
					ht_booking_individual_manager.ColumnValueChanged();
					UpdateBottom();
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		#endregion

		#region Designer

		/// <summary>
		/// Releases designer components when disposing, then lets the base form dispose the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated setup. It creates the controls, puts them in the header, price,
		/// amount and bottom panels, and wires most event handlers. The identity-number Leave
		/// handler and the grid double-click are wired in code instead. The four status buttons
		/// share one location, as do the two group buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtPr_detail_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
			this.cmdOpenGuest = new GARRERIA.Base.Controls.GARRERIAButton();
			this.txtcboGuestTitle = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtFirst_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtLast_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtGuest_DOB = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtcboGender = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtcboReligion = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtcboNationality = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtcboCountryID = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtGuest_Address = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtGuest_Email = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtGuest_Phone = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtGuest_Fax = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtcboIdentityType = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtIdentity_No = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtIdentityDate = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtVisa_No = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtVisa_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtVisa_Expire_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.cmdSelectRoom = new GARRERIA.Base.Controls.GARRERIAButton();
			this.txtRoomID = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtBooking_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtTranNo = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtTranDate = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtSeason_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtMarket_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtArrive_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtDepart_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtRelease_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtRelease_Day = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.txtcboRoom_Class_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtUnitPrice = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.txtPax = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.txtVat_Tax_Id = new GARRERIA.Base.Controls.GARRERIAVatCom();
			this.txtRate_Type_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtService_Rate = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.txtDiscount_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtDiscount = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.txtCommision_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtCommision = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.txtCurrency_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtExchange_Rate = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.txtAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
			this.txtServiceAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
			this.txtDiscountAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
			this.txtTaxAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
			this.txtTotalAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
			this.txtDepositAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
			this.txtBalanceAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
			this.txtCommissionAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
			this.cmdRemove = new GARRERIA.Base.Controls.GARRERIAButton();
			this.cmdEditRow = new GARRERIA.Base.Controls.GARRERIAButton();
			this.cmdAddRow = new GARRERIA.Base.Controls.GARRERIAButton();
			this.groupAmount = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.groupPriceInfo = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.groupBookingInfo = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.hmcArrive = new GARRERIA.Base.Controls.GARRERIAHourMinuteCom();
			this.chkHourly = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.groupPr_Info = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.groupAmount1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.btnNo_Show = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnUn_Cancel = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnUn_No_Show = new GARRERIA.Base.Controls.GARRERIAButton();
			this.lblStatus = new GARRERIA.Base.Controls.GARRERIALabel();
			this.btnAttach_Group = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnDetach_Group = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnSplit_Price = new GARRERIA.Base.Controls.GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
			this.groupBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
			this.groupHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
			this.palRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupAmount)).BeginInit();
			this.groupAmount.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupPriceInfo)).BeginInit();
			this.groupPriceInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBookingInfo)).BeginInit();
			this.groupBookingInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupPr_Info)).BeginInit();
			this.groupPr_Info.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupAmount1)).BeginInit();
			this.groupAmount1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(947, 26);
			// 
			// groupBottom
			// 
			this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupBottom.Appearance.Options.UseBackColor = true;
			this.groupBottom.Controls.Add(this.btnDetach_Group);
			this.groupBottom.Controls.Add(this.btnAttach_Group);
			this.groupBottom.Controls.Add(this.lblStatus);
			this.groupBottom.Controls.Add(this.btnUn_No_Show);
			this.groupBottom.Controls.Add(this.btnCancel);
			this.groupBottom.Controls.Add(this.btnUn_Cancel);
			this.groupBottom.Controls.Add(this.btnNo_Show);
			this.groupBottom.Controls.Add(this.cmdAddRow);
			this.groupBottom.Controls.Add(this.cmdEditRow);
			this.groupBottom.Controls.Add(this.cmdRemove);
			this.groupBottom.Location = new System.Drawing.Point(0, 439);
			this.groupBottom.Size = new System.Drawing.Size(937, 46);
			// 
			// groupBottom0
			// 
			this.groupBottom0.Location = new System.Drawing.Point(0, 485);
			this.groupBottom0.Size = new System.Drawing.Size(937, 52);
			// 
			// groupHeader
			// 
			this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupHeader.Appearance.Options.UseBackColor = true;
			this.groupHeader.Controls.Add(this.groupPr_Info);
			this.groupHeader.Controls.Add(this.groupBookingInfo);
			this.groupHeader.Controls.Add(this.groupPriceInfo);
			this.groupHeader.Controls.Add(this.groupAmount);
			this.groupHeader.Controls.Add(this.groupAmount1);
			this.groupHeader.Size = new System.Drawing.Size(937, 325);
			// 
			// groupGrid
			// 
			this.groupGrid.Location = new System.Drawing.Point(0, 325);
			this.groupGrid.Size = new System.Drawing.Size(937, 114);
			// 
			// palExtTop
			// 
			this.palExtTop.Size = new System.Drawing.Size(937, 0);
			// 
			// palRight
			// 
			this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palRight.Appearance.Options.UseBackColor = true;
			this.palRight.Location = new System.Drawing.Point(937, 0);
			this.palRight.Size = new System.Drawing.Size(10, 537);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(5, 537);
			// 
			// txtPr_detail_ID
			// 
			this.txtPr_detail_ID.BackColor = System.Drawing.Color.Transparent;
			this.txtPr_detail_ID.HelpText = "";
			this.txtPr_detail_ID.IsChanged = false;
			this.txtPr_detail_ID.LabelText = "Cus ID";
			this.txtPr_detail_ID.Location = new System.Drawing.Point(6, 4);
			this.txtPr_detail_ID.Name = "txtPr_detail_ID";
			this.txtPr_detail_ID.Size = new System.Drawing.Size(534, 20);
			this.txtPr_detail_ID.TabIndex = 19;
			this.txtPr_detail_ID.Text = "Cus ID";
			this.txtPr_detail_ID.TextIDLength = 102;
			this.txtPr_detail_ID.TextNameLength = 352;
			this.txtPr_detail_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtPr_detail_ID_Lookup);
			this.txtPr_detail_ID.Leave += new System.EventHandler(this.txtPr_detail_ID_Leave);
			// 
			// cmdOpenGuest
			// 
			this.cmdOpenGuest.HelpText = "";
			this.cmdOpenGuest.Location = new System.Drawing.Point(522, 27);
			this.cmdOpenGuest.Name = "cmdOpenGuest";
			this.cmdOpenGuest.Size = new System.Drawing.Size(20, 20);
			this.cmdOpenGuest.TabIndex = 20;
			this.cmdOpenGuest.Text = "...";
			this.cmdOpenGuest.ToolTip = "Select Guest";
			this.cmdOpenGuest.Click += new System.EventHandler(this.cmdOpenGuest_Click);
			// 
			// txtcboGuestTitle
			// 
			this.txtcboGuestTitle.BackColor = System.Drawing.Color.Transparent;
			this.txtcboGuestTitle.HelpText = "";
			this.txtcboGuestTitle.IsChanged = false;
			this.txtcboGuestTitle.LabelText = "Title";
			this.txtcboGuestTitle.Location = new System.Drawing.Point(6, 27);
			this.txtcboGuestTitle.Name = "txtcboGuestTitle";
			this.txtcboGuestTitle.Size = new System.Drawing.Size(182, 20);
			this.txtcboGuestTitle.TabIndex = 22;
			this.txtcboGuestTitle.Text = "Title";
			// 
			// txtFirst_Name
			// 
			this.txtFirst_Name.BackColor = System.Drawing.Color.Transparent;
			this.txtFirst_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtFirst_Name.HelpText = "";
			this.txtFirst_Name.LabelText = "First Name";
			this.txtFirst_Name.Location = new System.Drawing.Point(190, 27);
			this.txtFirst_Name.Name = "txtFirst_Name";
			this.txtFirst_Name.Size = new System.Drawing.Size(183, 20);
			this.txtFirst_Name.TabIndex = 1;
			this.txtFirst_Name.Text = "First Name";
			// 
			// txtLast_Name
			// 
			this.txtLast_Name.BackColor = System.Drawing.Color.Transparent;
			this.txtLast_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtLast_Name.HelpText = "";
			this.txtLast_Name.LabelText = "Last Name";
			this.txtLast_Name.Location = new System.Drawing.Point(376, 27);
			this.txtLast_Name.Name = "txtLast_Name";
			this.txtLast_Name.Size = new System.Drawing.Size(148, 20);
			this.txtLast_Name.TabIndex = 2;
			this.txtLast_Name.Text = "Last Name";
			// 
			// txtGuest_DOB
			// 
			this.txtGuest_DOB.BackColor = System.Drawing.Color.Transparent;
			this.txtGuest_DOB.HelpText = "";
			this.txtGuest_DOB.IsChanged = false;
			this.txtGuest_DOB.LabelText = "DOB";
			this.txtGuest_DOB.Location = new System.Drawing.Point(6, 50);
			this.txtGuest_DOB.Name = "txtGuest_DOB";
			this.txtGuest_DOB.Size = new System.Drawing.Size(181, 20);
			this.txtGuest_DOB.TabIndex = 12;
			this.txtGuest_DOB.Text = "DOB";
			// 
			// txtcboGender
			// 
			this.txtcboGender.BackColor = System.Drawing.Color.Transparent;
			this.txtcboGender.HelpText = "";
			this.txtcboGender.IsChanged = false;
			this.txtcboGender.LabelText = "Gender";
			this.txtcboGender.Location = new System.Drawing.Point(190, 50);
			this.txtcboGender.Name = "txtcboGender";
			this.txtcboGender.Size = new System.Drawing.Size(146, 20);
			this.txtcboGender.TabIndex = 18;
			this.txtcboGender.Text = "Gender";
			// 
			// txtcboReligion
			// 
			this.txtcboReligion.BackColor = System.Drawing.Color.Transparent;
			this.txtcboReligion.HelpText = "";
			this.txtcboReligion.IsChanged = false;
			this.txtcboReligion.LabelText = "Religion";
			this.txtcboReligion.Location = new System.Drawing.Point(376, 50);
			this.txtcboReligion.Name = "txtcboReligion";
			this.txtcboReligion.Size = new System.Drawing.Size(166, 20);
			this.txtcboReligion.TabIndex = 11;
			this.txtcboReligion.Text = "Religion";
			// 
			// txtcboNationality
			// 
			this.txtcboNationality.BackColor = System.Drawing.Color.Transparent;
			this.txtcboNationality.HelpText = "";
			this.txtcboNationality.IsChanged = false;
			this.txtcboNationality.LabelText = "Nationality";
			this.txtcboNationality.Location = new System.Drawing.Point(6, 73);
			this.txtcboNationality.Name = "txtcboNationality";
			this.txtcboNationality.Size = new System.Drawing.Size(181, 20);
			this.txtcboNationality.TabIndex = 10;
			this.txtcboNationality.Text = "Nationality";
			// 
			// txtcboCountryID
			// 
			this.txtcboCountryID.BackColor = System.Drawing.Color.Transparent;
			this.txtcboCountryID.HelpText = "";
			this.txtcboCountryID.IsChanged = false;
			this.txtcboCountryID.LabelText = "Country";
			this.txtcboCountryID.Location = new System.Drawing.Point(190, 73);
			this.txtcboCountryID.Name = "txtcboCountryID";
			this.txtcboCountryID.Size = new System.Drawing.Size(183, 20);
			this.txtcboCountryID.TabIndex = 4;
			this.txtcboCountryID.Text = "Country";
			// 
			// txtGuest_Address
			// 
			this.txtGuest_Address.BackColor = System.Drawing.Color.Transparent;
			this.txtGuest_Address.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtGuest_Address.HelpText = "";
			this.txtGuest_Address.LabelText = "Address";
			this.txtGuest_Address.Location = new System.Drawing.Point(6, 96);
			this.txtGuest_Address.Name = "txtGuest_Address";
			this.txtGuest_Address.Size = new System.Drawing.Size(536, 20);
			this.txtGuest_Address.TabIndex = 3;
			this.txtGuest_Address.Text = "Address";
			// 
			// txtGuest_Email
			// 
			this.txtGuest_Email.BackColor = System.Drawing.Color.Transparent;
			this.txtGuest_Email.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtGuest_Email.HelpText = "";
			this.txtGuest_Email.LabelText = "Email";
			this.txtGuest_Email.Location = new System.Drawing.Point(376, 119);
			this.txtGuest_Email.Name = "txtGuest_Email";
			this.txtGuest_Email.Size = new System.Drawing.Size(166, 20);
			this.txtGuest_Email.TabIndex = 7;
			this.txtGuest_Email.Text = "Email";
			// 
			// txtGuest_Phone
			// 
			this.txtGuest_Phone.BackColor = System.Drawing.Color.Transparent;
			this.txtGuest_Phone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtGuest_Phone.HelpText = "";
			this.txtGuest_Phone.LabelText = "Phone";
			this.txtGuest_Phone.Location = new System.Drawing.Point(6, 119);
			this.txtGuest_Phone.Name = "txtGuest_Phone";
			this.txtGuest_Phone.Size = new System.Drawing.Size(181, 20);
			this.txtGuest_Phone.TabIndex = 5;
			this.txtGuest_Phone.Text = "Phone";
			// 
			// txtGuest_Fax
			// 
			this.txtGuest_Fax.BackColor = System.Drawing.Color.Transparent;
			this.txtGuest_Fax.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtGuest_Fax.HelpText = "";
			this.txtGuest_Fax.LabelText = "Fax";
			this.txtGuest_Fax.Location = new System.Drawing.Point(190, 119);
			this.txtGuest_Fax.Name = "txtGuest_Fax";
			this.txtGuest_Fax.Size = new System.Drawing.Size(183, 20);
			this.txtGuest_Fax.TabIndex = 6;
			this.txtGuest_Fax.Text = "Fax";
			// 
			// txtcboIdentityType
			// 
			this.txtcboIdentityType.BackColor = System.Drawing.Color.Transparent;
			this.txtcboIdentityType.HelpText = "";
			this.txtcboIdentityType.IsChanged = false;
			this.txtcboIdentityType.LabelText = "Identity Type";
			this.txtcboIdentityType.Location = new System.Drawing.Point(6, 142);
			this.txtcboIdentityType.Name = "txtcboIdentityType";
			this.txtcboIdentityType.Size = new System.Drawing.Size(181, 20);
			this.txtcboIdentityType.TabIndex = 21;
			this.txtcboIdentityType.Text = "Identity Type";
			// 
			// txtIdentity_No
			// 
			this.txtIdentity_No.BackColor = System.Drawing.Color.Transparent;
			this.txtIdentity_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtIdentity_No.HelpText = "";
			this.txtIdentity_No.LabelText = "Identity No.";
			this.txtIdentity_No.Location = new System.Drawing.Point(190, 142);
			this.txtIdentity_No.Name = "txtIdentity_No";
			this.txtIdentity_No.Size = new System.Drawing.Size(183, 20);
			this.txtIdentity_No.TabIndex = 17;
			this.txtIdentity_No.Text = "Identity No.";
			// 
			// txtIdentityDate
			// 
			this.txtIdentityDate.BackColor = System.Drawing.Color.Transparent;
			this.txtIdentityDate.HelpText = "";
			this.txtIdentityDate.IsChanged = false;
			this.txtIdentityDate.LabelText = "Identity Date";
			this.txtIdentityDate.Location = new System.Drawing.Point(376, 142);
			this.txtIdentityDate.Name = "txtIdentityDate";
			this.txtIdentityDate.Size = new System.Drawing.Size(166, 20);
			this.txtIdentityDate.TabIndex = 13;
			this.txtIdentityDate.Text = "Identity Date";
			// 
			// txtVisa_No
			// 
			this.txtVisa_No.BackColor = System.Drawing.Color.Transparent;
			this.txtVisa_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtVisa_No.HelpText = "";
			this.txtVisa_No.LabelText = "Visa No.";
			this.txtVisa_No.Location = new System.Drawing.Point(6, 165);
			this.txtVisa_No.Name = "txtVisa_No";
			this.txtVisa_No.Size = new System.Drawing.Size(181, 20);
			this.txtVisa_No.TabIndex = 16;
			this.txtVisa_No.Text = "Visa No.";
			// 
			// txtVisa_Date
			// 
			this.txtVisa_Date.BackColor = System.Drawing.Color.Transparent;
			this.txtVisa_Date.HelpText = "";
			this.txtVisa_Date.IsChanged = false;
			this.txtVisa_Date.LabelText = "Visa Date";
			this.txtVisa_Date.Location = new System.Drawing.Point(190, 165);
			this.txtVisa_Date.Name = "txtVisa_Date";
			this.txtVisa_Date.Size = new System.Drawing.Size(183, 20);
			this.txtVisa_Date.TabIndex = 14;
			this.txtVisa_Date.Text = "Visa Date";
			// 
			// txtVisa_Expire_Date
			// 
			this.txtVisa_Expire_Date.BackColor = System.Drawing.Color.Transparent;
			this.txtVisa_Expire_Date.HelpText = "";
			this.txtVisa_Expire_Date.IsChanged = false;
			this.txtVisa_Expire_Date.LabelText = "Visa Expire Date";
			this.txtVisa_Expire_Date.Location = new System.Drawing.Point(376, 165);
			this.txtVisa_Expire_Date.Name = "txtVisa_Expire_Date";
			this.txtVisa_Expire_Date.Size = new System.Drawing.Size(166, 20);
			this.txtVisa_Expire_Date.TabIndex = 15;
			this.txtVisa_Expire_Date.Text = "Visa Expire Date";
			// 
			// cmdSelectRoom
			// 
			this.cmdSelectRoom.HelpText = "";
			this.cmdSelectRoom.Location = new System.Drawing.Point(358, 119);
			this.cmdSelectRoom.Name = "cmdSelectRoom";
			this.cmdSelectRoom.Size = new System.Drawing.Size(20, 20);
			this.cmdSelectRoom.TabIndex = 21;
			this.cmdSelectRoom.Text = "...";
			this.cmdSelectRoom.ToolTip = "Select room";
			this.cmdSelectRoom.Click += new System.EventHandler(this.cmdSelectRoom_Click);
			// 
			// txtRoomID
			// 
			this.txtRoomID.BackColor = System.Drawing.Color.Transparent;
			this.txtRoomID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtRoomID.HelpText = "";
			this.txtRoomID.LabelText = "Room name";
			this.txtRoomID.Location = new System.Drawing.Point(211, 119);
			this.txtRoomID.Name = "txtRoomID";
			this.txtRoomID.Size = new System.Drawing.Size(148, 20);
			this.txtRoomID.TabIndex = 20;
			this.txtRoomID.Text = "Room name";
			// 
			// txtBooking_Type
			// 
			this.txtBooking_Type.BackColor = System.Drawing.Color.Transparent;
			this.txtBooking_Type.HelpText = "";
			this.txtBooking_Type.IsChanged = false;
			this.txtBooking_Type.LabelText = "Booking Type";
			this.txtBooking_Type.Location = new System.Drawing.Point(5, 4);
			this.txtBooking_Type.Name = "txtBooking_Type";
			this.txtBooking_Type.Size = new System.Drawing.Size(201, 20);
			this.txtBooking_Type.TabIndex = 16;
			this.txtBooking_Type.Text = "Booking Type";
			// 
			// txtTranNo
			// 
			this.txtTranNo.BackColor = System.Drawing.Color.Transparent;
			this.txtTranNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtTranNo.HelpText = "";
			this.txtTranNo.LabelText = "Booking No.";
			this.txtTranNo.Location = new System.Drawing.Point(5, 27);
			this.txtTranNo.Name = "txtTranNo";
			this.txtTranNo.Size = new System.Drawing.Size(201, 20);
			this.txtTranNo.TabIndex = 11;
			this.txtTranNo.Text = "Booking No.";
			// 
			// txtTranDate
			// 
			this.txtTranDate.BackColor = System.Drawing.Color.Transparent;
			this.txtTranDate.HelpText = "";
			this.txtTranDate.IsChanged = false;
			this.txtTranDate.LabelText = "Booking Date";
			this.txtTranDate.Location = new System.Drawing.Point(211, 27);
			this.txtTranDate.Name = "txtTranDate";
			this.txtTranDate.Size = new System.Drawing.Size(167, 20);
			this.txtTranDate.TabIndex = 10;
			this.txtTranDate.Text = "Booking Date";
			// 
			// txtSeason_ID
			// 
			this.txtSeason_ID.BackColor = System.Drawing.Color.Transparent;
			this.txtSeason_ID.HelpText = "";
			this.txtSeason_ID.IsChanged = false;
			this.txtSeason_ID.LabelText = "Season";
			this.txtSeason_ID.Location = new System.Drawing.Point(5, 50);
			this.txtSeason_ID.Name = "txtSeason_ID";
			this.txtSeason_ID.Size = new System.Drawing.Size(201, 20);
			this.txtSeason_ID.TabIndex = 9;
			this.txtSeason_ID.Text = "Season";
			this.txtSeason_ID.ComboChange += new System.EventHandler(this.txtSeason_ID_ComboChange);
			// 
			// txtMarket_ID
			// 
			this.txtMarket_ID.BackColor = System.Drawing.Color.Transparent;
			this.txtMarket_ID.HelpText = "";
			this.txtMarket_ID.IsChanged = false;
			this.txtMarket_ID.LabelText = "Market";
			this.txtMarket_ID.Location = new System.Drawing.Point(211, 50);
			this.txtMarket_ID.Name = "txtMarket_ID";
			this.txtMarket_ID.Size = new System.Drawing.Size(167, 20);
			this.txtMarket_ID.TabIndex = 8;
			this.txtMarket_ID.Text = "Market";
			this.txtMarket_ID.ComboChange += new System.EventHandler(this.txtMarket_ID_ComboChange);
			// 
			// txtArrive_Date
			// 
			this.txtArrive_Date.BackColor = System.Drawing.Color.Transparent;
			this.txtArrive_Date.HelpText = "";
			this.txtArrive_Date.IsChanged = false;
			this.txtArrive_Date.LabelText = "Arrive Date";
			this.txtArrive_Date.Location = new System.Drawing.Point(5, 73);
			this.txtArrive_Date.Name = "txtArrive_Date";
			this.txtArrive_Date.Size = new System.Drawing.Size(167, 20);
			this.txtArrive_Date.TabIndex = 18;
			this.txtArrive_Date.Text = "Arrive Date";
			this.txtArrive_Date.Leave += new System.EventHandler(this.Date_Leave);
			// 
			// txtDepart_Date
			// 
			this.txtDepart_Date.BackColor = System.Drawing.Color.Transparent;
			this.txtDepart_Date.HelpText = "";
			this.txtDepart_Date.IsChanged = false;
			this.txtDepart_Date.LabelText = "Depart Date";
			this.txtDepart_Date.Location = new System.Drawing.Point(211, 73);
			this.txtDepart_Date.Name = "txtDepart_Date";
			this.txtDepart_Date.Size = new System.Drawing.Size(167, 20);
			this.txtDepart_Date.TabIndex = 19;
			this.txtDepart_Date.Text = "Depart Date";
			this.txtDepart_Date.Leave += new System.EventHandler(this.Date_Leave);
			// 
			// txtRelease_Date
			// 
			this.txtRelease_Date.BackColor = System.Drawing.Color.Transparent;
			this.txtRelease_Date.HelpText = "";
			this.txtRelease_Date.IsChanged = false;
			this.txtRelease_Date.LabelText = "Release Date";
			this.txtRelease_Date.Location = new System.Drawing.Point(211, 96);
			this.txtRelease_Date.Name = "txtRelease_Date";
			this.txtRelease_Date.Size = new System.Drawing.Size(167, 20);
			this.txtRelease_Date.TabIndex = 3;
			this.txtRelease_Date.Text = "Release Date";
			// 
			// txtRelease_Day
			// 
			this.txtRelease_Day.BackColor = System.Drawing.Color.Transparent;
			this.txtRelease_Day.HelpText = "";
			this.txtRelease_Day.IsChanged = false;
			this.txtRelease_Day.LabelText = "Release Day";
			this.txtRelease_Day.Location = new System.Drawing.Point(5, 96);
			this.txtRelease_Day.Max = new decimal(new int[] {0, 0, 0, 0});
			this.txtRelease_Day.Min = new decimal(new int[] {0, 0, 0, 0});
			this.txtRelease_Day.Name = "txtRelease_Day";
			this.txtRelease_Day.Size = new System.Drawing.Size(122, 20);
			this.txtRelease_Day.TabIndex = 2;
			this.txtRelease_Day.Text = "Release Day";
			// 
			// txtcboRoom_Class_ID
			// 
			this.txtcboRoom_Class_ID.BackColor = System.Drawing.Color.Transparent;
			this.txtcboRoom_Class_ID.HelpText = "";
			this.txtcboRoom_Class_ID.IsChanged = false;
			this.txtcboRoom_Class_ID.LabelText = "Room Class";
			this.txtcboRoom_Class_ID.Location = new System.Drawing.Point(5, 119);
			this.txtcboRoom_Class_ID.Name = "txtcboRoom_Class_ID";
			this.txtcboRoom_Class_ID.Size = new System.Drawing.Size(201, 20);
			this.txtcboRoom_Class_ID.TabIndex = 12;
			this.txtcboRoom_Class_ID.Text = "Room Class";
			this.txtcboRoom_Class_ID.ComboChange += new System.EventHandler(this.txtcboRoom_Class_ID_ComboChange);
			// 
			// txtUnitPrice
			// 
			this.txtUnitPrice.BackColor = System.Drawing.Color.Transparent;
			this.txtUnitPrice.HelpText = "";
			this.txtUnitPrice.IsChanged = false;
			this.txtUnitPrice.LabelText = "Price";
			this.txtUnitPrice.Location = new System.Drawing.Point(216, 26);
			this.txtUnitPrice.Max = new decimal(new int[] {0, 0, 0, 0});
			this.txtUnitPrice.Min = new decimal(new int[] {0, 0, 0, 0});
			this.txtUnitPrice.Name = "txtUnitPrice";
			this.txtUnitPrice.Size = new System.Drawing.Size(157, 20);
			this.txtUnitPrice.TabIndex = 17;
			this.txtUnitPrice.Text = "Price";
			this.txtUnitPrice.Leave += new System.EventHandler(this.txtUnitPrice_Leave);
			// 
			// txtPax
			// 
			this.txtPax.BackColor = System.Drawing.Color.Transparent;
			this.txtPax.HelpText = "";
			this.txtPax.IsChanged = false;
			this.txtPax.LabelText = "Pax";
			this.txtPax.Location = new System.Drawing.Point(4, 142);
			this.txtPax.Max = new decimal(new int[] {0, 0, 0, 0});
			this.txtPax.Min = new decimal(new int[] {0, 0, 0, 0});
			this.txtPax.Name = "txtPax";
			this.txtPax.Size = new System.Drawing.Size(123, 20);
			this.txtPax.TabIndex = 14;
			this.txtPax.Text = "Pax";
			this.txtPax.Leave += new System.EventHandler(this.txtPax_Leave);
			// 
			// txtVat_Tax_Id
			// 
			this.txtVat_Tax_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtVat_Tax_Id.HelpText = "";
			this.txtVat_Tax_Id.LabelLength = 80;
			this.txtVat_Tax_Id.LabelText = "Vat Tax";
			this.txtVat_Tax_Id.Location = new System.Drawing.Point(6, 96);
			this.txtVat_Tax_Id.Name = "txtVat_Tax_Id";
			this.txtVat_Tax_Id.Size = new System.Drawing.Size(206, 20);
			this.txtVat_Tax_Id.TabIndex = 19;
			this.txtVat_Tax_Id.Text = "Vat Tax";
			this.txtVat_Tax_Id.TextIDLength = 46;
			this.txtVat_Tax_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtVat_Tax_Id_Lookup);
			this.txtVat_Tax_Id.IdLeave += new GARRERIA.Base.Controls.IdLeaveEventHandler(this.txtVat_Tax_Id_IdLeave);
			// 
			// txtRate_Type_ID
			// 
			this.txtRate_Type_ID.BackColor = System.Drawing.Color.Transparent;
			this.txtRate_Type_ID.HelpText = "";
			this.txtRate_Type_ID.IsChanged = false;
			this.txtRate_Type_ID.LabelText = "Rate Type";
			this.txtRate_Type_ID.Location = new System.Drawing.Point(6, 26);
			this.txtRate_Type_ID.Name = "txtRate_Type_ID";
			this.txtRate_Type_ID.Size = new System.Drawing.Size(206, 20);
			this.txtRate_Type_ID.TabIndex = 9;
			this.txtRate_Type_ID.Text = "Rate Type";
			this.txtRate_Type_ID.ComboChange += new System.EventHandler(this.txtRate_Type_ID_ComboChange);
			// 
			// txtService_Rate
			// 
			this.txtService_Rate.BackColor = System.Drawing.Color.Transparent;
			this.txtService_Rate.HelpText = "";
			this.txtService_Rate.IsChanged = false;
			this.txtService_Rate.LabelText = "Service Rate";
			this.txtService_Rate.Location = new System.Drawing.Point(216, 96);
			this.txtService_Rate.Max = new decimal(new int[] {0, 0, 0, 0});
			this.txtService_Rate.Min = new decimal(new int[] {0, 0, 0, 0});
			this.txtService_Rate.Name = "txtService_Rate";
			this.txtService_Rate.Size = new System.Drawing.Size(178, 20);
			this.txtService_Rate.TabIndex = 16;
			this.txtService_Rate.Text = "Service Rate";
			this.txtService_Rate.Leave += new System.EventHandler(this.txtService_Rate_Leave);
			// 
			// txtDiscount_Type
			// 
			this.txtDiscount_Type.BackColor = System.Drawing.Color.Transparent;
			this.txtDiscount_Type.HelpText = "";
			this.txtDiscount_Type.IsChanged = false;
			this.txtDiscount_Type.LabelText = "Discount Type";
			this.txtDiscount_Type.Location = new System.Drawing.Point(6, 48);
			this.txtDiscount_Type.Name = "txtDiscount_Type";
			this.txtDiscount_Type.Size = new System.Drawing.Size(206, 20);
			this.txtDiscount_Type.TabIndex = 10;
			this.txtDiscount_Type.Text = "Discount Type";
			this.txtDiscount_Type.ComboChange += new System.EventHandler(this.txtDiscount_Type_ComboChange);
			// 
			// txtDiscount
			// 
			this.txtDiscount.BackColor = System.Drawing.Color.Transparent;
			this.txtDiscount.HelpText = "";
			this.txtDiscount.IsChanged = false;
			this.txtDiscount.LabelText = "Discount";
			this.txtDiscount.Location = new System.Drawing.Point(216, 48);
			this.txtDiscount.Max = new decimal(new int[] {0, 0, 0, 0});
			this.txtDiscount.Min = new decimal(new int[] {0, 0, 0, 0});
			this.txtDiscount.Name = "txtDiscount";
			this.txtDiscount.Size = new System.Drawing.Size(178, 20);
			this.txtDiscount.TabIndex = 11;
			this.txtDiscount.Text = "Discount";
			this.txtDiscount.Leave += new System.EventHandler(this.NumericCom_Leave);
			// 
			// txtCommision_Type
			// 
			this.txtCommision_Type.BackColor = System.Drawing.Color.Transparent;
			this.txtCommision_Type.HelpText = "";
			this.txtCommision_Type.IsChanged = false;
			this.txtCommision_Type.LabelText = "Commision Type";
			this.txtCommision_Type.Location = new System.Drawing.Point(6, 72);
			this.txtCommision_Type.Name = "txtCommision_Type";
			this.txtCommision_Type.Size = new System.Drawing.Size(206, 20);
			this.txtCommision_Type.TabIndex = 12;
			this.txtCommision_Type.Text = "Commision Type";
			this.txtCommision_Type.ComboChange += new System.EventHandler(this.txtCommision_Type_ComboChange);
			// 
			// txtCommision
			// 
			this.txtCommision.BackColor = System.Drawing.Color.Transparent;
			this.txtCommision.HelpText = "";
			this.txtCommision.IsChanged = false;
			this.txtCommision.LabelText = "Commision";
			this.txtCommision.Location = new System.Drawing.Point(216, 72);
			this.txtCommision.Max = new decimal(new int[] {0, 0, 0, 0});
			this.txtCommision.Min = new decimal(new int[] {0, 0, 0, 0});
			this.txtCommision.Name = "txtCommision";
			this.txtCommision.Size = new System.Drawing.Size(178, 20);
			this.txtCommision.TabIndex = 13;
			this.txtCommision.Text = "Commision";
			this.txtCommision.Leave += new System.EventHandler(this.NumericCom_Leave);
			// 
			// txtCurrency_ID
			// 
			this.txtCurrency_ID.BackColor = System.Drawing.Color.Transparent;
			this.txtCurrency_ID.HelpText = "";
			this.txtCurrency_ID.IsChanged = false;
			this.txtCurrency_ID.LabelText = "Currency ID";
			this.txtCurrency_ID.Location = new System.Drawing.Point(6, 4);
			this.txtCurrency_ID.Name = "txtCurrency_ID";
			this.txtCurrency_ID.Size = new System.Drawing.Size(206, 20);
			this.txtCurrency_ID.TabIndex = 17;
			this.txtCurrency_ID.Text = "Currency ID";
			this.txtCurrency_ID.ComboChange += new System.EventHandler(this.txtCurrency_ID_ComboChange);
			// 
			// txtExchange_Rate
			// 
			this.txtExchange_Rate.BackColor = System.Drawing.Color.Transparent;
			this.txtExchange_Rate.HelpText = "";
			this.txtExchange_Rate.IsChanged = false;
			this.txtExchange_Rate.LabelText = "Exchange Rate";
			this.txtExchange_Rate.Location = new System.Drawing.Point(216, 3);
			this.txtExchange_Rate.Max = new decimal(new int[] {0, 0, 0, 0});
			this.txtExchange_Rate.Min = new decimal(new int[] {0, 0, 0, 0});
			this.txtExchange_Rate.Name = "txtExchange_Rate";
			this.txtExchange_Rate.Size = new System.Drawing.Size(178, 20);
			this.txtExchange_Rate.TabIndex = 18;
			this.txtExchange_Rate.Text = "Exchange Rate";
			// 
			// txtAmount
			// 
			this.txtAmount.BackColor = System.Drawing.Color.Transparent;
			this.txtAmount.HelpText = "";
			this.txtAmount.LabelLength = 100;
			this.txtAmount.LabelText = "Amount";
			this.txtAmount.Location = new System.Drawing.Point(5, 3);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(235, 20);
			this.txtAmount.TabIndex = 4;
			this.txtAmount.Text = "Amount";
			// 
			// txtServiceAmount
			// 
			this.txtServiceAmount.BackColor = System.Drawing.Color.Transparent;
			this.txtServiceAmount.HelpText = "";
			this.txtServiceAmount.LabelLength = 100;
			this.txtServiceAmount.LabelText = "Service Amount";
			this.txtServiceAmount.Location = new System.Drawing.Point(5, 26);
			this.txtServiceAmount.Name = "txtServiceAmount";
			this.txtServiceAmount.Size = new System.Drawing.Size(235, 20);
			this.txtServiceAmount.TabIndex = 11;
			this.txtServiceAmount.Text = "Service Amount";
			// 
			// txtDiscountAmount
			// 
			this.txtDiscountAmount.BackColor = System.Drawing.Color.Transparent;
			this.txtDiscountAmount.HelpText = "";
			this.txtDiscountAmount.LabelLength = 100;
			this.txtDiscountAmount.LabelText = "Discount Amount";
			this.txtDiscountAmount.Location = new System.Drawing.Point(6, 50);
			this.txtDiscountAmount.Name = "txtDiscountAmount";
			this.txtDiscountAmount.Size = new System.Drawing.Size(235, 20);
			this.txtDiscountAmount.TabIndex = 12;
			this.txtDiscountAmount.Text = "Discount Amount";
			// 
			// txtTaxAmount
			// 
			this.txtTaxAmount.BackColor = System.Drawing.Color.Transparent;
			this.txtTaxAmount.HelpText = "";
			this.txtTaxAmount.LabelLength = 100;
			this.txtTaxAmount.LabelText = "Tax Amount";
			this.txtTaxAmount.Location = new System.Drawing.Point(6, 74);
			this.txtTaxAmount.Name = "txtTaxAmount";
			this.txtTaxAmount.Size = new System.Drawing.Size(235, 20);
			this.txtTaxAmount.TabIndex = 13;
			this.txtTaxAmount.Text = "Tax Amount";
			// 
			// txtTotalAmount
			// 
			this.txtTotalAmount.BackColor = System.Drawing.Color.Transparent;
			this.txtTotalAmount.HelpText = "";
			this.txtTotalAmount.LabelLength = 100;
			this.txtTotalAmount.LabelText = "Total Amount";
			this.txtTotalAmount.Location = new System.Drawing.Point(6, 96);
			this.txtTotalAmount.Name = "txtTotalAmount";
			this.txtTotalAmount.Size = new System.Drawing.Size(235, 20);
			this.txtTotalAmount.TabIndex = 14;
			this.txtTotalAmount.Text = "Total Amount";
			// 
			// txtDepositAmount
			// 
			this.txtDepositAmount.BackColor = System.Drawing.Color.Transparent;
			this.txtDepositAmount.HelpText = "";
			this.txtDepositAmount.LabelLength = 100;
			this.txtDepositAmount.LabelText = "Deposit Amount";
			this.txtDepositAmount.Location = new System.Drawing.Point(7, 3);
			this.txtDepositAmount.Name = "txtDepositAmount";
			this.txtDepositAmount.Size = new System.Drawing.Size(235, 20);
			this.txtDepositAmount.TabIndex = 16;
			this.txtDepositAmount.Text = "Deposit Amount";
			// 
			// txtBalanceAmount
			// 
			this.txtBalanceAmount.BackColor = System.Drawing.Color.Transparent;
			this.txtBalanceAmount.HelpText = "";
			this.txtBalanceAmount.LabelLength = 100;
			this.txtBalanceAmount.LabelText = "Balance Amount";
			this.txtBalanceAmount.Location = new System.Drawing.Point(7, 26);
			this.txtBalanceAmount.Name = "txtBalanceAmount";
			this.txtBalanceAmount.Size = new System.Drawing.Size(235, 20);
			this.txtBalanceAmount.TabIndex = 5;
			this.txtBalanceAmount.Text = "Balance Amount";
			// 
			// txtCommissionAmount
			// 
			this.txtCommissionAmount.BackColor = System.Drawing.Color.Transparent;
			this.txtCommissionAmount.HelpText = "";
			this.txtCommissionAmount.LabelLength = 100;
			this.txtCommissionAmount.LabelText = "Commission Amount";
			this.txtCommissionAmount.Location = new System.Drawing.Point(7, 50);
			this.txtCommissionAmount.Name = "txtCommissionAmount";
			this.txtCommissionAmount.Size = new System.Drawing.Size(235, 20);
			this.txtCommissionAmount.TabIndex = 15;
			this.txtCommissionAmount.Text = "Commission Amount";
			// 
			// cmdRemove
			// 
			this.cmdRemove.HelpText = "";
			this.cmdRemove.Location = new System.Drawing.Point(133, 7);
			this.cmdRemove.Name = "cmdRemove";
			this.cmdRemove.Size = new System.Drawing.Size(57, 31);
			this.cmdRemove.TabIndex = 5;
			this.cmdRemove.Text = "Remove";
			this.cmdRemove.Click += new System.EventHandler(this.cmdGrid_Guest_Click);
			// 
			// cmdEditRow
			// 
			this.cmdEditRow.HelpText = "";
			this.cmdEditRow.Location = new System.Drawing.Point(69, 7);
			this.cmdEditRow.Name = "cmdEditRow";
			this.cmdEditRow.Size = new System.Drawing.Size(57, 31);
			this.cmdEditRow.TabIndex = 4;
			this.cmdEditRow.Text = "Edit";
			this.cmdEditRow.Click += new System.EventHandler(this.cmdGrid_Guest_Click);
			// 
			// cmdAddRow
			// 
			this.cmdAddRow.HelpText = "";
			this.cmdAddRow.Location = new System.Drawing.Point(6, 7);
			this.cmdAddRow.Name = "cmdAddRow";
			this.cmdAddRow.Size = new System.Drawing.Size(57, 31);
			this.cmdAddRow.TabIndex = 3;
			this.cmdAddRow.Text = "Add";
			this.cmdAddRow.Click += new System.EventHandler(this.cmdGrid_Guest_Click);
			// 
			// groupAmount
			// 
			this.groupAmount.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupAmount.Appearance.Options.UseBackColor = true;
			this.groupAmount.BorderColor = System.Drawing.Color.Empty;
			this.groupAmount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupAmount.Controls.Add(this.txtAmount);
			this.groupAmount.Controls.Add(this.txtServiceAmount);
			this.groupAmount.Controls.Add(this.txtDiscountAmount);
			this.groupAmount.Controls.Add(this.txtTaxAmount);
			this.groupAmount.Controls.Add(this.txtTotalAmount);
			this.groupAmount.Location = new System.Drawing.Point(405, 201);
			this.groupAmount.Name = "groupAmount";
			this.groupAmount.Size = new System.Drawing.Size(247, 122);
			this.groupAmount.SkinBackColor = System.Drawing.SystemColors.Control;
			this.groupAmount.TabIndex = 24;
			// 
			// groupPriceInfo
			// 
			this.groupPriceInfo.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupPriceInfo.Appearance.Options.UseBackColor = true;
			this.groupPriceInfo.BorderColor = System.Drawing.Color.Empty;
			this.groupPriceInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupPriceInfo.Controls.Add(this.txtCurrency_ID);
			this.groupPriceInfo.Controls.Add(this.txtExchange_Rate);
			this.groupPriceInfo.Controls.Add(this.txtRate_Type_ID);
			this.groupPriceInfo.Controls.Add(this.txtUnitPrice);
			this.groupPriceInfo.Controls.Add(this.btnSplit_Price);
			this.groupPriceInfo.Controls.Add(this.txtDiscount_Type);
			this.groupPriceInfo.Controls.Add(this.txtDiscount);
			this.groupPriceInfo.Controls.Add(this.txtCommision_Type);
			this.groupPriceInfo.Controls.Add(this.txtCommision);
			this.groupPriceInfo.Controls.Add(this.txtVat_Tax_Id);
			this.groupPriceInfo.Controls.Add(this.txtService_Rate);
			this.groupPriceInfo.Location = new System.Drawing.Point(3, 201);
			this.groupPriceInfo.Name = "groupPriceInfo";
			this.groupPriceInfo.Size = new System.Drawing.Size(400, 122);
			this.groupPriceInfo.SkinBackColor = System.Drawing.SystemColors.Control;
			this.groupPriceInfo.TabIndex = 25;
			// 
			// groupBookingInfo
			// 
			this.groupBookingInfo.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupBookingInfo.Appearance.Options.UseBackColor = true;
			this.groupBookingInfo.BorderColor = System.Drawing.Color.Empty;
			this.groupBookingInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupBookingInfo.Controls.Add(this.hmcArrive);
			this.groupBookingInfo.Controls.Add(this.chkHourly);
			this.groupBookingInfo.Controls.Add(this.txtBooking_Type);
			this.groupBookingInfo.Controls.Add(this.txtTranNo);
			this.groupBookingInfo.Controls.Add(this.txtTranDate);
			this.groupBookingInfo.Controls.Add(this.txtSeason_ID);
			this.groupBookingInfo.Controls.Add(this.txtMarket_ID);
			this.groupBookingInfo.Controls.Add(this.txtArrive_Date);
			this.groupBookingInfo.Controls.Add(this.txtDepart_Date);
			this.groupBookingInfo.Controls.Add(this.txtRelease_Day);
			this.groupBookingInfo.Controls.Add(this.txtRelease_Date);
			this.groupBookingInfo.Controls.Add(this.txtcboRoom_Class_ID);
			this.groupBookingInfo.Controls.Add(this.txtRoomID);
			this.groupBookingInfo.Controls.Add(this.cmdSelectRoom);
			this.groupBookingInfo.Controls.Add(this.txtPax);
			this.groupBookingInfo.Controls.Add(this.txtComments);
			this.groupBookingInfo.Location = new System.Drawing.Point(551, 5);
			this.groupBookingInfo.Name = "groupBookingInfo";
			this.groupBookingInfo.Size = new System.Drawing.Size(382, 189);
			this.groupBookingInfo.SkinBackColor = System.Drawing.SystemColors.Control;
			this.groupBookingInfo.TabIndex = 26;
			// 
			// hmcArrive
			// 
			this.hmcArrive.BackColor = System.Drawing.Color.Transparent;
			this.hmcArrive.HelpText = "";
			this.hmcArrive.LabelLength = 0;
			this.hmcArrive.LabelText = "";
			this.hmcArrive.Location = new System.Drawing.Point(126, 96);
			this.hmcArrive.Name = "hmcArrive";
			this.hmcArrive.Size = new System.Drawing.Size(80, 20);
			this.hmcArrive.TabIndex = 24;
			// 
			// chkHourly
			// 
			this.chkHourly.BackColor = System.Drawing.Color.Transparent;
			this.chkHourly.HelpText = "";
			this.chkHourly.LabelLenght = 65;
			this.chkHourly.LabelText = "Hourly";
			this.chkHourly.Location = new System.Drawing.Point(211, 4);
			this.chkHourly.Name = "chkHourly";
			this.chkHourly.Size = new System.Drawing.Size(85, 20);
			this.chkHourly.TabIndex = 23;
			this.chkHourly.Text = "Hourly";
			// 
			// txtComments
			// 
			this.txtComments.BackColor = System.Drawing.Color.Transparent;
			this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtComments.HelpText = "";
			this.txtComments.LabelText = "Remarks";
			this.txtComments.Location = new System.Drawing.Point(5, 165);
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size(373, 20);
			this.txtComments.TabIndex = 22;
			this.txtComments.Text = "Remarks";
			// 
			// groupPr_Info
			// 
			this.groupPr_Info.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupPr_Info.Appearance.Options.UseBackColor = true;
			this.groupPr_Info.BorderColor = System.Drawing.Color.Empty;
			this.groupPr_Info.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupPr_Info.Controls.Add(this.txtPr_detail_ID);
			this.groupPr_Info.Controls.Add(this.txtcboGuestTitle);
			this.groupPr_Info.Controls.Add(this.txtFirst_Name);
			this.groupPr_Info.Controls.Add(this.txtLast_Name);
			this.groupPr_Info.Controls.Add(this.cmdOpenGuest);
			this.groupPr_Info.Controls.Add(this.txtGuest_DOB);
			this.groupPr_Info.Controls.Add(this.txtcboGender);
			this.groupPr_Info.Controls.Add(this.txtcboReligion);
			this.groupPr_Info.Controls.Add(this.txtcboNationality);
			this.groupPr_Info.Controls.Add(this.txtcboCountryID);
			this.groupPr_Info.Controls.Add(this.txtGuest_Address);
			this.groupPr_Info.Controls.Add(this.txtGuest_Phone);
			this.groupPr_Info.Controls.Add(this.txtGuest_Fax);
			this.groupPr_Info.Controls.Add(this.txtGuest_Email);
			this.groupPr_Info.Controls.Add(this.txtcboIdentityType);
			this.groupPr_Info.Controls.Add(this.txtIdentity_No);
			this.groupPr_Info.Controls.Add(this.txtIdentityDate);
			this.groupPr_Info.Controls.Add(this.txtVisa_No);
			this.groupPr_Info.Controls.Add(this.txtVisa_Date);
			this.groupPr_Info.Controls.Add(this.txtVisa_Expire_Date);
			this.groupPr_Info.Location = new System.Drawing.Point(3, 5);
			this.groupPr_Info.Name = "groupPr_Info";
			this.groupPr_Info.Size = new System.Drawing.Size(546, 189);
			this.groupPr_Info.SkinBackColor = System.Drawing.SystemColors.Control;
			this.groupPr_Info.TabIndex = 27;
			// 
			// groupAmount1
			// 
			this.groupAmount1.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupAmount1.Appearance.Options.UseBackColor = true;
			this.groupAmount1.BorderColor = System.Drawing.Color.Empty;
			this.groupAmount1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupAmount1.Controls.Add(this.txtDepositAmount);
			this.groupAmount1.Controls.Add(this.txtCommissionAmount);
			this.groupAmount1.Controls.Add(this.txtBalanceAmount);
			this.groupAmount1.Location = new System.Drawing.Point(655, 201);
			this.groupAmount1.Name = "groupAmount1";
			this.groupAmount1.Size = new System.Drawing.Size(278, 122);
			this.groupAmount1.SkinBackColor = System.Drawing.SystemColors.Control;
			this.groupAmount1.TabIndex = 28;
			// 
			// btnNo_Show
			// 
			this.btnNo_Show.HelpText = "";
			this.btnNo_Show.Location = new System.Drawing.Point(861, 6);
			this.btnNo_Show.Name = "btnNo_Show";
			this.btnNo_Show.Size = new System.Drawing.Size(68, 31);
			this.btnNo_Show.TabIndex = 6;
			this.btnNo_Show.Text = "No show";
			this.btnNo_Show.Click += new System.EventHandler(this.btnNo_Show_Click);
			// 
			// btnUn_Cancel
			// 
			this.btnUn_Cancel.HelpText = "";
			this.btnUn_Cancel.Location = new System.Drawing.Point(861, 6);
			this.btnUn_Cancel.Name = "btnUn_Cancel";
			this.btnUn_Cancel.Size = new System.Drawing.Size(68, 31);
			this.btnUn_Cancel.TabIndex = 7;
			this.btnUn_Cancel.Text = "Un cancel";
			this.btnUn_Cancel.Click += new System.EventHandler(this.btnUn_Cancel_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.HelpText = "";
			this.btnCancel.Location = new System.Drawing.Point(861, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(68, 31);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnUn_No_Show
			// 
			this.btnUn_No_Show.HelpText = "";
			this.btnUn_No_Show.Location = new System.Drawing.Point(861, 6);
			this.btnUn_No_Show.Name = "btnUn_No_Show";
			this.btnUn_No_Show.Size = new System.Drawing.Size(68, 31);
			this.btnUn_No_Show.TabIndex = 9;
			this.btnUn_No_Show.Text = "Un no show";
			this.btnUn_No_Show.Click += new System.EventHandler(this.btnUn_No_Show_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus.ForeColor = System.Drawing.Color.Red;
			this.lblStatus.HelpText = "";
			this.lblStatus.Location = new System.Drawing.Point(658, 9);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(0, 24);
			this.lblStatus.TabIndex = 10;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnAttach_Group
			// 
			this.btnAttach_Group.HelpText = "";
			this.btnAttach_Group.Location = new System.Drawing.Point(551, 6);
			this.btnAttach_Group.Name = "btnAttach_Group";
			this.btnAttach_Group.Size = new System.Drawing.Size(95, 31);
			this.btnAttach_Group.TabIndex = 11;
			this.btnAttach_Group.Text = "Attach group";
			this.btnAttach_Group.Click += new System.EventHandler(this.btnAttach_Group_Click);
			// 
			// btnDetach_Group
			// 
			this.btnDetach_Group.HelpText = "";
			this.btnDetach_Group.Location = new System.Drawing.Point(551, 6);
			this.btnDetach_Group.Name = "btnDetach_Group";
			this.btnDetach_Group.Size = new System.Drawing.Size(95, 31);
			this.btnDetach_Group.TabIndex = 12;
			this.btnDetach_Group.Text = "Detach group";
			this.btnDetach_Group.Click += new System.EventHandler(this.btnDetach_Group_Click);
			// 
			// btnSplit_Price
			// 
			this.btnSplit_Price.HelpText = "";
			this.btnSplit_Price.Location = new System.Drawing.Point(376, 26);
			this.btnSplit_Price.Name = "btnSplit_Price";
			this.btnSplit_Price.Size = new System.Drawing.Size(18, 20);
			this.btnSplit_Price.TabIndex = 13;
			this.btnSplit_Price.Text = "|";
			this.btnSplit_Price.Click += new System.EventHandler(this.btnSplit_Price_Click);
			// 
			// FrmHotel_Booking_Individual
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(947, 563);
			this.Name = "FrmHotel_Booking_Individual";
			this.Text = "FrmHotel_Booking_Individual";
			((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
			this.groupBottom.ResumeLayout(false);
			this.groupBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
			this.groupHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
			this.palRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupAmount)).EndInit();
			this.groupAmount.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupPriceInfo)).EndInit();
			this.groupPriceInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBookingInfo)).EndInit();
			this.groupBookingInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupPr_Info)).EndInit();
			this.groupPr_Info.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupAmount1)).EndInit();
			this.groupAmount1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

    }
}
