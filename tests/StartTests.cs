/*
 * Checks first start with no kept settings and start with kept English and hopping settings. With
 * none given, the window shows sixteen numbered rows in Chinese with hopping unchecked, and the
 * settings file gets a Config section with default Port, Lang, tPath and Hopping lines.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace AnaCps.Tests
{
    [TestFixture]
    public class StartTests
    {
        [Test]
        public void FirstStartShowsSixteenChineseRowsAndWritesTheSettings()
        {
            using (FormMain form = Ui.Start())
            {
                DataGridView grid = Ui.Get<DataGridView>(form, "dGV");
                Assert.AreEqual(16, grid.Rows.Count);
                for (int i = 0; i < 16; i++)
                {
                    Assert.AreEqual((i + 1).ToString(), grid[0, i].Value);
                }
                Assert.AreEqual("静噪级别", Ui.Get<Label>(form, "label_SQL").Text);
                Assert.AreEqual("文件(&F)", Ui.Get<ToolStripMenuItem>(form, "m_File").Text);
                Assert.IsFalse(Ui.Get<CheckBox>(form, "ckBox_Write").Checked);
            }
            // The file is read after the using block ends, when the form has been disposed.
            CollectionAssert.AreEqual(new[] { "[Config]", "Port=", "Lang=Chinese", "tPath=", "Hopping=OFF" },
                File.ReadAllLines(Ui.SettingFile));
        }

        [Test]
        public void KeptSettingsBringEnglishAndHopping()
        {
            using (FormMain form = Ui.Start("Port=", "Lang=English", "tPath=", "Hopping=ON"))
            {
                Assert.AreEqual("SQL", Ui.Get<Label>(form, "label_SQL").Text);
                Assert.AreEqual("File", Ui.Get<ToolStripMenuItem>(form, "m_File").Text);
                Assert.AreEqual("Rx Freq.", Ui.Get<DataGridViewColumn>(form, "Col_RxFreq").HeaderText);
                CheckBox hopping = Ui.Get<CheckBox>(form, "ckBox_Write");
                Assert.AreEqual("Write Hopping Code", hopping.Text);
                // Hopping=ON in the kept settings checks the box at start.
                Assert.IsTrue(hopping.Checked);
            }
        }
    }
}
