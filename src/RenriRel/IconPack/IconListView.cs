using System.Windows.Forms;

namespace RenriRel.IconPack
{
    /// <summary>
    /// A ListView whose Items hold IconListViewItems.
    /// </summary>
    public class IconListView : ListView
    {
    }
}
