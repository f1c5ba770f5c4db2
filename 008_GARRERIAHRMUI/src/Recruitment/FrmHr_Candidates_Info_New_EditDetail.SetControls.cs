/*
 * Fills the candidate edit form's editors with their lists and display settings. SetControls binds
 * combo boxes to tables of DataObject.DataSet. Where several combos draw on one source table, it
 * first copies that table under a new name and adds the copy to the same DataSet, so each combo
 * gets its own table object. Two lookup editors are bound to a table of mHr_Candidates_Info_New's
 * DataSet, and the column they display depends on the session language. Date masks, enable flags
 * and picture sizing follow, all driven by StringTable and IntConstants values, and each copy must
 * be added before any combo that names it is set.
 */
using System;
using System.Collections;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DataColumn = System.Data.DataColumn;
using DataTable = System.Data.DataTable;
using StringTable = Resources.StringTable;
using IntConstants = Resources.IntConstants;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Info_New_EditDetail : FrmDataEditDetail_Layout
	{
		/// <summary>
		/// Runs as one straight sequence with no early exit, so an exception from a missing table
		/// or column stops it partway and leaves the later editors unset.
		/// </summary>
		public override void SetControls()
		{
			// comboBox1 and, below, comboBox20 and comboBox21 take ready-made lists from business
			// classes rather than a table name in DataObject.DataSet.
			comboBox1.Set(GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
			// Each Set call of this form passes the main object, a table name in
			// DataObject.DataSet, the DataSet, two column names of that table, a ComboComType read
			// from IntConstants and a boolean that is true when its IntConstants value is
			// non-zero.
			comboBox18.Set(GARRERIAMain, StringTable.Get(136314), DataObject.DataSet, StringTable.Get(49268), StringTable.Get(915128), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337648), IntConstants.ReadInt(337652) != 0);
			comboBox17.Set(GARRERIAMain, StringTable.Get(136170), DataObject.DataSet, StringTable.Get(49373), StringTable.Get(915167), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337656), IntConstants.ReadInt(337660) != 0);
			// comboBox19 here and comboBox5 and comboBox9 below pass the same table and column
			// names; they differ only in the ComboComType and flag values they read.
			comboBox19.Set(GARRERIAMain, StringTable.Get(45111), DataObject.DataSet, StringTable.Get(45140), StringTable.Get(45169), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337664), IntConstants.ReadInt(337668) != 0);
			comboBox20.Set(GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Rec_Status.GetStatusCandidates(GARRERIAMain));
			comboBox21.Set(GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Rec_Status.GetResultStatus_Wait_Approved(GARRERIAMain));
			comboBox14.Set(GARRERIAMain, StringTable.Get(3670), DataObject.DataSet, StringTable.Get(3645), StringTable.Get(3695), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337672), IntConstants.ReadInt(337676) != 0);
			comboBox13.Set(GARRERIAMain, StringTable.Get(25941), DataObject.DataSet, StringTable.Get(25922), StringTable.Get(25966), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337680), IntConstants.ReadInt(337684) != 0);
			comboBox10.Set(GARRERIAMain, StringTable.Get(3486), DataObject.DataSet, StringTable.Get(3463), StringTable.Get(3509), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337688), IntConstants.ReadInt(337692) != 0);
			comboBox15.Set(GARRERIAMain, StringTable.Get(23615), DataObject.DataSet, StringTable.Get(5273), StringTable.Get(5304), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337696), IntConstants.ReadInt(337700) != 0);
			comboBox11.Set(GARRERIAMain, StringTable.Get(915192), DataObject.DataSet, StringTable.Get(915229), StringTable.Get(915266), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337704), IntConstants.ReadInt(337708) != 0);
			comboBox24.Set(GARRERIAMain, StringTable.Get(138899), DataObject.DataSet, StringTable.Get(201489), StringTable.Get(19123), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337712), IntConstants.ReadInt(337716) != 0);
			comboBox16.Set(GARRERIAMain, StringTable.Get(136291), DataObject.DataSet, StringTable.Get(49394), StringTable.Get(915307), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337720), IntConstants.ReadInt(337724) != 0);
			// ProvinceCombo and ChannelCombo are first bound to the shared source table here. The
			// calls further down rebind both to their own copies, while comboBox25 stays on the
			// source table.
			ProvinceCombo.Set(GARRERIAMain, StringTable.Get(136460), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337728), IntConstants.ReadInt(337732) != 0);
			ChannelCombo.Set(GARRERIAMain, StringTable.Get(136460), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337736), IntConstants.ReadInt(337740) != 0);
			comboBox25.Set(GARRERIAMain, StringTable.Get(136460), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337744), IntConstants.ReadInt(337748) != 0);
			comboBox12.Set(GARRERIAMain, StringTable.Get(146939), DataObject.DataSet, StringTable.Get(612798), StringTable.Get(915334), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337752), IntConstants.ReadInt(337756) != 0);
			// Each copy is made with DataTable.Copy, which duplicates schema and rows, and is then
			// renamed and added. Tables.Add throws DuplicateNameException if the DataSet already
			// holds a table of that name, so this block expects to run once per DataSet. The
			// channel and province copies come from the same source table, as do subchannel and
			// city, and type and district.
			DataTable channelTable = DataObject.DataSet.Tables[StringTable.Get(136460)].Copy();
			channelTable.TableName = StringTable.Get(915367);
			DataObject.DataSet.Tables.Add(channelTable);
			DataTable subChannelTable = DataObject.DataSet.Tables[StringTable.Get(136572)].Copy();
			subChannelTable.TableName = StringTable.Get(915396);
			DataObject.DataSet.Tables.Add(subChannelTable);
			DataTable typeTable = DataObject.DataSet.Tables[StringTable.Get(136485)].Copy();
			typeTable.TableName = StringTable.Get(915425);
			DataObject.DataSet.Tables.Add(typeTable);
			DataTable provinceTable = DataObject.DataSet.Tables[StringTable.Get(136460)].Copy();
			provinceTable.TableName = StringTable.Get(915452);
			DataObject.DataSet.Tables.Add(provinceTable);
			DataTable cityTable = DataObject.DataSet.Tables[StringTable.Get(136572)].Copy();
			cityTable.TableName = StringTable.Get(915481);
			DataObject.DataSet.Tables.Add(cityTable);
			DataTable districtTable = DataObject.DataSet.Tables[StringTable.Get(136485)].Copy();
			districtTable.TableName = StringTable.Get(915510);
			DataObject.DataSet.Tables.Add(districtTable);
			// The primary keys are assigned to the two source tables after the copies were taken,
			// so the copies do not get these keys. Each key array is sized by
			// IntConstants.ReadInt(337760) or (337772), and the slot at the read index holds the
			// column at the read column index.
			DataTable dataTable7 = DataObject.DataSet.Tables[StringTable.Get(136485)];
			DataColumn[] primaryKey = new DataColumn[IntConstants.ReadInt(337760)];
			primaryKey[IntConstants.ReadInt(337764)] = DataObject.DataSet.Tables[StringTable.Get(136485)].Columns[IntConstants.ReadInt(337768)];
			dataTable7.PrimaryKey = primaryKey;
			DataTable dataTable8 = DataObject.DataSet.Tables[StringTable.Get(136572)];
			DataColumn[] primaryKey2 = new DataColumn[IntConstants.ReadInt(337772)];
			primaryKey2[IntConstants.ReadInt(337776)] = DataObject.DataSet.Tables[StringTable.Get(136572)].Columns[IntConstants.ReadInt(337780)];
			dataTable8.PrimaryKey = primaryKey2;
			// The three Province, City and District combos now point at their own copies. City and
			// District use the same column pairs that SubChannel and Type use below.
			ProvinceCombo.Set(GARRERIAMain, StringTable.Get(915452), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337784), IntConstants.ReadInt(337788) != 0);
			CityCombo.Set(GARRERIAMain, StringTable.Get(915481), DataObject.DataSet, StringTable.Get(189212), StringTable.Get(915537), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337792), IntConstants.ReadInt(337796) != 0);
			DistrictCombo.Set(GARRERIAMain, StringTable.Get(915510), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(915574), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337800), IntConstants.ReadInt(337804) != 0);
			comboBox5.Set(GARRERIAMain, StringTable.Get(45111), DataObject.DataSet, StringTable.Get(45140), StringTable.Get(45169), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337808), IntConstants.ReadInt(337812) != 0);
			// This call replaces ChannelCombo's earlier binding to the source table with a binding
			// to its copy.
			ChannelCombo.Set(GARRERIAMain, StringTable.Get(915367), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337816), IntConstants.ReadInt(337820) != 0);
			SubChannelCombo.Set(GARRERIAMain, StringTable.Get(915396), DataObject.DataSet, StringTable.Get(189212), StringTable.Get(915537), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337824), IntConstants.ReadInt(337828) != 0);
			TypeCombo.Set(GARRERIAMain, StringTable.Get(915425), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(915574), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337832), IntConstants.ReadInt(337836) != 0);
			// The lookups below read from mHr_Candidates_Info_New cast to ObjectBase, not from
			// DataObject, though they use the same source table name as the district and type
			// copies.
			comboBox9.Set(GARRERIAMain, StringTable.Get(45111), DataObject.DataSet, StringTable.Get(45140), StringTable.Get(45169), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337840), IntConstants.ReadInt(337844) != 0);
			((LookUpEdit)lookUpBox2).Properties.DataSource = ((ObjectBase)mHr_Candidates_Info_New).DataSet.Tables[StringTable.Get(136485)];
			// popupRepository is the same Properties object as lookUpBox2's, so the DisplayMember
			// set through it applies to lookUpBox2.
			RepositoryItemLookUpEdit popupRepository = ((LookUpEdit)lookUpBox2).Properties;
			
			// A session language other than VN selects one display column and VN selects the
			// other. The same test later picks which column stays visible, which keeps the shown
			// column in line with DisplayMember.
			if(!GARRERIAMain.Language.Equals(Language.VN)){
				popupRepository.DisplayMember = StringTable.Get(915611);
			}
			else{
				popupRepository.DisplayMember = StringTable.Get(19399);
			}
			
			((LookUpEdit)lookUpBox2).Properties.ValueMember = StringTable.Get(189320);
			((LookUpEdit)lookUpBox2).Properties.PopulateColumns();
			// PopulateColumns creates lookup columns from the data source's fields. This loop
			// walks the columns of the same table so each Columns[name] lookup has an entry, and
			// it applies one flag to all of them. The two Visible settings after the loop then
			// override that flag for the value column and the language's display column.
			IEnumerator columnEnumerator = ((ObjectBase)mHr_Candidates_Info_New).DataSet.Tables[StringTable.Get(136485)].Columns.GetEnumerator();
			
			try {
				while (columnEnumerator.MoveNext())
				{
					DataColumn column = (DataColumn)columnEnumerator.Current;
					((LookUpEdit)lookUpBox2).Properties.Columns[column.ColumnName].Visible = IntConstants.ReadInt(337848) != 0;
				}
			}
			finally {
				// This mirrors what foreach does: the enumerator is disposed only when it
				// implements IDisposable.
				IDisposable disposable;
				if ((disposable = columnEnumerator as IDisposable) != null)
				{
					disposable.Dispose();
				}
			}
			((LookUpEdit)lookUpBox2).Properties.Columns[StringTable.Get(189320)].Visible = IntConstants.ReadInt(337852) != 0;
			((LookUpEdit)lookUpBox2).Properties.Columns[GARRERIAMain.Language.Equals(Language.VN) ? StringTable.Get(19399) : StringTable.Get(915611)].Visible = IntConstants.ReadInt(337856) != 0;
			((LookUpEdit)lookUpBox2).Properties.SearchMode = (SearchMode)IntConstants.ReadInt(337860);
			((LookUpEdit)lookUpBox2).Properties.BestFitMode = (BestFitMode)IntConstants.ReadInt(337864);
			((LookUpEdit)lookUpBox2).Properties.ImmediatePopup = IntConstants.ReadInt(337868) != 0;
			((LookUpEdit)lookUpBox2).Properties.ShowHeader = IntConstants.ReadInt(337872) != 0;
			((LookUpEdit)lookUpBox2).Properties.TextEditStyle = (TextEditStyles)IntConstants.ReadInt(337876);
			((LookUpEdit)lookUpBox1).Properties.DataSource = ((ObjectBase)mHr_Candidates_Info_New).DataSet.Tables[StringTable.Get(136485)];
			
			// lookUpBox1 gets the same table, the same language-based display column and the same
			// column handling as lookUpBox2, but it reads its own set of IntConstants values.
			if(!GARRERIAMain.Language.Equals(Language.VN)){
				((LookUpEdit)lookUpBox1).Properties.DisplayMember = StringTable.Get(915611);
			}
			else{
				((LookUpEdit)lookUpBox1).Properties.DisplayMember = StringTable.Get(19399);
			}
			
			((LookUpEdit)lookUpBox1).Properties.ValueMember = StringTable.Get(189320);
			((LookUpEdit)lookUpBox1).Properties.PopulateColumns();
			// The variable is reused for a fresh pass over the same column collection after the
			// first enumerator was disposed in its finally block.
			columnEnumerator = ((ObjectBase)mHr_Candidates_Info_New).DataSet.Tables[StringTable.Get(136485)].Columns.GetEnumerator();
			try
			{
				while (columnEnumerator.MoveNext())
				{
					DataColumn column = (DataColumn)columnEnumerator.Current;
					((LookUpEdit)lookUpBox1).Properties.Columns[column.ColumnName].Visible = IntConstants.ReadInt(337880) != 0;
				}
			}
			finally
			{
				IDisposable disposable;
				if ((disposable = columnEnumerator as IDisposable) != null)
				{
					disposable.Dispose();
				}
			}
			((LookUpEdit)lookUpBox1).Properties.Columns[StringTable.Get(189320)].Visible = IntConstants.ReadInt(337884) != 0;
			((LookUpEdit)lookUpBox1).Properties.Columns[GARRERIAMain.Language.Equals(Language.VN) ? StringTable.Get(19399) : StringTable.Get(915611)].Visible = IntConstants.ReadInt(337888) != 0;
			((LookUpEdit)lookUpBox1).Properties.SearchMode = (SearchMode)IntConstants.ReadInt(337892);
			((LookUpEdit)lookUpBox1).Properties.BestFitMode = (BestFitMode)IntConstants.ReadInt(337896);
			((LookUpEdit)lookUpBox1).Properties.ImmediatePopup = IntConstants.ReadInt(337900) != 0;
			((LookUpEdit)lookUpBox1).Properties.ShowHeader = IntConstants.ReadInt(337904) != 0;
			((LookUpEdit)lookUpBox1).Properties.TextEditStyle = (TextEditStyles)IntConstants.ReadInt(337908);
			// These two combos bind directly to source tables that are not copied in this method.
			comboBox22.Set(GARRERIAMain, StringTable.Get(147365), DataObject.DataSet, StringTable.Get(909769), StringTable.Get(909810), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337912), IntConstants.ReadInt(337916) != 0);
			comboBox23.Set(GARRERIAMain, StringTable.Get(136706), DataObject.DataSet, StringTable.Get(915632), StringTable.Get(915661), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337920), IntConstants.ReadInt(337924) != 0);

			// guidText's case setting and both text boxes' Enabled states come from IntConstants
			// flags, so non-zero values enable the box.
			guidText.SetCase(IntConstants.ReadInt(337928) != 0);
			guidText.Textbox.Enabled = IntConstants.ReadInt(337932) != 0;
			RemarkBox.Textbox.Enabled = IntConstants.ReadInt(337936) != 0;
			
			((PictureEdit)photoEdit).Properties.SizeMode = (PictureSizeMode)IntConstants.ReadInt(337940);
			
			// All fourteen date boxes share the mask from StringTable.Get(26117), so changing that
			// one string changes every date field on the form.
			dateBox1.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox4.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox2.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox8.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox7.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox9.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox6.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox5.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox3.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox14.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox13.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox12.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox11.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			dateBox10.DateTime.Properties.Mask.EditMask = StringTable.Get(26117);
			
			// The two buttons' Enabled states are set here only for a new record; when an existing
			// record is edited, they keep their prior state.
			if (FlagNew)
			{
				button4.Enabled = IntConstants.ReadInt(337944) != 0;
				button12.Enabled = IntConstants.ReadInt(337948) != 0;
			}
			
			// Two copies are made of each of two source tables. ComboThird and ComboFirst get
			// copies of one, and ComboFourth and ComboSecond get copies of the other, so a change
			// to one copy's rows reaches neither the source table nor the sibling copy.
			DataTable comboThirdTable = DataObject.DataSet.Tables[StringTable.Get(136508)].Copy();
			comboThirdTable.TableName = StringTable.Get(915694);
			DataObject.DataSet.Tables.Add(comboThirdTable);
			DataTable comboFourthTable = DataObject.DataSet.Tables[StringTable.Get(136541)].Copy();
			comboFourthTable.TableName = StringTable.Get(915731);
			DataObject.DataSet.Tables.Add(comboFourthTable);
			DataTable comboFirstTable = DataObject.DataSet.Tables[StringTable.Get(136508)].Copy();
			comboFirstTable.TableName = StringTable.Get(915766);
			DataObject.DataSet.Tables.Add(comboFirstTable);
			DataTable comboSecondTable = DataObject.DataSet.Tables[StringTable.Get(136541)].Copy();
			comboSecondTable.TableName = StringTable.Get(915803);
			DataObject.DataSet.Tables.Add(comboSecondTable);
			
			// These Set calls must come after the Add calls above, because they name tables that
			// exist only once the copies have been added.
			ComboThird.Set(GARRERIAMain, StringTable.Get(915694), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337952), IntConstants.ReadInt(337956) != 0);
			ComboFourth.Set(GARRERIAMain, StringTable.Get(915731), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337960), IntConstants.ReadInt(337964) != 0);
			ComboFirst.Set(GARRERIAMain, StringTable.Get(915766), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337968), IntConstants.ReadInt(337972) != 0);
			ComboSecond.Set(GARRERIAMain, StringTable.Get(915803), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(337976), IntConstants.ReadInt(337980) != 0);
		}
	}
}
