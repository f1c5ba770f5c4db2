/*
 * Sets up the candidate edit form's input controls and adjusts its toolbar once the record state
 * is known. SetControls caps text lengths from field metadata and binds each combo to a lookup
 * table in the form's shared DataSet. It also clones the Level, District and City tables under
 * "tv." and "th." names, so two groups of three combos each bind to their own copy. Two lookup
 * editors are pointed at the original City table. UpdateInfo runs the base update first and then
 * turns delete off for a new record. The two GetFrmDic methods return the list and edit-detail
 * form types for a table name.
 */
using System;
using System.Data;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Info_EditDetail : FrmDataEditDetail
    {
        public override void SetControls()
        {
            candidateLookup3.SetCase(false);
            // Each maximum length comes from the column metadata, so the textboxes follow the
            // schema rather than fixed numbers.
            candidateLookup3.SetTextLength(DataObject.GetFieldInfo("Hr_Candidates_Info.First_Name"));
            nameTextBox.SetTextLength(DataObject.GetFieldInfo("Hr_Candidates_Info.Last_Name"));
            textField6.SetTextLength(DataObject.GetFieldInfo("Hr_Candidates_Info.E_Mail"));
            textField7.SetTextLength(DataObject.GetFieldInfo("Hr_Candidates_Info.Address"));
            // Each combo binds to its own lookup table in the shared DataSet, naming the value
            // column and then the display column; Industry uses "Name" for both.
            comboField11.Set(GARRERIAMain, "Hr_Candidates_Info.Marital_Status_ID", DataObject.DataSet, "ID", "Marital_Status", ComboComType.NameOnly, false);
            comboField3.Set(GARRERIAMain, "Hr_Candidates_Info.Appriciation_Level", DataObject.DataSet, "Level", "Name", ComboComType.NameOnly, false);
            comboField4.Set(GARRERIAMain, "Hr_Candidates_Info.Industry", DataObject.DataSet, "Name", "Name", ComboComType.NameOnly, false);
            comboField5.Set(GARRERIAMain, "Hr_Candidates_Info.BloodType", DataObject.DataSet, "ID", "BloodType", ComboComType.NameOnly, false);
            comboField10.Set(GARRERIAMain, "Hr_Candidates_Info.SkillType", DataObject.DataSet, "ID", "Skill_Type", ComboComType.NameOnly, false);
            comboField7.Set(GARRERIAMain, "Hr_Candidates_Info.Degree_Level", DataObject.DataSet, "ID", "Name", ComboComType.NameOnly, false);
            comboField2.Set(GARRERIAMain, "Hr_Candidates_Info.CountryID", DataObject.DataSet, "CountryID", "Country", ComboComType.NameOnly, false);
            comboField6.Set(GARRERIAMain, "Hr_Candidates_Info.Nationality_ID", DataObject.DataSet, "ID", "Name", ComboComType.NameOnly, false);
            comboField9.Set(GARRERIAMain, "Hr_Candidates_Info.Sex_ID", DataObject.DataSet, "ID", "Employee_Sex", ComboComType.NameOnly, false);

            // Sex choices come from Hr_Employee_Sex here rather than from a DataSet table like the
            // other combos.
            comboField1.Set(Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));

            comboField8.Set(GARRERIAMain, "Hr_Candidates_Info.EducationID", DataObject.DataSet, "NationalityID", "Name", ComboComType.NameOnly, false);
            // Copy() clones both schema and rows. Tables.Add throws on a duplicate table name, so
            // SetControls can run only once against a given DataSet. Adding the tables again, for
            // example "tv.Level" a second time, would fail.
            var DMUSet = DataObject.DataSet.Tables["Hr_Candidates_Info.Level"].Copy();
            DMUSet.TableName = "tv.Level";
            DataObject.DataSet.Tables.Add(DMUSet);
            var FunctionDMUSet = DataObject.DataSet.Tables["Hr_Candidates_Info.District"].Copy();
            FunctionDMUSet.TableName = "tv.District";
            DataObject.DataSet.Tables.Add(FunctionDMUSet);
            var ControlDMUSet = DataObject.DataSet.Tables["Hr_Candidates_Info.City"].Copy();
            ControlDMUSet.TableName = "tv.City";
            DataObject.DataSet.Tables.Add(ControlDMUSet);

            // A second, independent set of clones goes under the "th." prefix. The "th." combos
            // and the "tv." combos therefore each read their own table instead of sharing one.
            var DMUSet1 = DataObject.DataSet.Tables["Hr_Candidates_Info.Level"].Copy();
            DMUSet1.TableName = "th.Level";
            DataObject.DataSet.Tables.Add(DMUSet1);
            var FunctionDMUSet1 = DataObject.DataSet.Tables["Hr_Candidates_Info.District"].Copy();
            FunctionDMUSet1.TableName = "th.District";
            DataObject.DataSet.Tables.Add(FunctionDMUSet1);
            var ControlDMUSet1 = DataObject.DataSet.Tables["Hr_Candidates_Info.City"].Copy();
            ControlDMUSet1.TableName = "th.City";
            DataObject.DataSet.Tables.Add(ControlDMUSet1);

            // The first column of City and District becomes the primary key. The clones were taken
            // before this line, so they do not carry these keys.
            DataObject.DataSet.Tables["Hr_Candidates_Info.City"].PrimaryKey = new DataColumn[] {
                DataObject.DataSet.Tables["Hr_Candidates_Info.City"].Columns[0]};
            DataObject.DataSet.Tables["Hr_Candidates_Info.District"].PrimaryKey = new DataColumn[] {
                DataObject.DataSet.Tables["Hr_Candidates_Info.District"].Columns[0]};

            // Each combo binds to one of the prefixed clones, so it works on its own copy of the
            // data.
            comboField14.Set(GARRERIAMain, "th.Level", DataObject.DataSet, "ProvinceID", "Province", ComboComType.NameOnly, false);
            comboField13.Set(GARRERIAMain, "th.District", DataObject.DataSet, "Function_ID", "Function_Name", ComboComType.NameOnly, false);
            comboField12.Set(GARRERIAMain, "th.City", DataObject.DataSet, "Control_ID", "Control_Name", ComboComType.NameOnly, false);

            comboField17.Set(GARRERIAMain, "tv.Level", DataObject.DataSet, "ProvinceID", "Province", ComboComType.NameOnly, false);
            comboField16.Set(GARRERIAMain, "tv.District", DataObject.DataSet, "Function_ID", "Function_Name", ComboComType.NameOnly, false);
            comboField15.Set(GARRERIAMain, "tv.City", DataObject.DataSet, "Control_ID", "Control_Name", ComboComType.NameOnly, false);

            // Both lookups read the original City table directly, not a clone. They store
            // Control_ID as the value and display Title.
            candidateLookup.Properties.DataSource = DataObject.DataSet.Tables["Hr_Candidates_Info.City"];
            candidateLookup.Properties.DisplayMember = "Title";
            candidateLookup.Properties.ValueMember = "Control_ID";
            // PopulateColumns builds one popup column per DataTable column. The loop then hides
            // all of them, and only Title is shown again.
            candidateLookup.Properties.PopulateColumns();
            foreach (DataColumn item in DataObject.DataSet.Tables["Hr_Candidates_Info.City"].Columns)
                candidateLookup.Properties.Columns[item.ColumnName].Visible = false;
            candidateLookup.Properties.Columns["Control_ID"].Visible = false;
            candidateLookup.Properties.Columns["Title"].Visible = true;
            // With AutoFilter and ImmediatePopup set, typing opens the popup and narrows the rows
            // to those that match the text.
            candidateLookup.Properties.SearchMode = SearchMode.AutoFilter;
            candidateLookup.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            candidateLookup.Properties.ImmediatePopup = true;
            candidateLookup.Properties.ShowHeader = true;
            candidateLookup.Properties.TextEditStyle = TextEditStyles.Standard;

            candidateLookup2.Properties.DataSource = DataObject.DataSet.Tables["Hr_Candidates_Info.City"];
            candidateLookup2.Properties.DisplayMember = "Title";
            candidateLookup2.Properties.ValueMember = "Control_ID";
            candidateLookup2.Properties.PopulateColumns();
            foreach (DataColumn item in DataObject.DataSet.Tables["Hr_Candidates_Info.City"].Columns)
                candidateLookup2.Properties.Columns[item.ColumnName].Visible = false;
            candidateLookup2.Properties.Columns["Control_ID"].Visible = false;
            candidateLookup2.Properties.Columns["Title"].Visible = true;
            candidateLookup2.Properties.SearchMode = SearchMode.AutoFilter;
            candidateLookup2.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            candidateLookup2.Properties.ImmediatePopup = true;
            candidateLookup2.Properties.ShowHeader = true;
            candidateLookup2.Properties.TextEditStyle = TextEditStyles.Standard;

            // Focus starts on candidateLookup3, which UpdateInfo keeps enabled.
            FocusControl = candidateLookup3;
        }
        /// <summary>
        /// The list-form type for a table name is resolved through the shared UI dictionary
        /// resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// The edit-detail form type comes from the HRM resolver, unlike the list type above.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        public override void UpdateInfo()
        {
            // The base update runs first, so the adjustments below override whatever it set.
            base.UpdateInfo();
            // For an existing record, the method returns early and the delete button keeps the
            // state the base update gave it.
            if (FlagNew == false)
            {
                candidateLookup3.Enabled = true;
                return;
            }
            // New record: the first field stays editable and delete is off, as there is no saved row to
            // remove yet.
            candidateLookup3.Enabled = true;
            toolbar.DeleteEnable = false;
        }
    }
}
