/*
 * Builds the form's listing fields from a fixed id table. Each entry is resolved through
 * StringTable to a field name and paired with a DbType and a boolean read from IntConstants at a
 * position derived from the entry's index. The resulting FieldInfo objects replace FieldCollection
 * in table order.
 */
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Systems;
using Resources;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building_Provider_Listing : Base.Forms.FrmBase2Listing
    {
        /// <summary>
        /// Order matters: an entry's index selects its type and flag constants, so inserting or
        /// removing one shifts the settings of every later entry.
        /// </summary>
        private static readonly int[] FieldNameIds =
        {
            56342, 4761, 5781, 51618, 8911, 51633, 443730, 1175025, 1175076, 1175115,
            1175148, 1175185, 1175234, 1175283, 1175320, 1166428, 1166364, 1166274, 1175365, 1175414,
            1175463, 1175512, 1175557, 1175606, 1175655, 1175712, 1175749, 1175768, 1175805, 1175846,
            1175897, 1175950, 1176003, 1176040, 1176085, 1176124, 1176167, 1176202, 1176243, 1176290,
            1176331, 1176360, 1176389, 1176422, 1176441, 1176476, 1176517, 1176544, 1176587, 1176630,
            1176669, 1176708, 1176749, 1176798, 1176837, 1176882, 1176927, 1176974, 1177019, 1177066,
            1177109, 1177152, 1177193, 1177236, 1177285, 1177336, 1177375, 1177404, 1177443, 1177494,
            1177549, 1177602, 1177659, 1177720, 1177779, 1177816, 1177857, 1166331, 1177896, 1177937,
            1177976, 1177999, 1178040, 1178073, 1178108, 1178157, 1178210, 8230, 5273, 11042,
            4591, 1158100, 1152601, 1158349, 200178, 1158378, 1158438, 1158123, 1159917, 1149165,
            1159944, 1159975, 1159998, 1160023, 1160048, 1160067, 10931, 19399, 1160084, 1178267,
            1178302, 1149188
        };

        /// <summary>
        /// Base of the IntConstants block, with a stride of 8 per field: the DbType sits at offset
        /// 0 and the flag at offset 4.
        /// </summary>
        private const int FirstFieldSettingId = 426824;

        public override void LoadFields()
        {
            // A fresh list is created on each call, so repeated calls replace the fields rather
            // than appending duplicates.
            FieldCollection = new List<FieldInfo>();
            for (int i = 0; i < FieldNameIds.Length; i++)
            {
                // For example, i = 2 gives 426824 + 16 = 426840 for the DbType and 426844 for the
                // flag.
                int typeId = FirstFieldSettingId + i * 8;
                // Any nonzero constant at the flag position yields true.
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(FieldNameIds[i]), (DbType)IntConstants.Get(typeId), IntConstants.Get(typeId + 4) != 0));
            }
        }
    }
}
