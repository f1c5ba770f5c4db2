/*
 * Sets up the input controls of an employee temporary-info edit form and keeps its dependent
 * combos in step. SetControls binds combos and MRU inputs to tables in DataObject.DataSet and
 * applies a system date mask to two date inputs. It adds six renamed copies of three level tables,
 * so that two groups of combos each own their tables. It then enables or disables a date input and
 * a text input by a security check. OnSubFilterComboChanged and OnFilterComboChanged pass the
 * parent combo's value to ReplaceFilteredTable and rebind the child combo, from ComboInput13 to
 * ComboInput12 to ComboInput11.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_Temp_New_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// The order of steps matters: the table copies must be added to the DataSet before
        /// ComboInput13 through ComboInput07 bind to them by name further down.
        /// </summary>
        public override void SetControls()
        {
            // These twelve names are read once and reused by several combos and by the table
            // copies, so a change to one changes every binding that uses it.
            string levelOneTable = Lookups.StringLookup.Get(136460);
            string levelTwoTable = Lookups.StringLookup.Get(136572);
            string levelThreeTable = Lookups.StringLookup.Get(136485);
            string levelOneDisplay = Lookups.StringLookup.Get(184837);
            string levelOneValue = Lookups.StringLookup.Get(184860);
            string levelTwoDisplay = Lookups.StringLookup.Get(189212);
            string levelTwoValue = Lookups.StringLookup.Get(915537);
            string levelThreeDisplay = Lookups.StringLookup.Get(189320);
            string levelThreeValue = Lookups.StringLookup.Get(915574);
            string sharedTable = Lookups.StringLookup.Get(45111);
            string sharedDisplay = Lookups.StringLookup.Get(45140);
            string sharedValue = Lookups.StringLookup.Get(45169);

            // In each combo Set below, the last argument is true when its int lookup is nonzero
            // and false when it is zero.
            this.ComboInput15.Set(HRMBusiness.HR.Status_Row_State.GetiItems(GARRERIAMain));
            this.MruInput01.Set(GARRERIAMain, this.DataObject.DataSet.Tables["TBtemp_level_tracuu"], "EmployLevel");
            this.MruInput02.Set(GARRERIAMain, this.DataObject.DataSet.Tables["TBHr_temp_level_tracuu_MA"], Lookups.StringLookup.Get(49303));
            this.MruInput03.Set(GARRERIAMain, this.DataObject.DataSet.Tables["TBHr_Department_tracuu"], "DepartmentName");
            this.ComboInput03.Set(GARRERIAMain, Lookups.StringLookup.Get(136170), this.DataObject.DataSet, Lookups.StringLookup.Get(49373), Lookups.StringLookup.Get(915167), Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583020) != 0);
            this.ComboInput04.Set(GARRERIAMain, Lookups.StringLookup.Get(136314), this.DataObject.DataSet, Lookups.StringLookup.Get(49268), Lookups.StringLookup.Get(915128), Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583028) != 0);
            this.ComboInput01.Set(GARRERIAMain, sharedTable, this.DataObject.DataSet, sharedDisplay, sharedValue, Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583036) != 0);
            this.ComboInput02.Set(GARRERIAMain, Lookups.StringLookup.Get(136291), this.DataObject.DataSet, Lookups.StringLookup.Get(49394), Lookups.StringLookup.Get(915307), Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583044) != 0);

            this.ComboInput05.Set(ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            this.MruInput04.Set(GARRERIAMain, this.DataObject.DataSet.Tables["TBHr_Employee_Father"], "EmpName");
            this.ComboInput06.Set(GARRERIAMain, levelOneTable, this.DataObject.DataSet, levelOneDisplay, levelOneValue, Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583052) != 0);
            this.ComboInput16.Set(GARRERIAMain, Lookups.StringLookup.Get(147150), this.DataObject.DataSet, Lookups.StringLookup.Get(1484754), Lookups.StringLookup.Get(1484789), Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583060) != 0);

            // One mask read from the system variables is applied to both date inputs, so they
            // share the same format.
            String dateFormat = ((Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars.GetSystemVar(Lookups.StringLookup.Get(437584)).ToString();
            this.DateInput05.DateTime.Properties.EditMask = dateFormat;
            this.DateInput06.DateTime.Properties.EditMask = dateFormat;

            this.ComboInput17.Set(GARRERIAMain, Lookups.StringLookup.Get(146939), this.DataObject.DataSet, Lookups.StringLookup.Get(612798), Lookups.StringLookup.Get(915334), Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583068) != 0);
            // Runs before ComboInput18 is bound to the DataSet table of the same name.
            this.Info_Temp_New.LoadOtherDm("TBHr_Employee_Info_Temp_New");
            this.ComboInput18.Set(GARRERIAMain, "TBHr_Employee_Info_Temp_New", this.DataObject.DataSet, Lookups.StringLookup.Get(4996), Lookups.StringLookup.Get(1110), Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583076) != 0);
            this.NameIdInput01.Set(GARRERIAMain, this.DataObject.DataSet, Lookups.StringLookup.Get(136418), (Base.Controls.ListType)Lookups.IntLookup.Get(583080), Lookups.IntLookup.Get(583084) != 0);

            // Copy takes both schema and rows, and each copy is renamed before Add because a
            // DataSet rejects two tables with the same name. These names must not already be in
            // the DataSet, so a second run of this method would fail here.
            System.Data.DataTable tableCopy = this.DataObject.DataSet.Tables[levelOneTable].Copy();
            tableCopy.TableName = Lookups.StringLookup.Get(915367);
            this.DataObject.DataSet.Tables.Add(tableCopy);

            tableCopy = this.DataObject.DataSet.Tables[levelTwoTable].Copy();
            tableCopy.TableName = Lookups.StringLookup.Get(915396);
            this.DataObject.DataSet.Tables.Add(tableCopy);

            tableCopy = this.DataObject.DataSet.Tables[levelThreeTable].Copy();
            tableCopy.TableName = Lookups.StringLookup.Get(915425);
            this.DataObject.DataSet.Tables.Add(tableCopy);

            // This second set of copies is used by ComboInput13, 12 and 11, which the filter
            // handlers later rebind. The first set is used by ComboInput09, 08 and 07.
            tableCopy = this.DataObject.DataSet.Tables[levelOneTable].Copy();
            tableCopy.TableName = Lookups.StringLookup.Get(915452);
            this.DataObject.DataSet.Tables.Add(tableCopy);

            tableCopy = this.DataObject.DataSet.Tables[levelTwoTable].Copy();
            tableCopy.TableName = Lookups.StringLookup.Get(915481);
            this.DataObject.DataSet.Tables.Add(tableCopy);

            tableCopy = this.DataObject.DataSet.Tables[levelThreeTable].Copy();
            tableCopy.TableName = Lookups.StringLookup.Get(915510);
            this.DataObject.DataSet.Tables.Add(tableCopy);

            // The array length, slot index and column index all come from int lookups. The key is
            // set after the copies were taken, so it applies only to the original level-three
            // table. Setting it fails if that column already holds duplicate values.
            System.Data.DataColumn[] levelThreeKey = new System.Data.DataColumn[Lookups.IntLookup.Get(583088)];
            levelThreeKey[Lookups.IntLookup.Get(583092)] = this.DataObject.DataSet.Tables[levelThreeTable].Columns[Lookups.IntLookup.Get(583096)];
            this.DataObject.DataSet.Tables[levelThreeTable].PrimaryKey = levelThreeKey;

            System.Data.DataColumn[] levelTwoKey = new System.Data.DataColumn[Lookups.IntLookup.Get(583100)];
            levelTwoKey[Lookups.IntLookup.Get(583104)] = this.DataObject.DataSet.Tables[levelTwoTable].Columns[Lookups.IntLookup.Get(583108)];
            this.DataObject.DataSet.Tables[levelTwoTable].PrimaryKey = levelTwoKey;

            // These three combos are bound to the second set of copies, level one to three.
            // ComboInput14 shares sharedTable with ComboInput01 and ComboInput10.
            this.ComboInput13.Set(GARRERIAMain, Lookups.StringLookup.Get(915452), this.DataObject.DataSet, levelOneDisplay, levelOneValue, Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583116) != 0);
            this.ComboInput12.Set(GARRERIAMain, Lookups.StringLookup.Get(915481), this.DataObject.DataSet, levelTwoDisplay, levelTwoValue, Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583124) != 0);
            this.ComboInput11.Set(GARRERIAMain, Lookups.StringLookup.Get(915510), this.DataObject.DataSet, levelThreeDisplay, levelThreeValue, Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583132) != 0);
            this.ComboInput14.Set(GARRERIAMain, sharedTable, this.DataObject.DataSet, sharedDisplay, sharedValue, Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583140) != 0);
            // These combos are bound to the first set of copies, which neither filter handler
            // below replaces.
            this.ComboInput09.Set(GARRERIAMain, Lookups.StringLookup.Get(915367), this.DataObject.DataSet, levelOneDisplay, levelOneValue, Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583148) != 0);
            this.ComboInput08.Set(GARRERIAMain, Lookups.StringLookup.Get(915396), this.DataObject.DataSet, levelTwoDisplay, levelTwoValue, Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583156) != 0);
            this.ComboInput07.Set(GARRERIAMain, Lookups.StringLookup.Get(915425), this.DataObject.DataSet, levelThreeDisplay, levelThreeValue, Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583164) != 0);
            this.ComboInput10.Set(GARRERIAMain, sharedTable, this.DataObject.DataSet, sharedDisplay, sharedValue, Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583172) != 0);
            this.ComboInput20.Set(GARRERIAMain, Lookups.StringLookup.Get(8186), this.DataObject.DataSet, Lookups.StringLookup.Get(3384), Lookups.StringLookup.Get(8203), Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583180) != 0);
            this.ComboInput19.Set(GARRERIAMain, Lookups.StringLookup.Get(135131), this.DataObject.DataSet, Lookups.StringLookup.Get(5413), Lookups.StringLookup.Get(321329), Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583188) != 0);

            // CheckSecurity reports a denial by throwing. On success both controls are enabled,
            // and any exception, not only a denial, leaves them disabled.
            try
            {
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_EMPLOYEE_INFO_EDIT_DOB, GARRERIA.Base.Security.MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_INFO_EDIT_DOB, GARRERIA.Base.Classes.DataAction.ExecuteAction, "");
                ((Control)this.DateInput05.DateTime).Enabled = true;
                ((Control)this.TextInput36).Enabled = true;
            }
            catch (Exception)
            {
                ((Control)this.DateInput05.DateTime).Enabled = false;
                ((Control)this.TextInput36).Enabled = false;
            }
        }

        /// <summary>
        /// Converts the sender to a name-id control and runs its lookup. Only when that changes the
        /// value does it call EndCurrentEdit on the binding for the DataObject's table, which
        /// pushes the control values into the current row. Both catch branches pass the exception
        /// to ExceptionManager, so nothing escapes this handler.
        /// </summary>
        private void OnLookupChanged(object sender, EventArgs e)
        {
            try
            {
                var look = Lookups.NameIdControlCast.CastToNameIdControl(sender);
                look.ProcessLookup();
                if (look.IsChanged)
                {
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Hands the table name to a shared helper that returns the matching list form type.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// EndEdit runs first so that values still held by the controls are committed before
        /// HasChanged is checked. Without it, an edit not yet committed would not count as a
        /// change. The result is simply HasChanged's answer.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();
            if (this.DataObject.HasChanged())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike GetFrmDicList, this uses the HRM helper and returns the edit-detail form type for
        /// the table.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Repeats the same security check as SetControls when the mouse is pressed. A denial is
        /// passed to ExceptionManager, and the Enabled state of the controls is not changed here.
        /// </summary>
        private void OnDobMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_EMPLOYEE_INFO_EDIT_DOB, GARRERIA.Base.Security.MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_INFO_EDIT_DOB, GARRERIA.Base.Classes.DataAction.ExecuteAction, "");
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Uses ComboInput12's value as the parent key. It passes the original level-three table
        /// name and the name of ComboInput11's copy, so the copy is replaced. For example, a value
        /// of 7 gives prefix + "7" + suffix. With a null value the text concatenates as empty, so
        /// the filter is just prefix + suffix, and Convert.ToString also yields an empty string.
        /// </summary>
        private void OnFilterComboChanged(object sender, EventArgs e)
        {
            try
            {
                object parentValue = ((DevExpress.XtraEditors.BaseEdit)this.ComboInput12.ComboBox).EditValue;
                string parentText = parentValue == null ? null : parentValue.ToString();
                ReplaceFilteredTable(this.DataObject.DataSet,
                    Lookups.StringLookup.Get(915510),
                    Lookups.StringLookup.Get(136485),
                    Lookups.StringLookup.Get(446095) + parentText + Lookups.StringLookup.Get(6511),
                    Convert.ToString(((DevExpress.XtraEditors.BaseEdit)this.ComboInput12.ComboBox).EditValue));

                // ComboInput11 is rebound after the replacement so that it shows the new table.
                // Here it uses its own looked-up display and value column names.
                this.ComboInput11.Set(this.GARRERIAMain, Lookups.StringLookup.Get(915510), this.DataObject.DataSet, Lookups.StringLookup.Get(189320), Lookups.StringLookup.Get(189293), Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583220) != 0);
            }
            catch (Base.Systems.GARRERIAException ex)
            {
                // Only GARRERIAException is shown to the user here. Other exceptions leave this
                // handler.
                Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Does the same one level up: ComboInput13's value filters the original level-two table
        /// into ComboInput12's copy. This handler has no try/catch, so any exception from the
        /// replacement or the rebind reaches the caller.
        /// </summary>
        private void OnSubFilterComboChanged(object sender, EventArgs e)
        {
            ReplaceFilteredTable(this.DataObject.DataSet,
                Lookups.StringLookup.Get(915481),
                Lookups.StringLookup.Get(136572),
                Lookups.StringLookup.Get(446064)
                    + Convert.ToString(((DevExpress.XtraEditors.BaseEdit)this.ComboInput13.ComboBox).EditValue)
                    + Lookups.StringLookup.Get(6511),
                Convert.ToString(((DevExpress.XtraEditors.BaseEdit)this.ComboInput13.ComboBox).EditValue)
            );
            // ComboInput12 is rebound to the replaced level-two copy. Its value then becomes the
            // parent key that OnFilterComboChanged reads.
            this.ComboInput12.Set(this.GARRERIAMain, Lookups.StringLookup.Get(915481), this.DataObject.DataSet, Lookups.StringLookup.Get(189212), Lookups.StringLookup.Get(189185), Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(583228) != 0);
        }
    }
}
