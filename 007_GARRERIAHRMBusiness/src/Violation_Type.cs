/*
 * Builds the three violation kinds (reminder, violation, relapse) as combobox items, whose display
 * names are looked up in the HRMLIBRARYRESOURCE localized texts. It then copies them, in that
 * order, into a two-column ID/NAME DataTable.
 */
using System.Collections.Generic;
using System.Text;

public static class Violation_Type
{
    /// <summary>
    /// Each code is used both as the item ID and as the resource key for its display name.
    /// </summary>
    public static string REMINDER = "REMINDER";
    public static string VIOLATION = "VIOLATION";
    public static string RELAPSE = "RELAPSE";
    public static List<GARRERIA.Base.Classes.ItemCombobox> GetStatus(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
    {
        return new List<GARRERIA.Base.Classes.ItemCombobox>
        {
            new GARRERIA.Base.Classes.ItemCombobox(REMINDER,garreriaMain.ResourceManager.GetLocalizedText("HRMLIBRARYRESOURCE",REMINDER)),
            new GARRERIA.Base.Classes.ItemCombobox(VIOLATION,garreriaMain.ResourceManager.GetLocalizedText("HRMLIBRARYRESOURCE",VIOLATION)),
            new GARRERIA.Base.Classes.ItemCombobox(RELAPSE,garreriaMain.ResourceManager.GetLocalizedText("HRMLIBRARYRESOURCE",RELAPSE)),
        };
    }
    /// <summary>
    /// Builds a new table on every call from GetStatus, so rows keep its order with REMINDER first.
    /// </summary>
    public static System.Data.DataTable Dm_Violation_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
    {
        List<GARRERIA.Base.Classes.ItemCombobox> status = GetStatus(ftsmain);
        System.Data.DataTable dt = new System.Data.DataTable("Dm_Violation_Type");
        System.Data.DataColumn ID = dt.Columns.Add("ID");
        System.Data.DataColumn NAME = dt.Columns.Add("NAME");
        foreach (GARRERIA.Base.Classes.ItemCombobox ItemCombo in status)
        {
            System.Data.DataRow row = dt.NewRow();
            // Columns added by name alone default to string type, so the ID and NAME values are
            // stored as text.
            row["ID"] = ItemCombo.Id;
            row["NAME"] = ItemCombo.Name;
            dt.Rows.Add(row);
        }
        return dt;
    }
}
