/*
 * Checks the rules the channel grid applies to typed text: the 400 to 520 MHz range, rounding to a
 * step, filling and clearing a row, tone formats, hopping only with a tone, and the on and off
 * cells in both languages. SetUp starts a fresh Chinese form and keeps its grid and AppData
 * channel array, and TearDown disposes it, so no edit carries into the next test. An empty message
 * array means the text was taken without complaint.
 */
using System;
using System.Windows.Forms;
using AnaCps.Data;
using NUnit.Framework;

namespace AnaCps.Tests
{
    /// <summary>
    /// The grid's rules as dGV_CellEndEdit applies them to what a user types.
    /// </summary>
    [TestFixture]
    public class GridTests
    {
        FormMain form;
        DataGridView grid;
        DataChnInfo[] channels;

        [SetUp]
        public void Open()
        {
            form = Ui.Start("Port=", "Lang=Chinese", "tPath=", "Hopping=OFF");
            grid = Ui.Get<DataGridView>(form, "dGV");
            channels = Ui.Get<DataSetApp>(form, "AppData").dataChannel;
        }

        [TearDown]
        public void Close()
        {
            form.Dispose();
        }

        /// <summary>
        /// Types text into a cell; returns the messages it brought up.
        /// </summary>
        String[] Type(int row, int column, String text)
        {
            return Ui.Dialogs(() => Ui.Edit(form, row, column, text)).ToArray();
        }

        [Test]
        public void FrequenciesOutsideTheRangeAreRefusedAtBothEnds()
        {
            String[] outOfRange = { "超出频率范围!\n400 -- 520MHz" };
            Assert.AreEqual(outOfRange, Type(0, 1, "300"));
            Assert.AreEqual("", channels[0].RxFreq);
            // A refused Rx frequency leaves the row unused, so its Tx cell stays read-only.
            Assert.IsTrue(grid[2, 0].ReadOnly);
            Assert.AreEqual(outOfRange, Type(0, 1, "600"));
            Assert.AreEqual("", channels[0].RxFreq);
            // 520 itself is accepted, so the upper bound is inclusive, and 400 further on shows
            // the lower bound is too.
            Assert.IsEmpty(Type(0, 1, "520"));
            Assert.AreEqual(outOfRange, Type(0, 2, "520.1"));
            // A refused Tx frequency keeps the value copied from Rx rather than clearing it.
            Assert.AreEqual("520.00000", grid[2, 0].Value);
            Assert.AreEqual("520.00000", channels[0].TxFreq);
            Assert.IsEmpty(Type(0, 2, "400"));
            Assert.AreEqual("400.00000", channels[0].TxFreq);
        }

        [Test]
        public void FrequenciesRoundDownToTheNearerStep()
        {
            Type(0, 1, "400.007");
            // 400.007 becomes 400.00625 and 433.012 becomes 433.01000, both below the typed value.
            Assert.AreEqual("400.00625", channels[0].RxFreq);
            Type(0, 1, "433.012");
            Assert.AreEqual("433.01000", channels[0].RxFreq);
            // Text with two points is refused and the cell goes back to its last good value.
            Assert.AreEqual(new[] { "请输入正确的频率!" }, Type(0, 1, "433.1.2"));
            Assert.AreEqual("433.01000", grid[1, 0].Value);
        }

        [Test]
        public void AFrequencyActivatesAnUnusedRowAndClearingEmptiesIt()
        {
            Type(3, 1, "433.0125");
            // A Rx frequency in an unused row copies itself to Tx and sets defaults for tones,
            // power, width, scan, busy lock and hopping.
            Assert.AreEqual(new object[] { "433.01250", "433.01250", "OFF", "OFF", "低", "宽", "无", "无", "关闭" }, Cells(3));
            Assert.IsFalse(grid[4, 3].ReadOnly);
            // Clearing the Tx frequency empties the whole row, Rx included, and makes it read-only
            // again.
            Type(3, 2, "");
            Assert.AreEqual("", channels[3].RxFreq);
            Assert.AreEqual(new object[] { "", "", "", "", "", "", "", "", "" }, Cells(3));
            Assert.IsTrue(grid[4, 3].ReadOnly);
            Type(3, 1, "440");
            Assert.AreEqual("440.00000", channels[3].TxFreq);
            Assert.IsFalse(grid[4, 3].ReadOnly);
        }

