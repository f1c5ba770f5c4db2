/*
 * Coordinates a shift configuration transaction made of a header object and a detail object, both
 * holding their tables in the manager's one DataSet. The constructor loads the dm_section and
 * dm_section_gr lookup tables first, then creates the two objects, applies default values for the
 * transaction id to each and adds them to ObjectList, header first and detail second. It also
 * names the date, number and id fields and registers default values. ChangeTranId reapplies the
 * header's defaults and the config values when the transaction id changes.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Dm_Shift_Config_Manager : ManagerBase
    {
        Dm_Shift_Config m_dm_shift_config;
        Dm_Shift_Config_Detail m_dm_shift_config_detail;

        public Dm_Shift_Config_Manager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            this.IsOrganizationFilter = false;
            LoadDm();
            m_dm_shift_config = new Dm_Shift_Config(ftsmain, this.DataSet, this.TranId);
            m_dm_shift_config.LoadDefaultValue(this.TranId);
            m_dm_shift_config_detail = new Dm_Shift_Config_Detail(ftsmain, this.DataSet);
            m_dm_shift_config_detail.LoadDefaultValue(this.TranId);

            // Order matters: AddNewData reaches the header as ObjectList[0] and the detail as
            // ObjectList[1].
            this.ObjectList.Add(m_dm_shift_config);
            this.ObjectList.Add(m_dm_shift_config_detail);

            this.TranDateField = "tran_date";
            this.TranNoField = "tran_no";
            this.TranIdField = "tran_id";

            RegisterDefaultValues();
        }

        public Dm_Shift_Config Dm_Shift_Config { get { return m_dm_shift_config; } }
        public Dm_Shift_Config_Detail Dm_Shift_Config_Detail { get { return m_dm_shift_config_detail; } }


        public override void ChangeTranId()
        {
            // Does nothing until the header exists; only the header's defaults are reloaded here,
            // not the detail's.
            if (m_dm_shift_config != null)
            {
                m_dm_shift_config.TranId = this.TranId;
                m_dm_shift_config.LoadDefaultValue(this.TranId);
                RegisterDefaultValues();
                LoadConfigValue();
            }
        }

        public override void LoadDm()
        {
            // Each lookup table is loaded only when the DataSet does not already contain it, so a
            // second call does not reload it.
            if (this.DataSet.Tables.IndexOf("dm_section") < 0)
            {
                DataTable ddl_section = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_section", "section_id", "dm_section");
            }

            if (this.DataSet.Tables.IndexOf("dm_section_gr") < 0)
            {
                DataTable ddl_section_gr = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_section_gr", "section_gr_id", "dm_section_gr");
            }
        }

        public override void RefreshDm()
        {
            // Reloads only dm_section, without the presence check; dm_section_gr keeps whatever
            // LoadDm loaded.
            DataTable ddl_section_gr = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_section", "section_id", "dm_section");
        }

        public override void AddNewData()
        {
            this.ClearData();
            DataRow newrow_parent = this.ObjectList[0].AddNew();

            // A transaction number is assigned only when the config flag is true and TranNoField
            // is non-empty; otherwise tran_no is not set here.
            if (General.IsTrue(this.GetConfigValue("Service_Drugs.GenerateNumber")))
            {
                if (this.TranNoField.Length > 0)
                {
                    newrow_parent[this.TranNoField] = this.GetTranNo(null);
                }
            }

            // The detail row is tied to its header by copying the header's tran_id, so the header
            // row must be added first.
            this.ObjectList[1].AddNew()["tran_id"] = newrow_parent["tran_id"];
            EndEdit();
        }

        protected override void InsertDefaultConfigs()
        {
            // Registers defaults for three General keys: number generation on, preload off and
            // day-lock check off.
            this.InsertConfigValue("Service_Drugs.Generatenumber", "General", true);
            this.InsertConfigValue("NewTransaction.Preload", "General", false);
            this.InsertConfigValue("Sec_TransactionDay_Lock.Check", "General", false);
        }

        public override void UpdateData()
        {
            base.UpdateData();
        }

    }
}
