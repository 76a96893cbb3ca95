/*
 * Checks the File menu: a saved file opens again with the same channels and options, and a file
 * that is not a channel file is refused without touching the loaded data or the Save path. Both
 * tests work on temporary files and delete them at the end, which is skipped if an assert fails
 * first. Opening is done either by calling FileTools.read and LoadData directly or by filling the
 * open dialog through private FileDialog fields found by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AnaCps.Data;
using NUnit.Framework;

namespace AnaCps.Tests
{
    [TestFixture]
    public class FileTests
    {
        [Test]
        public void SavedChannelsAndOptionsOpenAgain()
        {
            String file = Path.GetTempFileName();
            using (FormMain form = Ui.Start("Port=", "Lang=Chinese", "tPath=", "Hopping=OFF"))
            {
                DataGridView grid = Ui.Get<DataGridView>(form, "dGV");
                Ui.Edit(form, 0, 1, "433.0125");
                Ui.Edit(form, 0, 3, "D023N");
                Ui.Edit(form, 2, 1, "450");
                Ui.Edit(form, 2, 3, "100.1");
                Ui.Get<ComboBox>(form, "coBox_SQL").SelectedIndex = 5;
                Ui.Get<ComboBox>(form, "coBox_TOT").SelectedIndex = 3;
                // File > Save to a known file, then File > New.
                Ui.Set(form, "filePath", file);
                Ui.Call(form, "mFile_Save_Click");
                Ui.Dialogs(() => Ui.Call(form, "mFile_New_Click"), Ui.Yes);
                // After New, the first row is empty and the squelch box is back at index 0, so the
                // later asserts can pass only if the file restores them.
                Assert.AreEqual("", grid[1, 0].Value);
                Assert.AreEqual(0, Ui.Get<ComboBox>(form, "coBox_SQL").SelectedIndex);

                // File > Open reads into AppData and reloads the grid.
                DataSetApp app = Ui.Get<DataSetApp>(form, "AppData");
                Assert.IsTrue(new FileTools().read(file, app));
                form.LoadData(app.dataChannel);
                // Frequencies come back with five decimals (433.0125 as 433.01250, 450 as
                // 450.00000), and a tone typed in the Rx column appears in the Tx column too.
                Assert.AreEqual(new object[] { "1", "433.01250", "433.01250", "D023N", "D023N" }, Row(grid, 0));
                Assert.AreEqual(new object[] { "2", "", "", "", "" }, Row(grid, 1));
                Assert.AreEqual(new object[] { "3", "450.00000", "450.00000", "100.1", "100.1" }, Row(grid, 2));
                Assert.AreEqual(5, Ui.Get<ComboBox>(form, "coBox_SQL").SelectedIndex);
                Assert.AreEqual(3, Ui.Get<ComboBox>(form, "coBox_TOT").SelectedIndex);
            }
            File.Delete(file);
        }

        [Test]
        public void AFileThatIsNotAChannelFileLeavesTheDataAndTheSavePathAlone()
        {
            String saved = Path.GetTempFileName();
            String other = Path.GetTempFileName();
            File.WriteAllText(other, "not a channel file");
            using (FormMain form = Ui.Start("Port=", "Lang=Chinese", "tPath=", "Hopping=OFF"))
            {
                Ui.Edit(form, 0, 1, "433.0125");
                Ui.Set(form, "filePath", saved);
                // File > Open, with the other file typed into the dialog.
                List<String> seen = Ui.Dialogs(() => Ui.Call(form, "mFile_Open_Click"), dialog =>
                {
                    // Only the form with an owner field holds the open dialog; any other window is
                    // simply closed.
                    FieldInfo owner = dialog.GetType().GetField("owner", Ui.Any);
                    if (owner == null)
                    {
                        dialog.Close();
                        return;
                    }
                    object open = owner.GetValue(dialog);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Ui.Any).GetValue(open)).Text = other;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Ui.Any).GetValue(open)).PerformClick();
                });
                // The last message must be the read failure, and row 0 still shows the frequency
                // typed before.
                Assert.AreEqual("读取文件失败！", seen.Last());
                Assert.AreEqual("433.01250", Ui.Get<DataGridView>(form, "dGV")[1, 0].Value);

                // File > Save still writes to the file saved before.
                Ui.Call(form, "mFile_Save_Click");
                // Save must not switch to the file that failed to open: that file keeps its text
                // and the earlier file gets the current data.
                Assert.AreEqual("not a channel file", File.ReadAllText(other));
                DataSetApp app = new DataSetApp();
                Assert.IsTrue(new FileTools().read(saved, app));
                Assert.AreEqual("433.01250", app.dataChannel[0].RxFreq);
            }
            File.Delete(saved);
            File.Delete(other);
        }

        /// <summary>
        /// Copies the channel number, both frequencies and both tones of a row so they can be
        /// compared in one assert.
        /// </summary>
        static object[] Row(DataGridView grid, int row)
        {
            object[] cells = new object[5];
            for (int i = 0; i < cells.Length; i++)
            {
                cells[i] = grid[i, row].Value;
            }
            return cells;
        }
    }
}
