/*
 * Shows a dialog where the user picks a report period from a combo of ReportPeriod presets, with
 * start and end dates in two date editors, and optionally a book type (cbType_SA) or an account
 * type (cbTypeTK) loaded from the database. The constructors differ only in how the period list is
 * loaded and preselected, and in which type combo they fill through LoadTypeSA or LoadTypeTk. Each
 * constructor calls LoadLayout first, so the visibility that the loaders set later takes
 * precedence. BtOK_Click copies the choices into the public properties and closes with
 * DialogResult.OK, and the caller reads those properties afterwards. Both loaders store their
 * table in m_TableCondittion, and BtOK_Click looks up the chosen book type in that table.
 */
using CastHelpers;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.Tools;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GARRERIA.Base.Forms
{
	public partial class FrmGetPeriod : FrmBaseForm
	{
		#region --- VARIABLE ---
		/// <summary>
		/// The chosen period. BtOK_Click sets it only while cbPeriod is visible, and the
		/// constructor with isShowCboTk presets it. Otherwise it stays null unless the caller
		/// assigns it.
		/// </summary>
		private ReportPeriod m_Period;
		/// <summary>
		/// The key of the chosen book type, taken from cbType_SA on OK. It stays empty when that
		/// combo is hidden or its value fails the length check.
		/// </summary>
		private string m_Condittion = string.Empty;
		private string m_TypeData_Base = string.Empty;
		private string m_Time_TMP = string.Empty;
		/// <summary>
		/// Holds the table most recently loaded by LoadTypeSA or LoadTypeTk, each of which replaces
		/// it. It has a primary key on its key column, so Rows.Find works on it.
		/// </summary>
		private DataTable m_TableCondittion;
		private string m_TypeTk = string.Empty; 
		/// <summary>
		/// Must be set before LoadTypeSA runs, because that method reads it to choose the initial
		/// book type.
		/// </summary>
		private string m_TypeSaDefault = string.Empty;
		#endregion

		#region --- PROPERTY ---
		/// <summary>
		/// These properties carry the dialog's results out to the caller once it closes. BtOK_Click
		/// resets the string results on every OK before filling them again.
		/// </summary>
		public ReportPeriod Period
		{
			get { return m_Period; }
			set { m_Period = value; }
		}

		public string Condittion
		{
			get { return m_Condittion; }
			set { m_Condittion = value; }
		}

		public string TypeData_Base
		{
			get { return m_TypeData_Base; }
			set { m_TypeData_Base = value; }
		}

		public string Time_TMP
		{
			get { return m_Time_TMP; }
			set { m_Time_TMP = value; }
		}

		public string TypeTk
		{
			get { return m_TypeTk; }
			set { m_TypeTk = value; }
		}

		public string TypeSaDefault
		{
			get { return m_TypeSaDefault; }
			set { m_TypeSaDefault = value; }
		}

		#endregion

		public FrmGetPeriod()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public FrmGetPeriod( GARRERIAMain ftsmain ) :
			base( ftsmain, EmbeddedDataReader.ReadInt32( 96396 ) != 0 )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			LoadLayout( GARRERIAMain );
			// Loads the presets and selects the item at an index read from embedded data. The cast
			// of SelectedItem to ReportPeriod below relies on that index pointing at a real item.
			ArrayList ar = ReportPeriod.LoadReportPeriod( GARRERIAMain, EmbeddedDataReader.ReadInt32( 96400 ) != 0 );
			cbPeriod.Set( ar );
			cbPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32( 96404 );

			ReportPeriod p = ( ReportPeriod ) cbPeriod.ComboBox.SelectedItem;
			// Copies the preselected preset's dates into the editors, so the dialog opens showing
			// that range.
			txtDay_Start.DateTime.EditValue = p.DayStart;
			txtDay_End.DateTime.EditValue = p.DayEnd;
		}

		/// <summary>
		/// Unlike FrmGetPeriod(GARRERIAMain), this constructor does not copy the selected preset's
		/// dates into the editors itself.
		/// </summary>
		public FrmGetPeriod( GARRERIAMain ftsmain , bool bymonth ) :
			base( ftsmain, EmbeddedDataReader.ReadInt32( 96408 ) != 0 )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			LoadLayout( GARRERIAMain );
			if ( bymonth )
			{
				//by month
				ArrayList ar = ReportPeriod.LoadReportPeriodByMonth( GARRERIAMain );
				cbPeriod.Set( ar );
				cbPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32( 96412 );
			}
			else
			{
				ArrayList ar_ = ReportPeriod.LoadReportPeriod( GARRERIAMain, EmbeddedDataReader.ReadInt32( 96416 ) != 0 );
				cbPeriod.Set( ar_ );
				cbPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32( 96420 );
			}
		}

		public FrmGetPeriod( GARRERIAMain ftsmain, bool bymonth,int month_value )
			: base( ftsmain, EmbeddedDataReader.ReadInt32( 96424 ) != 0 )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			LoadLayout( GARRERIAMain );
			if ( bymonth )
			{
				//by month
				ArrayList ar = ReportPeriod.LoadReportPeriodByMonth( GARRERIAMain );
				cbPeriod.Set( ar );
				cbPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32( 96428 );
			}
			else
			{
				ArrayList ar_ = ReportPeriod.LoadReportPeriod( GARRERIAMain, EmbeddedDataReader.ReadInt32( 96432 ) != 0 );
				cbPeriod.Set( ar_ );
				cbPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32( 96436 );
			}

            // Selects the first preset whose DayStart falls in month_value, and stops at the first
            // match. For example, month_value 3 selects the first period starting in March. When
            // nothing matches, the index set above stays selected.
            for ( int i = EmbeddedDataReader.ReadInt32( 96440 ); i < cbPeriod.ComboBox.Properties.Items.Count; i += EmbeddedDataReader.ReadInt32( 96444 ) )
			{
				ReportPeriod p = ( ReportPeriod ) cbPeriod.ComboBox.Properties.Items[ i ];
				if ( p.DayStart.Month == month_value )
				{
					cbPeriod.ComboBox.SelectedIndex = i;
					break;
				}

			}

		}
		/// <summary>
		/// The caller supplies the presets. Its items must be ReportPeriod objects, because
		/// SelectedItem is cast to that type on OK and on selection change.
		/// </summary>
		public FrmGetPeriod( GARRERIAMain ftsmain, ArrayList ar )
			: base( ftsmain, EmbeddedDataReader.ReadInt32( 96448 ) != 0 )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			LoadLayout( GARRERIAMain );
			//set
			cbPeriod.Set( ar );
			cbPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32( 96452 );
		}

		public FrmGetPeriod( GARRERIAMain ftsmain, bool bymonth, int month_value, bool show_cb_type_sa, string nameTableSA = "", bool isAddMonthOld = false, string typeSaDefault = "" )
			: base( ftsmain, EmbeddedDataReader.ReadInt32( 96456 ) != 0 )
		{
			// Assigned before any loading, so that LoadTypeSA sees the requested default.
			TypeSaDefault = typeSaDefault;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			LoadLayout( GARRERIAMain );
			if ( bymonth )
			{
				//by month
				ArrayList ar = ReportPeriod.LoadReportPeriodByMonth_PR( GARRERIAMain, isAddMonthOld );
				cbPeriod.Set( ar );
				cbPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32( 96460 );
			}
			else
			{
				// In the yearly branch, month_value is used twice: it is passed to the year loader
				// and also drives the month match below.
				ArrayList ar_ = ReportPeriod.LoadReportPeriodByYear_PR( GARRERIAMain, month_value );
				cbPeriod.Set( ar_ );
				cbPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32( 96464 );
			}

            for ( int i = EmbeddedDataReader.ReadInt32( 96468 ); i < cbPeriod.ComboBox.Properties.Items.Count; i += EmbeddedDataReader.ReadInt32( 96472 ) )
			{
				ReportPeriod p = ( ReportPeriod ) cbPeriod.ComboBox.Properties.Items[ i ];
				if ( p.DayStart.Month == month_value )
				{
					cbPeriod.ComboBox.SelectedIndex = i;
					break;
				}

			}

			// LoadTypeSA sets cbType_SA.Visible itself, which overrides the value LoadLayout gave
			// it.
			if ( show_cb_type_sa )
				LoadTypeSA( nameTableSA );
			
		}
		
		public FrmGetPeriod( GARRERIAMain ftsmain, bool isShowCboTk, bool isByMonth, int month_value, bool show_period = true, bool tuychon= false, short isTMP = 1 )
			: base( ftsmain, EmbeddedDataReader.ReadInt32( 96476 ) != 0 )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			LoadLayout( GARRERIAMain );
			if ( show_period )
			{
				if ( isByMonth )
				{
					//by month
					ArrayList ar = new ArrayList();
					// tuychon chooses between LoadReportPeriodByMonth and the _PR month loader,
					// each called with a flag read from embedded data.
					if (tuychon)
                    {
						ar = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain, EmbeddedDataReader.ReadInt32( 96480 ) != 0);
					}
					else
					{
						ar = ReportPeriod.LoadReportPeriodByMonth_PR( GARRERIAMain, EmbeddedDataReader.ReadInt32( 96484 ) != 0 );
					}
					
					cbPeriod.Set( ar );
					cbPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32( 96488 );
				}
				else
				{
					ArrayList ar_ = ReportPeriod.LoadReportPeriodByYear_PR( GARRERIAMain, month_value );
					cbPeriod.Set( ar_ );
					cbPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32( 96492 );
				}

                for ( int i = EmbeddedDataReader.ReadInt32( 96496 ); i < cbPeriod.ComboBox.Properties.Items.Count; i += EmbeddedDataReader.ReadInt32( 96500 ) )
				{
					ReportPeriod p = ( ReportPeriod ) cbPeriod.ComboBox.Properties.Items[ i ];
					if ( p.DayStart.Month == month_value )
					{
						cbPeriod.ComboBox.SelectedIndex = i;
						break;
					}

				}
			}
			else
			{
				// With the period controls hidden, BtOK_Click skips the period step, so Period
				// keeps whatever value it already has.
				cbPeriod.Visible = false;
				txtDay_Start.Visible = false;
				txtDay_End.Visible = false;
			}
			if ( isShowCboTk )
			{
				// Passes isTMP through as the second query parameter. LoadTypeTk also moves
				// cbTypeTK into cbType_SA's position.
				LoadTypeTk(isTMP);

				if ( show_period )
				{
					// Presets Period from the current selection, applying the same free-range rule
					// as BtOK_Click, so the property has a value even before OK is pressed.
					Period = ( ReportPeriod ) cbPeriod.ComboBox.SelectedItem;
					if ( Period.DayStart == Period.DayEnd )
						Period = new ReportPeriod( "", GARRERIAMain.DayStartOfFirstYear, ( DateTime ) txtDay_Start.DateTime.EditValue, ( DateTime ) txtDay_End.DateTime.EditValue, GARRERIAMain.DayStartOfCurrentYear );
				}
			}
		}

		public FrmGetPeriod( GARRERIAMain ftsmain, bool show_period, bool show_cb_type_sa, string nameTableSA = "", string typeSaDefault = "" )
			: base( ftsmain, EmbeddedDataReader.ReadInt32( 96516 ) != 0 )
		{
			TypeSaDefault = typeSaDefault;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			LoadLayout( GARRERIAMain );
			if (!show_period)
			{
				cbPeriod.Visible = false;
				txtDay_Start.Visible = false;
				txtDay_End.Visible = false;
			}
			else
			{
				// Reads the same embedded values as the FrmGetPeriod(GARRERIAMain) constructor, so
				// it loads and preselects presets the same way. It does not fill the date editors.
				ArrayList ar = ReportPeriod.LoadReportPeriod( GARRERIAMain, EmbeddedDataReader.ReadInt32( 96400 ) != 0 );
				cbPeriod.Set( ar );
				cbPeriod.ComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32( 96404 );
			}
			if ( show_cb_type_sa )
				LoadTypeSA( nameTableSA );
		}

		/// <summary>
		/// Runs base layout loading first, then sets both type combos' visibility from embedded
		/// values. Constructors that load a combo set its visibility again afterwards.
		/// </summary>
		public override void LoadLayout( GARRERIAMain ftsmain )
		{
			base.LoadLayout( ftsmain );
			cbType_SA.Visible = EmbeddedDataReader.ReadInt32( 95952 ) != 0;
			cbTypeTK.Visible = EmbeddedDataReader.ReadInt32( 95956 ) != 0;
		}

		#region --- EVENT HANDLE ---
		private void btnCancel_Click( object sender, System.EventArgs e )
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void BtOK_Click( object sender, System.EventArgs e )
		{
			if ( cbPeriod.Visible )
			{
				Period = ( ReportPeriod ) cbPeriod.ComboBox.SelectedItem;
				// A preset whose DayStart equals DayEnd stands for a free range. Its own dates are
				// ignored and a new period is built from the two date editors, keeping the
				// first-year and current-year start days from GARRERIAMain.
				if ( Period.DayStart == Period.DayEnd )
					Period = new ReportPeriod( "", GARRERIAMain.DayStartOfFirstYear, ( DateTime ) txtDay_Start.DateTime.EditValue, ( DateTime ) txtDay_End.DateTime.EditValue, GARRERIAMain.DayStartOfCurrentYear );
			}

			Condittion = string.Empty;
			TypeData_Base = string.Empty;
			Time_TMP = string.Empty;
			if ( cbType_SA.Visible )
			{
				// Requires m_TableCondittion to be loaded. Rows.Find uses the primary key set by
				// the loader, and when no row matches, only Condittion is filled while
				// TypeData_Base and Time_TMP stay empty.
				if (cbType_SA.ComboBox.EditValue.ToString().Length > EmbeddedDataReader.ReadInt32( 95964 ) && m_TableCondittion != null )
				{
					Condittion = cbType_SA.ComboBox.EditValue.ToString().Trim();
					DataRow dr = m_TableCondittion.Rows.Find( Condittion.Trim() );
					if ( dr != null )
					{
						TypeData_Base = dr[ "SHORT_NAME" ].ToString();
						Time_TMP = dr[ "DAY_STORAGE_TIMEOUT" ].ToString();
					}
				}
			}

			TypeTk = string.Empty;
			if ( cbTypeTK.Visible )
			{
				// EditValue can be null when nothing is selected, so it is checked before ToString
				// is called.
				if ( cbTypeTK.ComboBox.EditValue != null )
				{
					if ( cbTypeTK.ComboBox.EditValue.ToString().Length > EmbeddedDataReader.ReadInt32( 95968 ) )
					{
						{
							TypeTk = cbTypeTK.ComboBox.EditValue.ToString().Trim();
						}
					}
				}

			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Runs on each period change. Any exception is handled by the exception manager instead of
		/// reaching the combo.
		/// </summary>
		private void cbPeriod_SelectIndexChanged( object sender, ComboChangedEventArgs e )
		{
			try
			{
				if ( cbPeriod != null )
				{

					if ( cbPeriod.ComboBox.SelectedIndex >= EmbeddedDataReader.ReadInt32( 95976 ) )
					{
						// Writes the preset's dates into the editors, then sets whether the
						// editors are enabled according to whether the preset is a free range
						// (DayStart equal to DayEnd).
						var  p = ( ReportPeriod ) cbPeriod.ComboBox.SelectedItem;
						txtDay_Start.DateTime.EditValue = p.DayStart;
						txtDay_End.DateTime.EditValue = p.DayEnd;
						if ( p.DayStart == p.DayEnd )
						{
							txtDay_Start.Enabled = EmbeddedDataReader.ReadInt32( 95980 ) != 0;
							txtDay_End.Enabled = EmbeddedDataReader.ReadInt32( 95984 ) != 0;
						}
						else
						{
							txtDay_Start.Enabled = EmbeddedDataReader.ReadInt32( 95988 ) != 0;
							txtDay_End.Enabled = EmbeddedDataReader.ReadInt32( 95992 ) != 0;
						}
					}
				}
				
			}
			catch ( Exception ex )
			{
				GARRERIAMain.ExceptionManager.ProcessException( ex );
			}
		}

		private void cbPeriod_Paint( object sender, PaintEventArgs e )
		{
		}

		private void btSearch_Click( object sender, EventArgs e )
		{
			// Opens the form customization at a fixed point whose coordinates come from embedded
			// data.
			FormCustomization( new System.Drawing.Point( EmbeddedDataReader.ReadInt32( 95996 ), EmbeddedDataReader.ReadInt32( 96000 ) ), GARRERIAMain );
		}
		#endregion
		/// <summary>
		/// Fills cbType_SA from either a caller-named table or a fixed query, and picks the initial
		/// value. Failures are logged and rethrown, so a constructor that calls this fails too.
		/// </summary>
		private void LoadTypeSA( string nameTableSA )
		{
			try
			{
				string sql_t;
				if ( string.Empty != nameTableSA )
				{
					// The table name is concatenated into the SQL text, so anything other than
					// word characters, dots and brackets is rejected with ArgumentException before
					// any query is built.
					if ( nameTableSA != null && !Regex.IsMatch( nameTableSA, @"^[\w\.\[\]]+$" ) )
						throw new ArgumentException( "Invalid table name.", "nameTableSA" );
					sql_t = StringTable.ReadInternedString( 335579 ) + nameTableSA + StringTable.ReadInternedString( 335777 ) + GARRERIAMain.DbMain.BuildParameterName( StringTable.ReadInternedString( 3990 ) );
					sql_t = sql_t + StringTable.ReadInternedString( 336471 );
					DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand( sql_t );
					// The employee id is sent as a bound parameter, not concatenated into the SQL
					// text.
					GARRERIAMain.DbMain.AddInParameter( cmd, StringTable.ReadInternedString( 3990 ), ( DbType ) EmbeddedDataReader.ReadInt32( 96004 ), GARRERIAMain.UserInfo.EmployeeId );
					m_TableCondittion = GARRERIAMain.DbMain.LoadDataTable( cmd, StringTable.ReadInternedString( 169292 ) );
				}
				else
				{
					m_TableCondittion = GARRERIAMain.DbMain.LoadDataTable( GARRERIAMain.DbMain.GetSqlStringCommand( StringTable.ReadInternedString( 336514 ) ), StringTable.ReadInternedString( 169292 ) );
				}
				// An empty or missing table throws a localized error, which the catch below logs
				// and rethrows.
				if ( m_TableCondittion == null || m_TableCondittion.Rows.Count == 0 )
				{
					throw new Exception( GARRERIAMain.ResourceManager.GetLocalizedText( StringTable.ReadInternedString( 336678 ), StringTable.ReadInternedString( 336713 ) ) );
				}
				DataTable tb = m_TableCondittion;
				// The primary key makes Rows.Find work, both just below and in BtOK_Click.
				tb.PrimaryKey = new DataColumn[] { m_TableCondittion.Columns[ StringTable.ReadInternedString( 52497 ) ] };
				cbType_SA.Set(GARRERIAMain, m_TableCondittion, StringTable.ReadInternedString( 52497 ), StringTable.ReadInternedString( 336742 ), 
                    ( ComboComType ) EmbeddedDataReader.ReadInt32( 96016 ),
                    EmbeddedDataReader.ReadInt32( 96020 ) != 0 );
				// When this condition holds, TypeSaDefault is selected if it is a key in the
				// table. If it is not, or the condition fails, the key from a row at an embedded
				// index is selected instead.
				if ( TypeSaDefault != string.Empty || TypeSaDefault == StringTable.ReadInternedString( 336785 ) )
				{
					DataRow r = m_TableCondittion.Rows.Find( TypeSaDefault );
					if ( null != r ) {
                        cbType_SA.ComboBox.EditValue = TypeSaDefault;
                    }
					else {
                        cbType_SA.ComboBox.EditValue = m_TableCondittion.Rows[ EmbeddedDataReader.ReadInt32( 96024 ) ][ StringTable.ReadInternedString( 52497 ) ].ToString();
                    }
				}
				else
				{
                    cbType_SA.ComboBox.EditValue = m_TableCondittion.Rows[ EmbeddedDataReader.ReadInt32( 96028 ) ][ StringTable.ReadInternedString( 52497 ) ].ToString();
				}
				cbType_SA.Visible = EmbeddedDataReader.ReadInt32( 96032 ) != 0;
			}
			catch ( Exception exc )
			{
				GARRERIA.Base.Systems.ExceptionManager.SaveLogError( StringTable.ReadInternedString( 336806 ), exc );
				throw exc;
			}
		}

		/// <summary>
		/// Fills cbTypeTK with a query bound to the current user id and iTMP, and replaces any
		/// book-type table held in m_TableCondittion.
		/// </summary>
		private void LoadTypeTk( short iTMP = 1)
		{
			try
			{
				string sql = StringTable.ReadInternedString( 336883 );
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand( sql );
				GARRERIAMain.DbMain.AddInParameter( cmd, StringTable.ReadInternedString( 4141 ), ( DbType ) EmbeddedDataReader.ReadInt32( 96036 ), GARRERIAMain.UserInfo.UserID );
				GARRERIAMain.DbMain.AddInParameter( cmd, StringTable.ReadInternedString( 337463 ), ( DbType ) EmbeddedDataReader.ReadInt32( 96040 ), iTMP );
				m_TableCondittion = GARRERIAMain.DbMain.LoadDataTable( cmd, StringTable.ReadInternedString( 152615 ) );
				if ( m_TableCondittion == null || m_TableCondittion.Rows.Count == 0 )
				{
					throw new Exception( GARRERIAMain.ResourceManager.GetLocalizedText( StringTable.ReadInternedString( 336678 ), StringTable.ReadInternedString( 336713 ) ) );
				}
				cbTypeTK.Set( GARRERIAMain, m_TableCondittion, StringTable.ReadInternedString( 337476 ), StringTable.ReadInternedString( 337511 ), 
                    ( ComboComType ) EmbeddedDataReader.ReadInt32( 96044 ),
                    EmbeddedDataReader.ReadInt32( 96048 ) != 0 );
				cbTypeTK.ComboBox.EditValue = m_TableCondittion.Rows[ EmbeddedDataReader.ReadInt32( 96052 ) ][ StringTable.ReadInternedString( 337476 ) ].ToString();
				// Moves cbTypeTK onto cbType_SA's position, so the account combo takes the book
				// combo's slot.
				cbTypeTK.Location = cbType_SA.Location;

				cbType_SA.Visible = EmbeddedDataReader.ReadInt32( 96056 ) != 0;
				cbTypeTK.Visible = EmbeddedDataReader.ReadInt32( 96060 ) != 0;

				DataTable tb = m_TableCondittion;
				// The key is set after the initial EditValue is assigned, so the initial selection
				// does not depend on it.
				tb.PrimaryKey = new DataColumn[] { m_TableCondittion.Columns[ StringTable.ReadInternedString( 337476 ) ] };

				m_TypeTk = string.Empty;
				// m_TypeTk gets a preset value only when the row count equals a count read from
				// embedded data. Otherwise it stays empty until BtOK_Click assigns it.
				if ( m_TableCondittion.Rows.Count == EmbeddedDataReader.ReadInt32( 96072 ) )
				{
					m_TypeTk = m_TableCondittion.Rows[ EmbeddedDataReader.ReadInt32( 96076 ) ][ StringTable.ReadInternedString( 337476 ) ].ToString();
				}
			}
			catch ( Exception exc )
			{
				GARRERIA.Base.Systems.ExceptionManager.SaveLogError( StringTable.ReadInternedString( 337550 ), exc );
				throw exc;
			}
		}
	}
}
