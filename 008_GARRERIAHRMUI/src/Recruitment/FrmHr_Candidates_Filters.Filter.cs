/*
 * Builds a SQL query for a candidate list from the form's radio buttons, check lists and numeric
 * boxes, then reloads one table of the shared DataSet with the result. Filter runs ten groups in a
 * fixed order. In each group after the first, the first radio adds to conditions, the second adds
 * to extraConditions, and the else branch adds a default fragment to conditions. The first group
 * writes directly into sqlString. Multi-value check lists are split on one separator, and each
 * item goes through EscapeFilterValue before it joins a wrapped list. All SQL text comes from
 * StringTable lookups, and control values are written straight into the query string.
 */
namespace GARRERIA.HRMUI.Recruitment
{
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Utilities;
    using Resources;
    using System;
    using System.Data.Common;

    public partial class FrmHr_Candidates_Filters : FrmDataList
    {
        /// <summary>
        /// Rebuilds the candidate query from the current control state and reloads base.TableName.
        /// Every filter string starts empty on each call, so only the DataSet reference set below
        /// carries over between runs. The controls are read directly, so they must already hold
        /// their final values when this is called.
        /// </summary>
        public void Filter()
        {
            // The form's DataSet is pointed at candidateFilters' DataSet, so the rows loaded at
            // the end land in the object candidateFilters holds.
            base.DataSet = this.candidateFilters.DataSet;
            // When the DataSet has no table under base.TableName, the method stops here: no rows
            // are cleared and no query is built or sent.
            if (base.DataSet.Tables[base.TableName] == null)
            {
                return;
            }
            // There is one accumulator per check list. Only one branch of each if/else chain runs,
            // so at most one loop fills each accumulator, and it is still empty when that loop
            // begins.
            string departmentFilter = string.Empty;
            string statusFilter = string.Empty;
            string sourceFilter = string.Empty;
            string resultStatusFilter = string.Empty;
            string cityFilter = string.Empty;
            string sexFilter = string.Empty;
            string jobFilter = string.Empty;
            // Existing rows are dropped before the new query is built. If building or running the
            // query throws, the old result is already gone.
            base.DataSet.Tables[base.TableName].Clear();
            string sqlString = string.Empty;
            // conditions and extraConditions are joined only at the end. Every fragment added to
            // extraConditions therefore lands after every fragment added to conditions, whichever
            // group added it.
            string conditions = string.Empty;
            string extraConditions = string.Empty;
            // The base text is a StringTable fragment, the TableName as it stands, then a second
            // fragment. The groups below only append to it.
            sqlString = StringTable.Get(983463) + base.TableName + StringTable.Get(983492);
            // First group: all three branches append straight to sqlString, so this text sits
            // between the base text and the conditions string. The first and second branches both
            // read checkListResultStatus but close with different fragments (983553 and 983586).
            if (this.radioSexAll.Checked)
            {
                sqlString = sqlString + StringTable.Get(983511);
                // The items are expanded only when EditValue passes the null and separator checks.
                // Otherwise the else branch writes one fixed fragment and no item list.
                if ((this.checkListResultStatus.PopupEdit.EditValue != null) && (this.checkListResultStatus.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    // EditValue is trimmed, then split on the StringTable 11826 separator, the
                    // same string the check above compares against.
                    string[] values = Functions.ParseStringbySymbol(this.checkListResultStatus.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        // Each item is escaped before wrapping, so any occurrence of fragment 6511
                        // inside a value is doubled before the value is wrapped in that same
                        // fragment.
                        string item = EscapeFilterValue(values[i]);
                        // Example, with Q for fragment 6511 and S for 58756: items A, B give Q A
                        // Q, then Q A Q S B Q. Empty items are skipped. The test is on the
                        // accumulator's length rather than the index, so items "", B give Q B Q
                        // with no S in front.
                        if (resultStatusFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                resultStatusFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            resultStatusFilter = resultStatusFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    // The list goes between a prefix fragment and a closing fragment. If every
                    // item was empty, the accumulator is still empty and the prefix and closing
                    // fragment are written with nothing between them.
                    sqlString = sqlString + StringTable.Get(983518) + resultStatusFilter + StringTable.Get(983553);
                }
                else
                {
                    // With no usable check-list value, a fixed fragment replaces the whole list
                    // clause.
                    sqlString = sqlString + StringTable.Get(983560);
                }
            }
            else if (this.radioDepartmentsAll.Checked)
            {
                sqlString = sqlString + StringTable.Get(983577);
                if ((this.checkListResultStatus.PopupEdit.EditValue != null) && (this.checkListResultStatus.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListResultStatus.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (resultStatusFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                resultStatusFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            resultStatusFilter = resultStatusFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    // This is the same expansion as the first branch, but it closes with fragment
                    // 983586 instead of 983553.
                    sqlString = sqlString + StringTable.Get(983518) + resultStatusFilter + StringTable.Get(983586);
                }
                else
                {
                    sqlString = sqlString + StringTable.Get(983591);
                }
            }
            else
            {
                // With neither radio checked, a single default fragment is written and no
                // check-list value is read.
                sqlString = sqlString + StringTable.Get(983606);
            }
            // This group reads checkListCity into cityFilter with prefix 983644. It sets the
            // pattern the later groups follow: the first radio writes to conditions, the second to
            // extraConditions, and the else branch writes a default to conditions.
            if (this.radioSourceOne.Checked)
            {
                conditions = conditions + StringTable.Get(983629);
                if ((this.checkListCity.PopupEdit.EditValue != null) && (this.checkListCity.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListCity.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (cityFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                cityFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            cityFilter = cityFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    conditions = conditions + StringTable.Get(983644) + cityFilter + StringTable.Get(983553);
                }
                else
                {
                    // The fallback for the first branch is 983699. Several later groups reuse this
                    // fragment as a fallback in one of their branches.
                    conditions = conditions + StringTable.Get(983699);
                }
            }
            else if (this.radioSourceAll.Checked)
            {
                // The second branch writes to extraConditions, so its text appears after all of
                // conditions in the final query.
                extraConditions = extraConditions + StringTable.Get(983716);
                if ((this.checkListCity.PopupEdit.EditValue != null) && (this.checkListCity.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListCity.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (cityFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                cityFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            cityFilter = cityFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    extraConditions = extraConditions + StringTable.Get(983644) + cityFilter + StringTable.Get(983553);
                }
                else
                {
                    extraConditions = extraConditions + StringTable.Get(983729);
                }
            }
            else
            {
                // This group's default is 983744. Most later groups use 983805 instead.
                conditions = conditions + StringTable.Get(983744);
            }
            // radioSexFemale and radioSexMale both read checkListSex and share the 983784 list
            // prefix. Only the target string and the leading and fallback fragments differ between
            // the two branches.
            if (this.radioSexFemale.Checked)
            {
                conditions = conditions + StringTable.Get(983771);
                if ((this.checkListSex.PopupEdit.EditValue != null) && (this.checkListSex.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListSex.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (sexFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                sexFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            sexFilter = sexFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    conditions = conditions + StringTable.Get(983784) + sexFilter + StringTable.Get(983553);
                }
                else
                {
                    conditions = conditions + StringTable.Get(983560);
                }
            }
            else if (this.radioSexMale.Checked)
            {
                // The second branch starts with 983716 and falls back to 983699. Those are the
                // reverse of the first branch's 983771 and 983560 pairing.
                extraConditions = extraConditions + StringTable.Get(983716);
                if ((this.checkListSex.PopupEdit.EditValue != null) && (this.checkListSex.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListSex.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (sexFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                sexFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            sexFilter = sexFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    extraConditions = extraConditions + StringTable.Get(983784) + sexFilter + StringTable.Get(983553);
                }
                else
                {
                    extraConditions = extraConditions + StringTable.Get(983699);
                }
            }
            else
            {
                // The default for this group is 983805.
                conditions = conditions + StringTable.Get(983805);
            }
            // radioJobsOne and radioJobsAll read checkListDepartments into departmentFilter, with
            // list prefix 983832.
            if (this.radioJobsOne.Checked)
            {
                conditions = conditions + StringTable.Get(983629);
                if ((this.checkListDepartments.PopupEdit.EditValue != null) && (this.checkListDepartments.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListDepartments.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (departmentFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                departmentFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            departmentFilter = departmentFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    conditions = conditions + StringTable.Get(983832) + departmentFilter + StringTable.Get(983553);
                }
                else
                {
                    conditions = conditions + StringTable.Get(983699);
                }
            }
            else if (this.radioJobsAll.Checked)
            {
                // The leading fragment here is 983881, not the 983716 used by the other groups'
                // second branches.
                extraConditions = extraConditions + StringTable.Get(983881);
                if ((this.checkListDepartments.PopupEdit.EditValue != null) && (this.checkListDepartments.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListDepartments.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (departmentFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                departmentFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            departmentFilter = departmentFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    extraConditions = extraConditions + StringTable.Get(983832) + departmentFilter + StringTable.Get(983553);
                }
                else
                {
                    extraConditions = extraConditions + StringTable.Get(983560);
                }
            }
            else
            {
                conditions = conditions + StringTable.Get(983805);
            }
            // radioEducationOne and radioEducationAll read checkListStatus into statusFilter, with
            // list prefix 983896.
            if (this.radioEducationOne.Checked)
            {
                conditions = conditions + StringTable.Get(983771);
                if ((this.checkListStatus.PopupEdit.EditValue != null) && (this.checkListStatus.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListStatus.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (statusFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                statusFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            statusFilter = statusFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    conditions = conditions + StringTable.Get(983896) + statusFilter + StringTable.Get(983553);
                }
                else
                {
                    conditions = conditions + StringTable.Get(983699);
                }
            }
            else if (this.radioEducationAll.Checked)
            {
                extraConditions = extraConditions + StringTable.Get(983716);
                if ((this.checkListStatus.PopupEdit.EditValue != null) && (this.checkListStatus.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListStatus.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (statusFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                statusFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            statusFilter = statusFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    extraConditions = extraConditions + StringTable.Get(983896) + statusFilter + StringTable.Get(983553);
                }
                else
                {
                    extraConditions = extraConditions + StringTable.Get(983560);
                }
            }
            else
            {
                conditions = conditions + StringTable.Get(983805);
            }
            // radioStatusOther and radioStatusMatch read checkListJobs into jobFilter, with list
            // prefix 983947.
            if (this.radioStatusOther.Checked)
            {
                conditions = conditions + StringTable.Get(983771);
                if ((this.checkListJobs.PopupEdit.EditValue != null) && (this.checkListJobs.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListJobs.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (jobFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                jobFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            jobFilter = jobFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    conditions = conditions + StringTable.Get(983947) + jobFilter + StringTable.Get(983553);
                }
                else
                {
                    conditions = conditions + StringTable.Get(983699);
                }
            }
            else if (this.radioStatusMatch.Checked)
            {
                extraConditions = extraConditions + StringTable.Get(983716);
                if ((this.checkListJobs.PopupEdit.EditValue != null) && (this.checkListJobs.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListJobs.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (jobFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                jobFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            jobFilter = jobFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    extraConditions = extraConditions + StringTable.Get(983947) + jobFilter + StringTable.Get(983553);
                }
                else
                {
                    extraConditions = extraConditions + StringTable.Get(983699);
                }
            }
            else
            {
                // This else branch writes 983994, not the 983805 default that most other groups
                // use.
                conditions = conditions + StringTable.Get(983994);
            }
            // radioAgeOne and radioAgeAll read checkListSource into sourceFilter, with list prefix
            // 984021. The second branch leads with 984074.
            if (this.radioAgeOne.Checked)
            {
                conditions = conditions + StringTable.Get(983771);
                if ((this.checkListSource.PopupEdit.EditValue != null) && (this.checkListSource.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListSource.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (sourceFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                sourceFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            sourceFilter = sourceFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    conditions = conditions + StringTable.Get(984021) + sourceFilter + StringTable.Get(983553);
                }
                else
                {
                    conditions = conditions + StringTable.Get(983560);
                }
            }
            else if (this.radioAgeAll.Checked)
            {
                extraConditions = extraConditions + StringTable.Get(984074);
                if ((this.checkListSource.PopupEdit.EditValue != null) && (this.checkListSource.PopupEdit.EditValue != StringTable.Get(11826)))
                {
                    string[] values = Functions.ParseStringbySymbol(this.checkListSource.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = 0; i < values.Length; i++)
                    {
                        string item = EscapeFilterValue(values[i]);
                        if (sourceFilter.Length == 0)
                        {
                            if (item.Length > 0)
                            {
                                sourceFilter = StringTable.Get(6511) + item + StringTable.Get(6511);
                            }
                        }
                        else if (item.Length > 0)
                        {
                            sourceFilter = sourceFilter + StringTable.Get(58756) + item + StringTable.Get(6511);
                        }
                    }
                    extraConditions = extraConditions + StringTable.Get(984021) + sourceFilter + StringTable.Get(983553);
                }
                else
                {
                    extraConditions = extraConditions + StringTable.Get(983699);
                }
            }
            else
            {
                conditions = conditions + StringTable.Get(983805);
            }
            // The range groups start here and use numeric boxes instead of check lists. Each
            // branch either writes fragment 984085 alone or writes a prefix, the first value,
            // fragment 713861, the second value, then fragment 125083.
            if (this.radioSalaryOne.Checked)
            {
                // The fixed fragment is used only when both boxes' text equals fragment 33837. If
                // just one matches, both values are still written. ToString is called on EditValue
                // directly, so EditValue must be non-null.
                if (this.numericSalaryMax.NumericTextBox.EditValue.ToString().Equals(StringTable.Get(33837)) && this.numericSalaryMin.NumericTextBox.EditValue.ToString().Equals(StringTable.Get(33837)))
                {
                    conditions = conditions + StringTable.Get(984085);
                }
                else
                {
                    // Salary writes numericSalaryMax before numericSalaryMin. For max 5000 and min
                    // 1000, the text is prefix 984114, 5000, fragment 713861, 1000, fragment
                    // 125083.
                    conditions = string.Concat(new string[] { conditions, StringTable.Get(984114), this.numericSalaryMax.NumericTextBox.EditValue.ToString(), StringTable.Get(713861), this.numericSalaryMin.NumericTextBox.EditValue.ToString(), StringTable.Get(125083) });
                }
            }
            else if (this.radioSalaryAll.Checked)
            {
                if (this.numericSalaryMax.NumericTextBox.EditValue.ToString().Equals(StringTable.Get(33837)) && this.numericSalaryMin.NumericTextBox.EditValue.ToString().Equals(StringTable.Get(33837)))
                {
                    extraConditions = extraConditions + StringTable.Get(984085);
                }
                else
                {
                    // This matches the first branch, but uses prefix 984169 and writes into
                    // extraConditions, still in max-then-min order.
                    extraConditions = string.Concat(new string[] { extraConditions, StringTable.Get(984169), this.numericSalaryMax.NumericTextBox.EditValue.ToString(), StringTable.Get(713861), this.numericSalaryMin.NumericTextBox.EditValue.ToString(), StringTable.Get(125083) });
                }
            }
            else
            {
                // This group's default is 984222.
                conditions = conditions + StringTable.Get(984222);
            }
            // radioCityOne and radioCityAll read the experience boxes in min-then-max order, with
            // prefixes 984253 and 984328.
            if (this.radioCityOne.Checked)
            {
                if (this.numericExperienceMin.NumericTextBox.EditValue.ToString().Equals(StringTable.Get(33837)) && this.numericExperienceMax.NumericTextBox.EditValue.ToString().Equals(StringTable.Get(33837)))
                {
                    conditions = conditions + StringTable.Get(984085);
                }
                else
                {
                    // For min 2 and max 10, this appends prefix 984253, 2, fragment 713861, 10,
                    // fragment 125083.
                    conditions = string.Concat(new string[] { conditions, StringTable.Get(984253), this.numericExperienceMin.NumericTextBox.EditValue.ToString(), StringTable.Get(713861), this.numericExperienceMax.NumericTextBox.EditValue.ToString(), StringTable.Get(125083) });
                }
            }
            else if (this.radioCityAll.Checked)
            {
                if (this.numericExperienceMin.NumericTextBox.EditValue.ToString().Equals(StringTable.Get(33837)) && this.numericExperienceMax.NumericTextBox.EditValue.ToString().Equals(StringTable.Get(33837)))
                {
                    extraConditions = extraConditions + StringTable.Get(984085);
                }
                else
                {
                    extraConditions = string.Concat(new string[] { extraConditions, StringTable.Get(984328), this.numericExperienceMin.NumericTextBox.EditValue.ToString(), StringTable.Get(713861), this.numericExperienceMax.NumericTextBox.EditValue.ToString(), StringTable.Get(125083) });
                }
            }
            else
            {
                conditions = conditions + StringTable.Get(983805);
            }
            // radioExperienceOne and radioExperienceAll read the age boxes in min-then-max order,
            // with prefixes 984401 and 984466.
            if (this.radioExperienceOne.Checked)
            {
                if (this.numericAgeMin.NumericTextBox.EditValue.ToString().Equals(StringTable.Get(33837)) && this.numericAgeMax.NumericTextBox.EditValue.ToString().Equals(StringTable.Get(33837)))
                {
                    conditions = conditions + StringTable.Get(984085);
                }
                else
                {
                    conditions = string.Concat(new string[] { conditions, StringTable.Get(984401), this.numericAgeMin.NumericTextBox.EditValue.ToString(), StringTable.Get(713861), this.numericAgeMax.NumericTextBox.EditValue.ToString(), StringTable.Get(125083) });
                }
            }
            else if (this.radioExperienceAll.Checked)
            {
                if (this.numericAgeMin.NumericTextBox.EditValue.ToString().Equals(StringTable.Get(33837)) && this.numericAgeMax.NumericTextBox.EditValue.ToString().Equals(StringTable.Get(33837)))
                {
                    extraConditions = extraConditions + StringTable.Get(984085);
                }
                else
                {
                    extraConditions = string.Concat(new string[] { extraConditions, StringTable.Get(984466), this.numericAgeMin.NumericTextBox.EditValue.ToString(), StringTable.Get(713861), this.numericAgeMax.NumericTextBox.EditValue.ToString(), StringTable.Get(125083) });
                }
            }
            else
            {
                // This is the last group, so its default is the final fragment of conditions.
                conditions = conditions + StringTable.Get(983805);
            }
            // The final text is the base select plus the first group, then every conditions
            // fragment in group order, then every extraConditions fragment in group order. For
            // example, with radioSourceAll and radioJobsOne checked, the jobs text in conditions
            // comes before the source text in extraConditions, even though source is handled
            // first.
            sqlString = sqlString + conditions + extraConditions;
            // The assembled text is turned into a command by DbMain with no parameters added, so
            // every value is already part of the string.
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // Results load into the table under base.TableName that was cleared above. An
            // exception from the database call propagates to the caller.
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
        }

        /// <summary>
        /// Doubles every occurrence of fragment 6511 in a value. With Q for that fragment, xQy
        /// becomes xQQy and QQ becomes QQQQ.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            string quote = StringTable.Get(6511);
            // Empty values come back unchanged, and the caller's Length check then skips them. An
            // empty fragment also returns early, because string.Replace throws when the search
            // string is empty or null.
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(quote))
            {
                return value;
            }
            // Replace scans left to right and does not rescan inserted text, so a doubled
            // occurrence is not doubled again in the same call.
            return value.Replace(quote, quote + quote);
        }
    }
}
