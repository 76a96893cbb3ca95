/*
 * Runs one whole read or write session with the radio when the dialog is shown, then closes with
 * OK or Cancel. For writing, ToMemory first builds a 0x110-byte image from appData, and the image
 * is sent in 16-byte blocks, followed by a password block if one is set. For reading, the same
 * blocks are fetched and FromMemory rebuilds appData, which the caller takes back afterwards.
 * Every session starts with OpenRadio and ends with CloseRadio, and each block advances the
 * progress bar. The caller must set portName and Text before showing the dialog.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using AnaCps.Data;

namespace AnaCps
{
    /// <summary>
    /// 写频/读频进度窗口。Text为"读频"或"Read"时读频，否则写频；经串口(9600 8N1)按块与对讲机交换数据。
    /// <para>对讲机存储区0x120字节：信道n在16*n，功能设置在0x100，密码在0x110</para>
    /// </summary>
    public class Frm_Progress : Form
    {
        public String portName = null;
        /// <summary>
        /// Holds the input when writing. A successful read replaces it with a new object, so the
        /// caller must read it back.
        /// </summary>
        public DataSetApp appData = null;
        private const int BLOCK = 16;                    //每块字节数
        private const int ADDR_FUNC = 0x100;             //功能设置地址
        private const int ADDR_PWD = 0x110;              //密码地址
        private const byte ACK = 0x06;
        // 功能设置各字节的顺序
        private static readonly String[] FUNC_NAMES = { "Voicesel", "Voicesw", "Voxsw", "Voxgain", "Voxrxdis", "Hightxdis",
            "Lowtxdis", "Rxemerg", "FMsw", "Sql", "Scanmode", "ToT", "Save", "Beep" };

        /// <summary>
        /// appData is the data written to the radio, and it is replaced after a successful read.
        /// </summary>
        public Frm_Progress(DataSetApp appData)
        {
            this.appData = appData;
            InitializeComponent();
        }

        /// <summary>
        /// The bar maximum is 0x110 / 16 + 1 = 18, that is, 17 image blocks plus the optional
        /// password block.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 12);
            this.progressBar.Maximum = ADDR_PWD / BLOCK + 1;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 23);
            // 
            // Frm_Progress
            // 
            this.ClientSize = new System.Drawing.Size(324, 47);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Progress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.Frm_Progress_Shown);
            this.ResumeLayout(false);
        }

        private void Frm_Progress_Shown(object sender, EventArgs e)
        {
            // Any other title, an empty one included, starts a write.
            bool read = (Text == "读频" || Text == "Read");
            byte[] memory = null;
            String error = null;
            // Paints the dialog before the serial work, which blocks the UI thread until it ends.
            Refresh();
            if (!read)
            {
                try
                {
                    // The image is built before the port is opened, so a conversion failure never
                    // reaches the radio. Any exception from ToMemory gets this one message.
                    memory = ToMemory(appData);
                }
                catch (Exception)
                {
                    Fail(FormLanguage.Pick("跳频码文件错误!", "跳頻碼文件錯誤!", "The hopping code file is invalid!"));
                    return;
                }
            }
            // The one-second timeouts make a silent radio raise an exception, and that exception
            // is reported below as no response.
            port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
            port.ReadTimeout = 1000;
            port.WriteTimeout = 1000;
            try
            {
                port.Open();
            }
            catch (Exception)
            {
                Fail(FormLanguage.Pick("端口打开失败!", "端口打開失敗!", "The port can not be opened!"));
                return;
            }
            try
            {
                // A false result means the radio answered with a byte other than ACK.
                if (!OpenRadio())
                {
                    error = FormLanguage.Pick("密码错误!", "密碼錯誤!", "Wrong password!");
                }
                else if (read)
                {
                    // Reads only 0x000 to 0x10F, so the password block is never read back.
                    memory = new byte[ADDR_PWD];
                    for (int addr = 0; addr < ADDR_PWD; addr += BLOCK)
                    {
                        ReadBlock(addr, memory);
                    }
                    CloseRadio();
                    // appData is replaced only after every block and the closing ACK have
                    // succeeded.
                    appData = FromMemory(memory);
                }
                else
                {
                    for (int addr = 0; addr < ADDR_PWD; addr += BLOCK)
                    {
                        // The image starts at radio address 0, so the offset into it equals the
                        // address.
                        WriteBlock(addr, memory, addr);
                    }
                    if (FormMain.FlgPwd)        //修改密码
                    {
                        // Sends a 16-byte padded password buffer from offset 0 to address 0x110.
                        WriteBlock(ADDR_PWD, PwdBytes(FormMain.newPwd, BLOCK), 0);
                    }
                    CloseRadio();
                }
            }
            catch (Exception)
            {
                error = FormLanguage.Pick("对讲机无响应!", "對講機無響應!", "The radio does not answer!");
            }
            finally
            {
                // Closes the port on every path, including the failure paths.
                port.Close();
            }
            if (error != null)
            {
                Fail(error);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Setting DialogResult to Cancel closes the modal dialog after the message is shown.
        /// </summary>
        private void Fail(String message)
        {
            MessageBox.Show(message, Text);
            DialogResult = DialogResult.Cancel;
        }

        #region "通信"
        /// <summary>
        /// 发送"PROG"和6字节密码，对讲机回0x06表示允许编程
        /// </summary>
        private bool OpenRadio()
        {
            // Sends ASCII "PROG" and then the current password padded with 0xFF to six bytes; for
            // example "1234" becomes 31 32 33 34 FF FF.
            Send(Encoding.ASCII.GetBytes("PROG"));
            Send(PwdBytes(FormMain.OptPwd, 6));
            return Receive(1)[0] == ACK;
        }

        private void CloseRadio()
        {
            // A reply other than ACK throws, so the session counts as failed.
            Send(new byte[] { (byte)'E' });
            Expect(ACK);
        }

        private void ReadBlock(int addr, byte[] memory)
        {
            // The request is 'R', the address high byte, the address low byte and 16. The radio
            // must echo the same header with 'W' first before the data, so for 0x0100 it sends R
            // 01 00 10 and expects W 01 00 10.
            byte[] head = { (byte)'W', (byte)(addr >> 8), (byte)addr, BLOCK };
            Send(new byte[] { (byte)'R', head[1], head[2], head[3] });
            byte[] answer = Receive(head.Length);
            for (int i = 0; i < head.Length; i++)
            {
                if (answer[i] != head[i])
                {
                    throw new IOException("Bad answer");
                }
            }
            // The block is stored at the same address in the image.
            Array.Copy(Receive(BLOCK), 0, memory, addr, BLOCK);
            Step();
        }

        /// <summary>
        /// 将data中从offset开始的一块写到对讲机的addr
        /// </summary>
        private void WriteBlock(int addr, byte[] data, int offset)
        {
            // Each block is a 'W' header and 16 data bytes, and it must be confirmed with one ACK
            // before the next block is sent.
            Send(new byte[] { (byte)'W', (byte)(addr >> 8), (byte)addr, BLOCK });
            port.Write(data, offset, BLOCK);
            Expect(ACK);
            Step();
        }

        private void Send(byte[] data)
        {
            port.Write(data, 0, data.Length);
        }

        private byte[] Receive(int count)
        {
            // Read can return fewer bytes than asked for, so the loop repeats until count bytes
            // arrive. A read timeout ends the loop with an exception.
            byte[] data = new byte[count];
            int got = 0;
            while (got < count)
            {
                got += port.Read(data, got, count - got);
            }
            return data;
        }

        private void Expect(byte value)
        {
            if (Receive(1)[0] != value)
            {
                throw new IOException("Bad answer");
            }
        }

        private void Step()
        {
            // The cap keeps Value from going past Maximum, which would throw, should more steps
            // occur than planned.
            if (progressBar.Value < progressBar.Maximum)
            {
                progressBar.Value++;
            }
            progressBar.Refresh();
        }
        #endregion

        #region "数据转换"
        /// <summary>
        /// 信道和功能设置转为对讲机存储区0x000-0x10F的内容
        /// </summary>
        private static byte[] ToMemory(DataSetApp data)
        {
            // The 0xFF fill leaves empty channels and the unused bytes 13 to 15 of each channel
            // block at 0xFF.
            byte[] memory = new byte[ADDR_PWD];
            for (int i = 0; i < memory.Length; i++)
            {
                memory[i] = 0xFF;
            }
            for (int n = 0; n < 16; n++)
            {
                DataChnInfo chn = data.dataChannel[n];
                if (chn.RxFreq == "")           //空信道全为0xFF
                {
                    continue;
                }
                int at = n * BLOCK;
                PutLittle(memory, at, FreqToValue(chn.RxFreq), 4);
                PutLittle(memory, at + 4, FreqToValue(chn.TxFreq), 4);
                PutLittle(memory, at + 8, ToneToValue(chn.RxCtsDcs), 2);
                PutLittle(memory, at + 10, ToneToValue(chn.TxCtsDcs), 2);
                // The flags are packed as bit 0 power, bit 1 bandwidth, bit 2 scan add, bit 3 busy
                // lock and bit 4 Jmpfreq. For example, power 1, narrow 1 and busy lock 1 give
                // 0b1011, which is 0x0B. Each value must be 0 or 1, or it spills into the next
                // bit.
                memory[at + 12] = (byte)(chn.PowerMode | chn.BandWide << 1 | chn.ScanAdd << 2 | chn.BusyLock << 3 | chn.Jmpfreq << 4);
            }
            for (int i = 0; i < FUNC_NAMES.Length; i++)
            {
                // Reads the property named in FUNC_NAMES, and the byte cast keeps only the low 8
                // bits of the index.
                memory[ADDR_FUNC + i] = (byte)(int)typeof(DataSysFunc).GetProperty(FUNC_NAMES[i]).GetValue(data.dataSysFunc, null);
            }
            Int32 jmpCode = data.dataSysFunc.Jmpcode;
            if (FormMain.FlgSet)                //写跳频码：调谐文件中的码，没有文件时为默认码
            {
                // The tune file must hold a decimal integer as text, with surrounding whitespace
                // trimmed.
                jmpCode = FormMain.TunePath != "" ? int.Parse(File.ReadAllText(FormMain.TunePath).Trim()) : FormMain.JmpCode;
            }
            // Unlike the channel fields, this is high byte first, so 0x1234 is stored as 12 34.
            memory[ADDR_FUNC + 14] = (byte)(jmpCode >> 8);
            memory[ADDR_FUNC + 15] = (byte)jmpCode;
            return memory;
        }

        /// <summary>
        /// 对讲机存储区0x000-0x10F的内容转为信道和功能设置，文本与表格中的一致
        /// </summary>
        private static DataSetApp FromMemory(byte[] memory)
        {
            DataSetApp data = new DataSetApp();
            for (int n = 0; n < 16; n++)
            {
                int at = n * BLOCK;
                // An empty channel is recognized only by its four RxFreq bytes all being 0xFF, the
                // pattern ToMemory writes for empty channels.
                if (GetLittle(memory, at, 4) == 0xFFFFFFFF)       //空信道
                {
                    continue;
                }
                DataChnInfo chn = data.dataChannel[n];
                chn.RxFreq = ValueToFreq(GetLittle(memory, at, 4));
                chn.TxFreq = ValueToFreq(GetLittle(memory, at + 4, 4));
                chn.RxCtsDcs = ValueToTone(GetLittle(memory, at + 8, 2));
                chn.TxCtsDcs = ValueToTone(GetLittle(memory, at + 10, 2));
                chn.PowerMode = memory[at + 12] & 1;
                chn.BandWide = memory[at + 12] >> 1 & 1;
                chn.ScanAdd = memory[at + 12] >> 2 & 1;
                chn.BusyLock = memory[at + 12] >> 3 & 1;
                chn.Jmpfreq = memory[at + 12] >> 4 & 1;
            }
            for (int i = 0; i < FUNC_NAMES.Length; i++)
            {
                typeof(DataSysFunc).GetProperty(FUNC_NAMES[i]).SetValue(data.dataSysFunc, (int)memory[ADDR_FUNC + i], null);
            }
            // Rebuilds the code from the high byte at 0x10E and the low byte at 0x10F.
            data.dataSysFunc.Jmpcode = memory[ADDR_FUNC + 14] << 8 | memory[ADDR_FUNC + 15];
            return data;
        }

        /// <summary>
        /// 频率文本(MHz)转为10Hz为单位的数值，如"433.01250"为43301250
        /// </summary>
        private static uint FreqToValue(String freq)
        {
            // The value is in units of 10 Hz. Decimal avoids binary rounding, and the cast drops
            // any digits finer than 10 Hz; "433.01250" times 100000 gives 43301250.
            return (uint)(decimal.Parse(freq, CultureInfo.InvariantCulture) * 100000);
        }

        private static String ValueToFreq(uint value)
        {
            // 43301250 / 100000 = 433.01250, formatted with five decimals so the text matches what
            // the grid shows.
            return (value / 100000m).ToString("0.00000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 亚音文本转为数值：OFF为0xFFFF；CTCSS以0.1Hz为单位；DCS为0x8000加三位码，反码再加0x4000
        /// </summary>
        private static uint ToneToValue(String tone)
        {
            if (tone == "OFF")
            {
                return 0xFFFF;
            }
            if (tone[0] == 'D')
            {
                // The three digits are parsed as a decimal number. "D023N" gives 0x8000 + 23 =
                // 0x8017, and "D023I" adds 0x4000 to give 0xC017.
                return (uint)(0x8000 + int.Parse(tone.Substring(1, 3)) + (tone[4] == 'I' ? 0x4000 : 0));
            }
            // Tones are stored in units of 0.1 Hz, so "88.5" becomes 885.
            return (uint)(decimal.Parse(tone, CultureInfo.InvariantCulture) * 10);
        }

        private static String ValueToTone(uint value)
        {
            if (value == 0xFFFF)
            {
                return "OFF";
            }
            if ((value & 0x8000) != 0)
            {
                // The mask takes off the two flag bits, so 0xC017 gives 23 and the text "D023I".
                return "D" + (value & 0x3FFF).ToString("000") + ((value & 0x4000) != 0 ? "I" : "N");
            }
            // Divides by 10, so 885 becomes "88.5".
            return (value / 10m).ToString("0.0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the lowest byte first, so 43301250 (0x0294B982) is stored as 82 B9 94 02.
        /// </summary>
        private static void PutLittle(byte[] memory, int at, uint value, int count)
        {
            for (int i = 0; i < count; i++)
            {
                memory[at + i] = (byte)(value >> (8 * i));
            }
        }

        private static uint GetLittle(byte[] memory, int at, int count)
        {
            uint value = 0;
            // Builds the value from the highest byte down, the inverse of PutLittle; two bytes FF
            // FF give 0xFFFF, which means OFF.
            for (int i = count - 1; i >= 0; i--)
            {
                value = value << 8 | memory[at + i];
            }
            return value;
        }

        /// <summary>
        /// 密码为ASCII，不足的字节补0xFF
        /// </summary>
        private static byte[] PwdBytes(String pwd, int count)
        {
            // Each character is cast to a byte, keeping its low 8 bits. A password longer than
            // count is cut off, and a shorter one is padded with 0xFF.
            byte[] data = new byte[count];
            for (int i = 0; i < count; i++)
            {
                data[i] = i < pwd.Length ? (byte)pwd[i] : (byte)0xFF;
            }
            return data;
        }
        #endregion

        private System.Windows.Forms.ProgressBar progressBar;
        /// <summary>
        /// A new port is opened for each session in Frm_Progress_Shown and always closed before the
        /// dialog ends.
        /// </summary>
        private SerialPort port;
    }
}
