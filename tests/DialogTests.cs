/*
 * Drives FormMain's Language and Edit All Channels dialogs and checks what they change in the
 * grid, the channel data and the kept settings. Each test starts a Chinese form with one or two
 * channels filled and calls a menu handler. A callback then receives the dialog form, picks combo
 * box entries by index and presses OK or Cancel. The helpers find controls by their designer
 * names, so a renamed control makes them fail with a cast or null error.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AnaCps.Data;
using NUnit.Framework;

namespace AnaCps.Tests
{
    [TestFixture]
    public class DialogTests
    {
        /// <summary>
        /// Setting SelectedIndex raises the combo box's change event as a user pick would; an index
        /// outside the list throws.
        /// </summary>
        static void Choose(Form dialog, String box, int index)
        {
            ((ComboBox)dialog.Controls[box]).SelectedIndex = index;
        }

        static void Ok(Form dialog)
        {
            ((Button)dialog.Controls["btn_OK"]).PerformClick();
        }

        static void Cancel(Form dialog)
        {
            ((Button)dialog.Controls["btn_Cancel"]).PerformClick();
        }

        [Test]
        public void ALanguageChangeTurnsTheWindowAndIsKept()
        {
            using (FormMain form = Ui.Start("Port=", "Lang=Chinese", "tPath=", "Hopping=OFF"))
            {
                // Row 0 gets a frequency first so its power cell holds text that can be compared
                // after the language turns.
                Ui.Edit(form, 0, 1, "433.0125");
                // Index 2 of coBox_Lang gives English, as the next asserts show; index 0 further
                // on gives Chinese.
                Ui.Dialogs(() => Ui.Call(form, "mSet_Language_Click"), dialog => { Choose(dialog, "coBox_Lang", 2); Ok(dialog); });
                Assert.AreEqual("English", FormMain.lang);
                Assert.AreEqual("SQL", Ui.Get<Label>(form, "label_SQL").Text);
                Assert.AreEqual("Tx Power", Ui.Get<DataGridViewColumn>(form, "Col_Power").HeaderText);
                Assert.AreEqual("LOW", Ui.Get<DataGridView>(form, "dGV")[5, 0].Value);
                Assert.AreEqual("Settings", Ui.Get<ToolStripMenuItem>(form, "m_Setting").Text);
                Assert.AreEqual("Language", Ui.Get<ToolStripMenuItem>(form, "mSet_Language").Text);
                // The choice must reach the settings file as well, not only the open window.
                Assert.Contains("Lang=English", File.ReadAllLines(Ui.SettingFile));

                Ui.Dialogs(() => Ui.Call(form, "mSet_Language_Click"), dialog => { Choose(dialog, "coBox_Lang", 0); Ok(dialog); });
                Assert.AreEqual("静噪级别", Ui.Get<Label>(form, "label_SQL").Text);
                Assert.AreEqual("低", Ui.Get<DataGridView>(form, "dGV")[5, 0].Value);
                Assert.AreEqual("语言", Ui.Get<ToolStripMenuItem>(form, "mSet_Language").Text);
                Assert.Contains("Lang=Chinese", File.ReadAllLines(Ui.SettingFile));
            }
        }

        [Test]
        public void EditingAllChannelsChangesEveryChannelInUseAndNoOther()
        {
            using (FormMain form = Ui.Start("Port=", "Lang=Chinese", "tPath=", "Hopping=OFF"))
            {
                Ui.Edit(form, 0, 1, "433.0125");
                Ui.Edit(form, 5, 1, "450");
                Action<Form> highNarrow = dialog =>
                {
                    Choose(dialog, "coBox_Power", 1);
                    Choose(dialog, "coBox_BandWide", 1);
                    Choose(dialog, "coBox_ScanAdd", 1);
                    Choose(dialog, "coBox_BusyLock", 1);
                };
                Ui.Dialogs(() => Ui.Call(form, "mEdit_AllChannel_Click"), dialog => { highNarrow(dialog); Cancel(dialog); });
                DataChnInfo[] channels = Ui.Get<DataSetApp>(form, "AppData").dataChannel;
                // Cancel must leave both rows unchanged, so a sum of 0 shows neither row took the
                // dialog's choices.
                Assert.AreEqual(0, channels[0].PowerMode + channels[5].BandWide);

                Ui.Dialogs(() => Ui.Call(form, "mEdit_AllChannel_Click"), dialog => { highNarrow(dialog); Ok(dialog); });
                DataGridView grid = Ui.Get<DataGridView>(form, "dGV");
                foreach (int row in new[] { 0, 5 })
                {
                    Assert.AreEqual(new[] { 1, 1, 1, 1 }, new[] { channels[row].PowerMode, channels[row].BandWide, channels[row].ScanAdd, channels[row].BusyLock });
                    Assert.AreEqual(new object[] { "高", "窄" }, new[] { grid[5, row].Value, grid[6, row].Value });
                }
                // Rows without a frequency keep their empty defaults, so the dialog only touches
                // channels in use.
                Assert.IsTrue(channels.Where((chn, row) => row != 0 && row != 5).All(chn => chn.RxFreq == "" && chn.PowerMode == 0 && chn.BandWide == 0));
            }
        }
    }
}
