using System.Windows.Forms;
using ErrorDesigner;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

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
            for (int i = 0; i < 100; i++) Application.DoEvents();
            Assert.Equal("jdoe99", form.dataGridViewX1.Rows[0].Cells[0].Value);
            form.Close();
        }
    }
}
