using System.Drawing;
using System.Windows.Forms;

namespace RenriRel.IconPack
{
    /// <summary>
    /// A ListViewItem that carries one icon image.
    /// </summary>
    public class IconListViewItem : ListViewItem
    {
        public Icon Icon { get; set; }
    }
}