        [Test]
        public void TonesComeFromTheListOrAreTypedAndOtherTextReverts()
        {
            Type(0, 1, "433.0125");
            Type(0, 3, "D023N");
            Assert.AreEqual(new[] { "D023N", "D023N" }, new[] { channels[0].RxCtsDcs, channels[0].TxCtsDcs });
            Type(0, 3, "100");
            // A tone typed in the Rx column is copied to Tx, and 100 gains one decimal place.
            Assert.AreEqual(new object[] { "100.0", "100.0" }, new[] { grid[3, 0].Value, grid[4, 0].Value });
            Type(0, 4, "123.45");
            // A Tx edit changes only Tx, and 123.45 is kept to one decimal as 123.4.
            Assert.AreEqual(new[] { "100.0", "123.4" }, new[] { channels[0].RxCtsDcs, channels[0].TxCtsDcs });
            Type(0, 4, "d712i");
            Assert.AreEqual("D712I", channels[0].TxCtsDcs);
            // Letters, a plain 300 and a malformed code are each undone, leaving the last good
            // tone in both grid and data.
            foreach (String text in new[] { "abc", "300", "D9x9N" })
            {
                Type(0, 4, text);
                Assert.AreEqual("D712I", grid[4, 0].Value);
                Assert.AreEqual("D712I", channels[0].TxCtsDcs);
            }
        }

        [Test]
        public void HoppingNeedsATone()
        {
            Type(0, 1, "433.0125");
            Type(0, 9, "开启");
            // Hopping cannot be turned on while both tones are OFF; the cell goes back to off.
            Assert.AreEqual(0, channels[0].Jmpfreq);
            Assert.AreEqual("关闭", grid[9, 0].Value);
            Type(0, 4, "88.5");
            Type(0, 9, "开启");
            Assert.AreEqual(1, channels[0].Jmpfreq);
            Type(0, 4, "OFF");
            // Setting the only tone to OFF turns hopping off again, for the Tx tone here and the
            // Rx tone below.
            Assert.AreEqual(new object[] { 0, "关闭" }, new[] { channels[0].Jmpfreq, grid[9, 0].Value });
            Type(0, 3, "D023N");
            Type(0, 9, "开启");
            Type(0, 3, "OFF");
            Assert.AreEqual(new object[] { 0, "关闭" }, new[] { channels[0].Jmpfreq, grid[9, 0].Value });
        }

        [Test]
        public void ScanAddAndBusyLockKeepTheirMeaningInBothLanguages()
        {
            Type(0, 1, "433.0125");
            Assert.AreEqual(new object[] { "无", "无" }, new[] { grid[7, 0].Value, grid[8, 0].Value });
            Type(0, 7, "有");
            Type(0, 8, "有");
            Assert.AreEqual(new[] { 1, 1 }, new[] { channels[0].ScanAdd, channels[0].BusyLock });
            form.changeFormLanguage("English");
            // The language change must translate the stored 1 values to ON, not reset them.
            Assert.AreEqual(new object[] { "ON", "ON" }, new[] { grid[7, 0].Value, grid[8, 0].Value });
            Type(0, 8, "OFF");
            form.changeFormLanguage("Chinese");
            // An OFF typed in English is stored as 0 and still shown as off after switching back.
            Assert.AreEqual(new object[] { "有", "无" }, new[] { grid[7, 0].Value, grid[8, 0].Value });
        }

        [Test]
        public void FrequencyCellsTakeOnlyDigitsPointAndBackspace()
        {
            foreach (char key in "0123456789.\b")
            {
                Assert.IsFalse(Press(key), "'" + key + "'");
            }
            foreach (char key in "aZ -,")
            {
                Assert.IsTrue(Press(key), "'" + key + "'");
            }
        }

        /// <summary>
        /// Presses a key in the Rx frequency cell being edited; true when the cell swallows it.
        /// </summary>
        bool Press(char key)
        {
            grid.CurrentCell = grid[1, 0];
            KeyPressEventArgs press = new KeyPressEventArgs(key);
            // Cells_KeyPress is private, so it is called through reflection with the grid's
            // editing control as sender.
            typeof(FormMain).GetMethod("Cells_KeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { grid.EditingControl, press });
            return press.Handled;
        }

        object[] Cells(int row)
        {
            object[] cells = new object[9];
            for (int i = 0; i < cells.Length; i++)
            {
                // Starts at column 1 to skip the channel number.
                cells[i] = grid[i + 1, row].Value;
            }
            return cells;
        }
    }
}
