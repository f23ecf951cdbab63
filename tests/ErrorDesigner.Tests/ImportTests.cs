using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace ErrorDesigner.Tests
{
    public class ImportTests
    {
        [Fact]
        public void ImportFillsRows()
        {
            DataImport form = new DataImport();
            form.myData = "j.doe_99!\tWindows 98\tT\t\"M\"\tOK\t\t\t\na\tWindows XP\tT\tM\tOK\t\t\t\n";
            form.Show();
            Gui.Pump();
            Assert.Equal("jdoe99", form.dataGridViewX1.Rows[0].Cells[0].Value);
            form.Close();
        }

        [Fact]
        public void DeleteEverythingAsksFirst()
        {
            DataImport form = new DataImport();
            form.myData = "a\tWindows 98\tT\tM\tOK\t\t\t\nb\tWindows XP\tT\tM\tOK\t\t\t\n";
            form.Show();
            Gui.Pump();
            string asked = null;
            Gui.Run(() => Gui.ClickItem(form, "Delete", "Everything"), box => { asked = Gui.MessageText(box); Gui.Click(box, "No"); return true; });
            Assert.Contains("delete EVERYTHING", asked);
            Assert.Equal(3, form.dataGridViewX1.Rows.Count);
            Gui.Run(() => Gui.ClickItem(form, "Delete", "Everything"), box => { Gui.Click(box, "Yes"); return true; });
            Assert.Equal(1, form.dataGridViewX1.Rows.Count);
            form.Close();
        }
    }
}
