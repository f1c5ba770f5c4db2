/*
 * Shows a small dialog for choosing a tax year and, optionally, a period from HRM_GENR_PERIOD, and
 * hands the choice back through public members. The constructor localizes the captions and then
 * fills both combos through DataLoad. OK reads the chosen year, looks up the chosen period's type
 * and edit codes in the table loaded at startup, and closes with an OK result. Cancel only closes
 * with a Cancel result, so CurrentYear and the three properties keep their earlier values.
 */
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using System.Data;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPeriodPit : FrmBaseForm
    {
        GARRERIA.Base.Systems.GARRERIAMain ftsmain1;
        /// <summary>
        /// Stays 0 until OK is pressed, then holds the selected year.
        /// </summary>
        public int CurrentYear = 0;
        /// <summary>
        /// Loaded once in DataLoad; the OK handler searches this same table instead of querying
        /// again.
        /// </summary>
        DataTable dt_Period;
        string _Condittion, _TypeData_Base, _Time_TMP;
        public FrmPeriodPit(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            ftsmain1 = ftsmain;
            // Must run before the localization lines below, because they write to controls that it
            // creates.
            InitializeComponent();
            this.Text = GARRERIAMain.ResourceManager.GetLocalizedText("FrmLanguage.Message." + this.Name, "Chọn kỳ tính thuế");
            this.garreriaComboCom_cYear.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText("FrmLanguage.Message." + this.garreriaComboCom_cYear.Name, "Năm  :");
            this.garreriaSingleComboCom_Year.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText("FrmLanguage.Message." + this.garreriaSingleComboCom_Year.Name, "Năm");
            this.garreriaButton_OK.Text = GARRERIAMain.ResourceManager.GetLocalizedText("FrmLanguage.Message." + this.garreriaButton_OK.Name, "Đồng ý");
            this.garreriaButton_Close.Text = GARRERIAMain.ResourceManager.GetLocalizedText("FrmLanguage.Message." + this.garreriaButton_Close.Name, "Huỷ");
            DataLoad();
        }
        public string Condittion
        {
            get
            {
                return _Condittion;
            }
            set
            {
                _Condittion = value;
            }
        }
        public string TypeData_Base
        {
            get
            {
                return _TypeData_Base;
            }
            set
            {
                _TypeData_Base = value;
            }
        }
        public string Time_TMP
        {
            get
            {
                return _Time_TMP;
            }
            set
            {
                _Time_TMP = value;
            }
        }
        void DataLoad()
        {

            System.Collections.ArrayList findStringIndex = new System.Collections.ArrayList();
            // If today's year is Y, the list runs from Y-3 through Y+9, which is 13 entries.
            for (int i = DateTime.Today.Year - 3; i < DateTime.Today.Year + 10; i += 1)
            {
                findStringIndex.Add(i);
            }
            garreriaSingleComboCom_Year.Set(findStringIndex);
            // Preselects the previous year, which the loop above always includes.
            garreriaSingleComboCom_Year.ComboBox.EditValue = DateTime.Today.Year - 1;
           dt_Period = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("Select * From HRM_GENR_PERIOD"), "Table");
            garreriaComboCom_cYear.Set(base.GARRERIAMain, dt_Period, "PERD_CODE", "PERD_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, true);           
        }

        private void garreriaButton_OK_Click(object sender, EventArgs e)
        {
            CurrentYear = Convert.ToInt32(garreriaSingleComboCom_Year.ComboBox.EditValue.ToString());
            // Cleared first so that an unchosen or unmatched period leaves empty strings rather
            // than values from an earlier OK.
            _Condittion = String.Empty; _TypeData_Base = String.Empty; _Time_TMP = String.Empty;
            // When the period combo is hidden, only the year is returned and the three strings
            // stay empty.
            if (garreriaComboCom_cYear.Visible)
            {
                if (Convert.ToString(garreriaComboCom_cYear.ComboBox.EditValue).Length > 0 && dt_Period != null)
                {
                    _Condittion = garreriaComboCom_cYear.ComboBox.EditValue.ToString().Trim();
                    foreach (DataRow dr in dt_Period.Rows)
                    {
                        // Matches the trimmed code against each row in turn; the first match wins
                        // and ends the loop.
                        if (dr["PERD_CODE"].ToString().Equals(_Condittion.Trim()))
                        {
                            _TypeData_Base = dr["PERD_TYPE_CODE"].ToString();
                            _Time_TMP = dr["EDT_EDIT_CODE"].ToString();
                            break;
                        }
                    }
                }
            }
            // The caller reads this result to tell OK apart from Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void garreriaButton_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
