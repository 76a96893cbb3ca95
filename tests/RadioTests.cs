/*
 * Runs Program > Write and Read against a process that serves a pseudo-terminal linked at
 * /dev/ttyUSB9 and keeps what is written in a temporary memory file. SetUp frees the memory file
 * name, starts the script and waits for the link. TearDown kills the process if it still runs and
 * deletes the link and the memory file. The tests check that written data reads back as equal
 * serialized XML, that a password and a hopping code land at fixed memory offsets, and that a
 * wrong password or a silent radio leaves AppData as it was.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using AnaCps.Data;
using NUnit.Framework;

namespace AnaCps.Tests
{
    /// <summary>
    /// Program > Write and Read against the radio stand-in on a pseudo-terminal.
    /// </summary>
    [TestFixture]
    public class RadioTests
    {
        const String Link = "/dev/ttyUSB9";
        /// <summary>
        /// The relative script path given to Listen is resolved from this folder.
        /// </summary>
        static readonly String Root = AppDomain.CurrentDomain.BaseDirectory + "../../";
        Process radio;
        String memory;

        [SetUp]
        public void StartRadio()
        {
            memory = Path.GetTempFileName();
            // Only the name is kept; deleting the file lets the script create it fresh.
            File.Delete(memory);
            Listen("stubs/radio/start-radio.sh " + Link + " " + memory);
        }

        [TearDown]
        public void StopRadio()
        {
            // StopRadio is also called inside a test before the process is replaced, and Kill on a
            // process that has already exited would throw.
            if (!radio.HasExited)
            {
                radio.Kill();
            }
            radio.WaitForExit();
            // Removing the link makes the next Listen wait for a new one instead of finding the
            // old one.
            File.Delete(Link);
            File.Delete(memory);
        }

        /// <summary>
        /// Runs command from the project's folder and waits for it to link the port.
        /// </summary>
        void Listen(String command)
        {
            // exec replaces the shell with the command, so killing radio stops the command itself
            // rather than only sh.
            radio = Process.Start(new ProcessStartInfo("sh", "-c 'exec " + command + "'") { WorkingDirectory = Root, UseShellExecute = false });
            // Polls every 50 ms for at most 100 rounds, about 5 seconds; if the link never appears
            // it returns without error.
            for (int i = 0; i < 100 && !File.Exists(Link); i++)
            {
                Thread.Sleep(50);
            }
        }

        FormMain Start(params String[] settings)
        {
            FormMain form = Ui.Start(settings);
            // Only the stand-in's port may ever be opened.
            Assert.AreEqual(Link, FormMain.portName);
            return form;
        }

        static String Xml(DataSetApp app)
        {
            StringWriter text = new StringWriter();
            new XmlSerializer(typeof(DataSetApp)).Serialize(text, app);
            return text.ToString();
        }

        /// <summary>
        /// Bits are bit 0 power, 1 bandwidth, 2 scan add, 3 busy lock, 4 hopping: 31 sets all five,
        /// 6 sets bandwidth and scan add, 24 sets busy lock and hopping.
        /// </summary>
        static void Channel(DataChnInfo chn, String rx, String tx, String rxTone, String txTone, int bits)
        {
            chn.RxFreq = rx;
            chn.TxFreq = tx;
            chn.RxCtsDcs = rxTone;
            chn.TxCtsDcs = txTone;
            chn.PowerMode = bits & 1;
            chn.BandWide = bits >> 1 & 1;
            chn.ScanAdd = bits >> 2 & 1;
            chn.BusyLock = bits >> 3 & 1;
            chn.Jmpfreq = bits >> 4 & 1;
        }

        [Test]
        public void WrittenChannelsAndOptionsReadBackEqual()
        {
            using (FormMain form = Start("Port=" + Link, "Lang=Chinese", "tPath=", "Hopping=OFF"))
            {
                DataSetApp app = Ui.Get<DataSetApp>(form, "AppData");
                Channel(app.dataChannel[0], "433.01250", "434.50000", "88.5", "OFF", 1);
                Channel(app.dataChannel[1], "400.00625", "400.00625", "D023N", "D754I", 31);
                Channel(app.dataChannel[7], "450.00000", "460.00000", "OFF", "254.1", 6);
                Channel(app.dataChannel[15], "519.99500", "519.99500", "100.1", "D125I", 24);
                DataSysFunc options = app.dataSysFunc;
                options.Voicesel = 1;
                options.Voicesw = 1;
                options.Voxsw = 1;
                options.Voxgain = 8;
                options.Voxrxdis = 1;
                options.Hightxdis = 1;
                options.Rxemerg = 1;
                options.FMsw = 1;
                options.Sql = 9;
                options.Scanmode = 2;
                options.ToT = 10;
                options.Save = 1;
                options.Jmpcode = 1234;
                form.LoadData(app.dataChannel);
                // The expected XML is taken before writing, so Read must bring back exactly what
                // was sent.
                String written = Xml(app);

                Assert.IsEmpty(Ui.Dialogs(() => Ui.Call(form, "mProgram_Write_Click")));
                // New clears AppData first, so equal XML after Read can only come from the radio.
                Ui.Dialogs(() => Ui.Call(form, "mFile_New_Click"), Ui.Yes);
                CollectionAssert.AreEqual(new[] { "读频成功！" }, Ui.Dialogs(() => Ui.Call(form, "mProgram_Read_Click")));
                Assert.AreEqual(written, Xml(Ui.Get<DataSetApp>(form, "AppData")));
                Assert.AreEqual("D754I", Ui.Get<DataGridView>(form, "dGV")[4, 1].Value);
                // With Hopping=OFF a plain read leaves FlgSet false, unlike the hopping test.
                Assert.IsFalse(FormMain.FlgSet);
            }
        }

        [Test]
        public void AWrongPasswordIsRefusedAndTheDataStays()
        {
            using (FormMain form = Start("Port=" + Link, "Lang=Chinese", "tPath=", "Hopping=OFF"))
            {
                Ui.Edit(form, 0, 1, "433.0125");
                Ui.Get<CheckBox>(form, "cBox_NewPwd").Checked = true;
                Ui.Get<TextBox>(form, "tB_NewPwd").Text = "12ab";
                Assert.IsEmpty(Ui.Dialogs(() => Ui.Call(form, "mProgram_Write_Click")));
                byte[] stored = File.ReadAllBytes(memory);
                // The new password's four characters are stored at offset 0x110, followed by two
                // 0xFF bytes.
                CollectionAssert.AreEqual(new byte[] { (byte)'1', (byte)'2', (byte)'a', (byte)'b', 0xFF, 0xFF }, new ArraySegment<byte>(stored, 0x110, 6));

                Ui.Get<CheckBox>(form, "cBox_NewPwd").Checked = false;
                Ui.Get<TextBox>(form, "tB_Pwd").Text = "9999";
                DataSetApp before = Ui.Get<DataSetApp>(form, "AppData");
                CollectionAssert.AreEqual(new[] { "密码错误!" }, Ui.Dialogs(() => Ui.Call(form, "mProgram_Read_Click")));
                // AreSame shows the same AppData object is still in place, so the refused read did
                // not swap in new data.
                Assert.AreSame(before, Ui.Get<DataSetApp>(form, "AppData"));

                Ui.Get<TextBox>(form, "tB_Pwd").Text = "12ab";
                CollectionAssert.AreEqual(new[] { "读频成功！" }, Ui.Dialogs(() => Ui.Call(form, "mProgram_Read_Click")));
                Assert.AreEqual("433.01250", Ui.Get<DataSetApp>(form, "AppData").dataChannel[0].RxFreq);
            }
        }

        [Test]
        public void TheHoppingCodeOfTheAtsFileIsWrittenAndReadBack()
        {
            String ats = Path.GetTempFileName();
            File.WriteAllText(ats, "826\r\n");
            using (FormMain form = Start("Port=" + Link, "Lang=Chinese", "tPath=" + ats, "Hopping=ON"))
            {
                Assert.IsEmpty(Ui.Dialogs(() => Ui.Call(form, "mProgram_Write_Click")));
                byte[] stored = File.ReadAllBytes(memory);
                // The code is stored big-endian at 0x10E and 0x10F: 826 is 0x03 then 0x3A.
                Assert.AreEqual(826, stored[0x10E] << 8 | stored[0x10F]);

                // Unchecking first shows that a read bringing a hopping code checks the box again
                // and sets FlgSet.
                Ui.Get<CheckBox>(form, "ckBox_Write").Checked = false;
                CollectionAssert.AreEqual(new[] { "读频成功！" }, Ui.Dialogs(() => Ui.Call(form, "mProgram_Read_Click")));
                Assert.AreEqual(826, Ui.Get<DataSetApp>(form, "AppData").dataSysFunc.Jmpcode);
                Assert.IsTrue(FormMain.FlgSet);
                Assert.IsTrue(Ui.Get<CheckBox>(form, "ckBox_Write").Checked);
            }
            File.Delete(ats);
        }

        [Test]
        public void ARadioThatDoesNotAnswerLeavesTheDataAlone()
        {
            StopRadio();
            // socat links a terminal to a sleep command that sends nothing, so the radio never
            // answers.
            Listen("socat PTY,link=" + Link + ",raw,echo=0 EXEC:\"sleep 10\"");
            using (FormMain form = Start("Port=" + Link, "Lang=English", "tPath=", "Hopping=OFF"))
            {
                DataSetApp before = Ui.Get<DataSetApp>(form, "AppData");
                CollectionAssert.AreEqual(new[] { "The radio does not answer!" }, Ui.Dialogs(() => Ui.Call(form, "mProgram_Read_Click")));
                Assert.AreSame(before, Ui.Get<DataSetApp>(form, "AppData"));
            }
        }
    }
}
