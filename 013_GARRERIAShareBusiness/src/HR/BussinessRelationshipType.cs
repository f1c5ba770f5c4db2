/*
 * Exposes fourteen business relationship codes and two helpers built on them. Each code is copied
 * from the matching RoleType constant. GetRelationshipStatusList pairs every code with the text
 * RoleType.GetName gives for it, to fill a combo box. GetName only checks that a given code is one
 * of the fourteen and hands it back. Both helpers read the public static fields at call time, so
 * reassigning a field changes what they return.
 */
using System;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.HR
{
    
    public static class BussinessRelationshipType
    {
        /// <summary>
        /// These are plain static fields, not const or readonly, so they can be reassigned at run
        /// time. The switch in GetName still matches on the RoleType constants.
        /// </summary>
        public static string Investment = RoleType.Investment;
        public static string Pension_Plan = RoleType.Pension_Plan;
        public static string Lender = RoleType.Lender;
        public static string Lendee = RoleType.Lendee;
        public static string Vendor = RoleType.Vendor;
        public static string Supplier = RoleType.Supplier;
        public static string Subcontractor = RoleType.Subcontractor;
        public static string Alliance = RoleType.Alliance;
        public static string Lessee = RoleType.Lessee;
        public static string Lessor = RoleType.Lessor;
        public static string Tenant = RoleType.Tenant;
        public static string Landlord = RoleType.Landlord;
        public static string General_Counsel = RoleType.General_Counsel;
        public static string Adverse_Party = RoleType.Adverse_Party;

        /// <summary>
        /// Builds a new list on each call, so a caller may change the returned list without
        /// affecting later calls. The list holds the fourteen codes in the order below. Each code
        /// is the item's value, and RoleType.GetName's text for it is the label.
        /// </summary>
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetRelationshipStatusList ()
        {
            List<GARRERIA.Base.Classes.ItemCombobox> lst = new List<GARRERIA.Base.Classes.ItemCombobox>();
            // For example, the first item carries the Investment code as its value, and whatever
            // RoleType.GetName returns for that code as the label the user sees.
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Investment, RoleType.GetName(Investment)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Pension_Plan, RoleType.GetName(Pension_Plan)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Lender, RoleType.GetName(Lender)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Lendee, RoleType.GetName(Lendee)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Vendor, RoleType.GetName(Vendor)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Supplier, RoleType.GetName(Supplier)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Subcontractor, RoleType.GetName(Subcontractor)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Alliance, RoleType.GetName(Alliance)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Lessee, RoleType.GetName(Lessee)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Lessor, RoleType.GetName(Lessor)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Tenant, RoleType.GetName(Tenant)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Landlord, RoleType.GetName(Landlord)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(General_Counsel, RoleType.GetName(General_Counsel)));
            lst.Add(new GARRERIA.Base.Classes.ItemCombobox(Adverse_Party, RoleType.GetName(Adverse_Party)));
            return lst;
        }

        /// <summary>
        /// Returns the code itself, not a display name, when it is one of the fourteen. Any other
        /// value falls through the switch and yields String.Empty. A null input matches no case, so
        /// it also yields String.Empty. Both the switch and Equals compare strings ordinally and
        /// case-sensitively, so a code differing only in letter case is not found.
        /// </summary>
        public static string GetName(string roletype)
        {
            switch (roletype)
            {
                // Each case tests the input against the static field as well as the RoleType
                // constant. If the field has been reassigned to another value, the check fails,
                // the case breaks out, and that code returns String.Empty.
                case RoleType.Investment:
                    {
                        if (BussinessRelationshipType.Investment.Equals(roletype)) return BussinessRelationshipType.Investment;
                        break;
                    }
                case RoleType.Pension_Plan:
                    {
                        if (BussinessRelationshipType.Pension_Plan.Equals(roletype)) return BussinessRelationshipType.Pension_Plan;
                        break;
                    }
                case RoleType.Lender:
                    {
                        if (BussinessRelationshipType.Lender.Equals(roletype)) return BussinessRelationshipType.Lender;
                        break;
                    }
                case RoleType.Lendee:
                    {
                        if (BussinessRelationshipType.Lendee.Equals(roletype)) return BussinessRelationshipType.Lendee;
                        break;
                    }
                case RoleType.Vendor:
                    {
                        if (BussinessRelationshipType.Vendor.Equals(roletype)) return BussinessRelationshipType.Vendor;
                        break;
                    }
                case RoleType.Supplier:
                    {
                        if (BussinessRelationshipType.Supplier.Equals(roletype)) return BussinessRelationshipType.Supplier;
                        break;
                    }
                case RoleType.Subcontractor:
                    {
                        if (BussinessRelationshipType.Subcontractor.Equals(roletype)) return BussinessRelationshipType.Subcontractor;
                        break;
                    }
                case RoleType.Alliance:
                    {
                        if (BussinessRelationshipType.Alliance.Equals(roletype)) return BussinessRelationshipType.Alliance;
                        break;
                    }
                case RoleType.Lessee:
                    {
                        if (BussinessRelationshipType.Lessee.Equals(roletype)) return BussinessRelationshipType.Lessee;
                        break;
                    }
                case RoleType.Lessor:
                    {
                        if (BussinessRelationshipType.Lessor.Equals(roletype)) return BussinessRelationshipType.Lessor;
                        break;
                    }
                case RoleType.Tenant:
                    {
                        if (BussinessRelationshipType.Tenant.Equals(roletype)) return BussinessRelationshipType.Tenant;
                        break;
                    }
                case RoleType.Landlord:
                    {
                        if (BussinessRelationshipType.Landlord.Equals(roletype)) return BussinessRelationshipType.Landlord;
                        break;
                    }
                case RoleType.General_Counsel:
                    {
                        if (BussinessRelationshipType.General_Counsel.Equals(roletype)) return BussinessRelationshipType.General_Counsel;
                        break;
                    }
                case RoleType.Adverse_Party:
                    {
                        if (BussinessRelationshipType.Adverse_Party.Equals(roletype)) return BussinessRelationshipType.Adverse_Party;
                        break;
                    }
            }
            // Reached for unknown codes, for null input, or when a field check inside a case
            // failed. Callers get an empty string here, never null.
            return String.Empty;
        }
    }
}
