/*
 * Walks a container's child controls and turns the inner editor of each known composite input
 * control off or on, depending on whether the data field it is bound to is in a given list of
 * field names. Fields in the list become disabled, and every other bound editor of those kinds
 * becomes enabled. Shadow panels, group boxes and layout controls are searched recursively, so one
 * call on a top-level container reaches nested editors. Editors without data bindings and controls
 * of other types are left unchanged. The two layout overrides only pass the call to the base form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using GARRERIA.Base.Controls;

using static GARRERIA.Base.Systems.Enumber;
using bi = GARRERIA.ShareBusiness.Business.Business_Core;
using DevExpress.XtraLayout;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Form chi tiết đoàn thể
    /// </summary>
    public partial class FrmHr_Employee_Politics_Detail : FrmDataEditDetail_Layout
    {
        #region Local Method
        /// <summary>
        /// Enable or disable bound controls depending on whether their field is in the list.
        /// </summary>
        private void SetEnabledForBoundControls(Control ctContainer, List<string> operationlist)
        {
            // Only direct children are listed here; deeper levels are reached through the
            // recursive container branches below. Each child goes through the if/else chain and
            // takes only the first branch whose type check succeeds.
            foreach (Control item in ctContainer.Controls)
            {
                if (item is GARRERIATextCom)
                {
                    // The binding count, the field name and the Enabled flag are all read from or
                    // set on the inner Textbox, not on the wrapper control.
                    Control NameOfUser = ((GARRERIATextCom)item).Textbox;
                    // An editor with no bindings is skipped and keeps whatever Enabled state it
                    // already had.
                    if (NameOfUser.DataBindings.Count > 0)
                    {
                        // Only the first binding is checked. BindingField is the last part of the
                        // data member, so a member "Table.Name" gives "Name", and list entries
                        // must be bare field names. Contains uses case-sensitive string equality,
                        // so "name" would not match.
                        if (operationlist.Contains(NameOfUser.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            NameOfUser.Enabled = false;
                        }
                        else
                        {
                            // Setting true explicitly means a later call with a shorter list
                            // re-enables editors that an earlier call disabled. The method can
                            // therefore be called again whenever the list changes.
                            NameOfUser.Enabled = true;
                        }
                    }
                }

                else if (item is GARRERIASingleCombo)
                {
                    // Same test as for the text composite, applied to the inner ComboBox.
                    Control NameOfUser1 = ((GARRERIASingleCombo)item).ComboBox;
                    if (NameOfUser1.DataBindings.Count > 0)
                    {
                        if (operationlist.Contains(NameOfUser1.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            NameOfUser1.Enabled = false;
                        }
                        else
                        {
                            NameOfUser1.Enabled = true;
                        }
                    }
                }

                else if (item is GARRERIAComboCom)
                {
                    // This wrapper also exposes its editor as ComboBox, so the same binding check
                    // runs on that inner control.
                    Control NameOfUser2 = ((GARRERIAComboCom)item).ComboBox;
                    if (NameOfUser2.DataBindings.Count > 0)
                    {
                        if (operationlist.Contains(NameOfUser2.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            NameOfUser2.Enabled = false;
                        }
                        else
                        {
                            NameOfUser2.Enabled = true;
                        }
                    }
                }

                else if (item is GARRERIADateCom)
                {
                    // For date composites the inner DateTime editor carries the binding and is the
                    // part that gets toggled.
                    Control NameOfUser4 = ((GARRERIADateCom)item).DateTime;
                    if (NameOfUser4.DataBindings.Count > 0)
                    {
                        if (operationlist.Contains(NameOfUser4.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            NameOfUser4.Enabled = false;
                        }
                        else
                        {
                            NameOfUser4.Enabled = true;
                        }
                    }
                }

                else if (item is GARRERIANumericCom)
                {
                    // Numeric composites are toggled through their NumericTextBox member.
                    Control NameOfUser5 = ((GARRERIANumericCom)item).NumericTextBox;
                    if (NameOfUser5.DataBindings.Count > 0)
                    {
                        if (operationlist.Contains(NameOfUser5.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            NameOfUser5.Enabled = false;
                        }
                        else
                        {
                            NameOfUser5.Enabled = true;
                        }
                    }
                }

                else if (item is GARRERIANumericTextCom)
                {
                    // This numeric text wrapper also exposes NumericTextBox, so it is handled the
                    // same way.
                    Control NameOfUser6 = ((GARRERIANumericTextCom)item).NumericTextBox;
                    if (NameOfUser6.DataBindings.Count > 0)
                    {
                        if (operationlist.Contains(NameOfUser6.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            NameOfUser6.Enabled = false;
                        }
                        else
                        {
                            NameOfUser6.Enabled = true;
                        }
                    }
                }

                else if (item is GARRERIACalculatorCom)
                {
                    // The inner Calculator editor is the control checked and toggled here.
                    Control NameOfUser7 = ((GARRERIACalculatorCom)item).Calculator;
                    if (NameOfUser7.DataBindings.Count > 0)
                    {
                        if (operationlist.Contains(NameOfUser7.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            NameOfUser7.Enabled = false;
                        }
                        else
                        {
                            NameOfUser7.Enabled = true;
                        }
                    }
                }

                else if (item is GARRERIANameIDCom)
                {
                    // Only the txtID box of this composite is checked and toggled. Any other inner
                    // parts of the composite are not touched by this method.
                    Control NameOfUser8 = ((GARRERIANameIDCom)item).txtID;
                    if (NameOfUser8.DataBindings.Count > 0)
                    {
                        if (operationlist.Contains(NameOfUser8.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            NameOfUser8.Enabled = false;
                        }
                        else
                        {
                            NameOfUser8.Enabled = true;
                        }
                    }
                }

                else if (item is FTSVATCom)
                {
                    // Like the previous branch, only txtID is used for the binding test and the
                    // Enabled change.
                    Control NameOfUser9 = ((FTSVATCom)item).txtID;
                    if (NameOfUser9.DataBindings.Count > 0)
                    {
                        if (operationlist.Contains(NameOfUser9.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            NameOfUser9.Enabled = false;
                        }
                        else
                        {
                            NameOfUser9.Enabled = true;
                        }
                    }
                }

                else if (item is GARRERIAPercentCom)
                {
                    // Percent composites are toggled through txtPercent.
                    Control NameOfUser10 = ((GARRERIAPercentCom)item).txtPercent;
                    if (NameOfUser10.DataBindings.Count > 0)
                    {
                        if (operationlist.Contains(NameOfUser10.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            NameOfUser10.Enabled = false;
                        }
                        else
                        {
                            NameOfUser10.Enabled = true;
                        }
                    }
                }

                else if (item is GARRERIAMemoCom)
                {
                    // Memo composites are toggled through their inner Memo editor.
                    Control NameOfUser11 = ((GARRERIAMemoCom)item).Memo;
                    if (NameOfUser11.DataBindings.Count > 0)
                    {
                        if (operationlist.Contains(NameOfUser11.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            NameOfUser11.Enabled = false;
                        }
                        else
                        {
                            NameOfUser11.Enabled = true;
                        }
                    }
                }

                else if (item is GARRERIAPictureCom)
                {
                    // Picture composites are toggled through their inner Picture control, using
                    // the same first-binding check.
                    Control NameOfUser12 = ((GARRERIAPictureCom)item).Picture;
                    if (NameOfUser12.DataBindings.Count > 0)
                    {
                        if (operationlist.Contains(NameOfUser12.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            NameOfUser12.Enabled = false;
                        }
                        else
                        {
                            NameOfUser12.Enabled = true;
                        }
                    }
                }

                else if (item is GARRERIAShadowPanel)
                {
                    // Recursion uses the same list and has no depth limit. Containers of types not
                    // named in this chain are not entered, so editors inside them are never
                    // changed.
                    SetEnabledForBoundControls(item, operationlist);
                }

                else if (item is GroupBox)
                {
                    SetEnabledForBoundControls(item, operationlist);
                }

                else if (item is LayoutControl)
                {
                    // A LayoutControl is searched through its Controls collection like the other
                    // containers, so editors it hosts get the same treatment.
                    SetEnabledForBoundControls(item, operationlist);
                }

            }
        }
        #endregion        

        #region Override method
        /// <summary>
        /// Only forwards to the base implementation and adds no behaviour of its own.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        /// <summary>
        /// Like LoadLayout, this only calls the base form with the same main object.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
        }
        #endregion
    }
}
