/*
 * Defines string keys for formula column operations (copy, date parts, date differences, date
 * additions) and for aggregate names. It also builds a combobox list that offers only the copy and
 * date time keys. Each key serves as both the item value and the key passed to the resource
 * manager for its display text.
 */
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    public partial class MiroRiaFormulaColumn
    {
        /// <summary>
        /// Each constant's value matches its name, so stored keys can be compared directly with
        /// these fields.
        /// </summary>
        public const string MIRORIA_COPY = "MIRORIA_COPY";
        public const string MIRORIA_DATETIME = "MIRORIA_DATETIME";
        public const string MIRORIA_DAY = "MIRORIA_DAY";
        public const string MIRORIA_MONTH = "MIRORIA_MONTH";
        public const string MIRORIA_YEAR = "MIRORIA_YEAR";
        /// <summary>
        /// The DATEDIFF and DATEADD groups use the same unit suffixes: DAY, MONTH, YEAR, HH, MM,
        /// SS.
        /// </summary>
        public const string MIRORIA_DATEDIFF_DAY = "MIRORIA_DATEDIFF_DAY";
        public const string MIRORIA_DATEDIFF_MONTH = "MIRORIA_DATEDIFF_MONTH";
        public const string MIRORIA_DATEDIFF_YEAR = "MIRORIA_DATEDIFF_YEAR";
        public const string MIRORIA_DATEDIFF_HH = "MIRORIA_DATEDIFF_HH";
        public const string MIRORIA_DATEDIFF_MM = "MIRORIA_DATEDIFF_MM";
        public const string MIRORIA_DATEDIFF_SS = "MIRORIA_DATEDIFF_SS";
        public const string MIRORIA_DATEADD_DAY = "MIRORIA_DATEADD_DAY";
        public const string MIRORIA_DATEADD_MONTH = "MIRORIA_DATEADD_MONTH";
        public const string MIRORIA_DATEADD_YEAR = "MIRORIA_DATEADD_YEAR";
        public const string MIRORIA_DATEADD_HH = "MIRORIA_DATEADD_HH";
        public const string MIRORIA_DATEADD_MM = "MIRORIA_DATEADD_MM";
        public const string MIRORIA_DATEADD_SS = "MIRORIA_DATEADD_SS";

        public const string SUM = "SUM";
        public const string COUNT = "COUNT";
        public const string MIN = "MIN";
        public const string MAX = "MAX";
        public const string AVG = "AVG";
        public MiroRiaFormulaColumn()
        {
        }

        /// <summary>
        /// Builds a new list on every call, so a caller can change it freely. garreriaMain must not
        /// be null because its ResourceManager is read at once.
        /// </summary>
        public static List<ItemCombobox> GetMiroRiaFormulaColumn(GARRERIAMain garreriaMain)
        {
            List<ItemCombobox> result = new List<ItemCombobox>();
            // Items are added in a fixed order, copy then date time, and each passes its key and a
            // literal English label to GetLocalizedText.
            result.Add(new ItemCombobox(MiroRiaFormulaColumn.MIRORIA_COPY, garreriaMain.ResourceManager.GetLocalizedText(MiroRiaFormulaColumn.MIRORIA_COPY, "Copy")));
            result.Add(new ItemCombobox(MiroRiaFormulaColumn.MIRORIA_DATETIME, garreriaMain.ResourceManager.GetLocalizedText(MiroRiaFormulaColumn.MIRORIA_DATETIME, "Data time")));
            return result;
        }
    }
}
