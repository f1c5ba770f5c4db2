/*
 * Builds the combo-box entries for the projects the current session may choose. GetProjectList
 * joins the ids in ftsmain.ProjectID into one string and splits it back into tokens. For Finance,
 * Hotel, HRM and Transport, in that fixed order, it adds one item when three things hold: the
 * token is present, the value from SystemVars["PròectLIsts"] contains it, and its localized label
 * is not empty. Each item holds the project constant as its value and the localized text for
 * display.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Security
{
    /// <summary>
    /// Project codes here are compared exactly against tokens from ftsmain.ProjectID and against
    /// the configured list.
    /// </summary>
    public  static class ProjectList
    {
        /// <summary>
        /// These fields are static but not readonly, so reassigning one changes every later
        /// GetProjectList call.
        /// </summary>
        public static string Finance = "FINANCE";
        public static string Hotel = "HOSPITAL";
        public static string HRM = "HRM";
        public static string Transport = "TRANSPORT";
        public static string AllProjectList = "ALLPROJECT";
        #region GetProjectList

        /// <summary>
        /// Returns an empty list when no token passes the checks. The result follows the order of
        /// the four blocks below, not the order of ftsmain.ProjectID.
        /// </summary>
        public static List<Classes.ItemCombobox> GetProjectList(GARRERIAMain ftsmain)
        {
            string ProjectID1 = "";
            for (int i = 0; i < ftsmain.ProjectID.Count; i++)
            {
                // Accumulates every project id into one string using the helper's separator, which
                // the Split below cuts on either ',' or '.'.
                ProjectID1 = Functions.AddStingNotNULLDot(ProjectID1, ftsmain.ProjectID[i]);
            }
            
            // A null value for this key throws on ToString.
            string lProject = ftsmain.SystemVars["PròectLIsts"].ToString();

            // When Finance is not already in the configured list, the ALLPROJECT marker is
            // appended to this local string only. SystemVars itself is left unchanged.
            if (!Functions.InListAbsolute(ProjectList.Finance, lProject))
            {
                lProject = Functions.AddStingNotNULLDot(lProject, ProjectList.AllProjectList);
            }

            string lProject1 = ProjectID1;
            char[] delimiterChars = {',', '.'};
        
            // With no ids, ProjectID1 is "" and Split yields one empty token, so nothing below
            // matches and the list stays empty.
            string[] projects = lProject1.Split(delimiterChars);

            List<Classes.ItemCombobox> listProjectList = new List<Classes.ItemCombobox>();
          
                // An empty localized label hides the project even when the user holds it. Localize
                // is called a second time for the display text.
                if (ftsmain.MsgManager.Localize(LanguageTags.ProjectList_ + ProjectList.Finance) != "")
                {
                    if (projects.Length != 0)
                    {
                        for (int i = 0; i < projects.Length; i++)
                        {
                            // Equals is ordinal and case-sensitive, so "finance" would not match.
                            // InListAbsolute then checks the token against the configured list.
                            if (projects[i].Equals(ProjectList.Finance))
                            {
                                if (Functions.InListAbsolute(projects[i], lProject))
                                {
                                    listProjectList.Add(new Classes.ItemCombobox(ProjectList.Finance, ftsmain.MsgManager.Localize(LanguageTags.ProjectList_ + ProjectList.Finance)));
                                    // Stops at the first match, so a duplicated id still adds only
                                    // one Finance item.
                                    break;
                                }
                               
                            }
                        }
                        
                    }
                }
                // Same three checks as Finance, applied to the Hotel code "HOSPITAL".
                if (ftsmain.MsgManager.Localize(LanguageTags.ProjectList_ + ProjectList.Hotel) != "")
                {
                    if (projects.Length != 0)
                    {
                        for (int i = 0; i < projects.Length; i++)
                        {
                            if (projects[i].Equals(ProjectList.Hotel))
                            {
                                if (Functions.InListAbsolute(projects[i], lProject))
                                {
                                    listProjectList.Add(new Classes.ItemCombobox(ProjectList.Hotel, ftsmain.MsgManager.Localize(LanguageTags.ProjectList_ + ProjectList.Hotel)));
                                    break;
                                }
                            }
                        }

                    }
                }
                // Same checks for HRM, placed after Hotel in the result.
                if (ftsmain.MsgManager.Localize(LanguageTags.ProjectList_ + ProjectList.HRM) != "")
                {
                    if (projects.Length != 0)
                    {
                        for (int i = 0; i < projects.Length; i++)
                        {
                            if (projects[i].Equals(ProjectList.HRM))
                            {
                                if (Functions.InListAbsolute(projects[i], lProject))
                                {

                                    listProjectList.Add(new Classes.ItemCombobox(ProjectList.HRM, ftsmain.MsgManager.Localize(LanguageTags.ProjectList_ + ProjectList.HRM)));
                                    break;
                                }
                            }
                        }

                    }
                }
                // Same checks for Transport, which is always added last when present.
                if (ftsmain.MsgManager.Localize(LanguageTags.ProjectList_ + ProjectList.Transport) != "")
                {
                    if (projects.Length != 0)
                    {
                        for (int i = 0; i < projects.Length; i++)
                        {
                            if (projects[i].Equals(ProjectList.Transport))
                            {
                                if (Functions.InListAbsolute(projects[i], lProject))
                                {
                                    listProjectList.Add(new Classes.ItemCombobox(ProjectList.Transport, ftsmain.MsgManager.Localize(LanguageTags.ProjectList_ + ProjectList.Transport)));
                                    break;
                                }
                            }
                        }

                    }
                }
           
            // A new list is built and returned on every call.
            return listProjectList;
        }


        #endregion


    }
}
