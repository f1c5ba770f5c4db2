namespace GARRERIA.Base.Controls
{
    /// <summary>A table tile of ScrollObjectView: a button showing the table's name, its ObjectInfo in Tag.</summary>
    public class ObjTable : DevExpress.XtraEditors.SimpleButton
    {
    }
}
