/*
 * Builds the column description list for the Sys_Report_Formula_Detail object. LoadFields
 * overrides the ObjectBase hook and replaces the inherited FieldCollection with a new list. It
 * then appends one FieldInfo per column, each obtained from the FieldManager reached through
 * GARRERIAMain. Each call combines this object's TableName with a column name taken from
 * StringPool and two integers read from EmbeddedData: one is cast to DbType and the other becomes
 * a flag. The result is an ordered list of 54 entries in the same order as the Add calls.
 */
namespace GARRERIA.ReportBase
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using Support;
    using System.Collections.Generic;
    using System.Data;

    public partial class Sys_Report_Formula_Detail : ObjectBase
    {
        /// <summary>
        /// Rebuilds FieldCollection from scratch on every call, so calling it twice leaves the same
        /// 54 entries rather than 108. Every row passes TableName and goes through
        /// GARRERIAMain.FieldManager, so both must already be set on the base object before this
        /// runs.
        /// </summary>
        public override void LoadFields()
        {
            // The new list is assigned before any Add. If GARRERIAMain is null, or a GetFieldInfo
            // call throws partway, FieldCollection is left holding only the entries added before
            // the failure, and the previous list is already gone.
            base.FieldCollection = new List<FieldInfo>();
            // Every row follows one pattern. The column name comes from StringPool by index, the
            // type from the int at an EmbeddedData offset, and the flag from the int at the next
            // offset, 4 higher. The offsets advance by 8 per row, so row n (counting from 0) reads
            // 7496 + 8n and 7500 + 8n; this is row 0. The cast to DbType does not check the value,
            // so an int outside the enum's defined members passes through as an undefined DbType
            // instead of throwing.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(1674), (DbType)EmbeddedData.ReadInt(7496), EmbeddedData.ReadInt(7500) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(4210), (DbType)EmbeddedData.ReadInt(7504), EmbeddedData.ReadInt(7508) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(16934), (DbType)EmbeddedData.ReadInt(7512), EmbeddedData.ReadInt(7516) != 0));
            // Worked case for the offset rule: this is row 3, so it reads 7496 + 3 × 8 = 7520 for
            // the type and 7524 for the flag. The flag is true for any nonzero int, so 1 and -1
            // both give true and only 0 gives false.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(16632), (DbType)EmbeddedData.ReadInt(7520), EmbeddedData.ReadInt(7524) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(1788), (DbType)EmbeddedData.ReadInt(7528), EmbeddedData.ReadInt(7532) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(16953), (DbType)EmbeddedData.ReadInt(7536), EmbeddedData.ReadInt(7540) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(16980), (DbType)EmbeddedData.ReadInt(7544), EmbeddedData.ReadInt(7548) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(16997), (DbType)EmbeddedData.ReadInt(7552), EmbeddedData.ReadInt(7556) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17016), (DbType)EmbeddedData.ReadInt(7560), EmbeddedData.ReadInt(7564) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17037), (DbType)EmbeddedData.ReadInt(7568), EmbeddedData.ReadInt(7572) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17072), (DbType)EmbeddedData.ReadInt(7576), EmbeddedData.ReadInt(7580) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17115), (DbType)EmbeddedData.ReadInt(7584), EmbeddedData.ReadInt(7588) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17134), (DbType)EmbeddedData.ReadInt(7592), EmbeddedData.ReadInt(7596) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17163), (DbType)EmbeddedData.ReadInt(7600), EmbeddedData.ReadInt(7604) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17184), (DbType)EmbeddedData.ReadInt(7608), EmbeddedData.ReadInt(7612) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17209), (DbType)EmbeddedData.ReadInt(7616), EmbeddedData.ReadInt(7620) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17242), (DbType)EmbeddedData.ReadInt(7624), EmbeddedData.ReadInt(7628) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17279), (DbType)EmbeddedData.ReadInt(7632), EmbeddedData.ReadInt(7636) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17324), (DbType)EmbeddedData.ReadInt(7640), EmbeddedData.ReadInt(7644) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17345), (DbType)EmbeddedData.ReadInt(7648), EmbeddedData.ReadInt(7652) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17374), (DbType)EmbeddedData.ReadInt(7656), EmbeddedData.ReadInt(7660) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17407), (DbType)EmbeddedData.ReadInt(7664), EmbeddedData.ReadInt(7668) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17448), (DbType)EmbeddedData.ReadInt(7672), EmbeddedData.ReadInt(7676) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17473), (DbType)EmbeddedData.ReadInt(7680), EmbeddedData.ReadInt(7684) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17506), (DbType)EmbeddedData.ReadInt(7688), EmbeddedData.ReadInt(7692) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17519), (DbType)EmbeddedData.ReadInt(7696), EmbeddedData.ReadInt(7700) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17540), (DbType)EmbeddedData.ReadInt(7704), EmbeddedData.ReadInt(7708) != 0));
            // This row reads the type from EmbeddedData offset 7716. That number belongs only to
            // the EmbeddedData sequence; a StringPool index with the same value further down is
            // looked up in a separate store.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17563), (DbType)EmbeddedData.ReadInt(7712), EmbeddedData.ReadInt(7716) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17588), (DbType)EmbeddedData.ReadInt(7720), EmbeddedData.ReadInt(7724) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17619), (DbType)EmbeddedData.ReadInt(7728), EmbeddedData.ReadInt(7732) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17648), (DbType)EmbeddedData.ReadInt(7736), EmbeddedData.ReadInt(7740) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17673), (DbType)EmbeddedData.ReadInt(7744), EmbeddedData.ReadInt(7748) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17706), (DbType)EmbeddedData.ReadInt(7752), EmbeddedData.ReadInt(7756) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17743), (DbType)EmbeddedData.ReadInt(7760), EmbeddedData.ReadInt(7764) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17788), (DbType)EmbeddedData.ReadInt(7768), EmbeddedData.ReadInt(7772) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17803), (DbType)EmbeddedData.ReadInt(7776), EmbeddedData.ReadInt(7780) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17834), (DbType)EmbeddedData.ReadInt(7784), EmbeddedData.ReadInt(7788) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17861), (DbType)EmbeddedData.ReadInt(7792), EmbeddedData.ReadInt(7796) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17884), (DbType)EmbeddedData.ReadInt(7800), EmbeddedData.ReadInt(7804) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17911), (DbType)EmbeddedData.ReadInt(7808), EmbeddedData.ReadInt(7812) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17946), (DbType)EmbeddedData.ReadInt(7816), EmbeddedData.ReadInt(7820) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17967), (DbType)EmbeddedData.ReadInt(7824), EmbeddedData.ReadInt(7828) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(17996), (DbType)EmbeddedData.ReadInt(7832), EmbeddedData.ReadInt(7836) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(18025), (DbType)EmbeddedData.ReadInt(7840), EmbeddedData.ReadInt(7844) != 0));
            // The StringPool index here is smaller than those of the rows around it. Unlike the
            // EmbeddedData offsets, name indexes follow no fixed step, so a new row's name index
            // cannot be worked out from its neighbours the way its two offsets can.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(7716), (DbType)EmbeddedData.ReadInt(7848), EmbeddedData.ReadInt(7852) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(18062), (DbType)EmbeddedData.ReadInt(7856), EmbeddedData.ReadInt(7860) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(18081), (DbType)EmbeddedData.ReadInt(7864), EmbeddedData.ReadInt(7868) != 0));
            // A check of the step rule deep in the list: this is row 47, so it reads 7496 + 47 × 8
            // = 7872 and 7876. Inserting a row anywhere above would force every later row's pair
            // of offsets to move by 8 to keep the sequence unbroken.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(16617), (DbType)EmbeddedData.ReadInt(7872), EmbeddedData.ReadInt(7876) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(18110), (DbType)EmbeddedData.ReadInt(7880), EmbeddedData.ReadInt(7884) != 0));
            // This and the row two below again drop back to lower StringPool indexes between rows
            // whose indexes rise. Reordering rows therefore changes only the position in
            // FieldCollection, while each name still comes from its own index.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(8018), (DbType)EmbeddedData.ReadInt(7888), EmbeddedData.ReadInt(7892) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(18133), (DbType)EmbeddedData.ReadInt(7896), EmbeddedData.ReadInt(7900) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(8199), (DbType)EmbeddedData.ReadInt(7904), EmbeddedData.ReadInt(7908) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(18178), (DbType)EmbeddedData.ReadInt(7912), EmbeddedData.ReadInt(7916) != 0));
            // Last of the 54 rows, row 53, reading 7496 + 53 × 8 = 7920 and 7924. FieldCollection
            // keeps the Add order, so any code that finds a column by its position in the list
            // depends on these rows staying in this sequence.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, StringPool.ReadPooledString(18209), (DbType)EmbeddedData.ReadInt(7920), EmbeddedData.ReadInt(7924) != 0));
        }
    }
}
