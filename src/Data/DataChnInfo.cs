/*
 * Holds one channel as the editor, the XML file and the radio link share it. Frequencies and tones
 * are display text, and an empty RxFreq marks an unused channel. The other fields are dropdown
 * indexes, and Frm_Progress packs each of them into one bit of a byte.
 */
using System;

namespace AnaCps.Data
{
    /// <summary>
    /// 信道属性：频率和亚音为显示文本，RxFreq为""表示空信道；其余为下拉表的索引
    /// </summary>
    public class DataChnInfo
    {
        public String ChannelID { get; set; }
        public String RxFreq { get; set; }
        public String TxFreq { get; set; }
        public String RxCtsDcs { get; set; }
        public String TxCtsDcs { get; set; }
        public int PowerMode { get; set; }
        public int BandWide { get; set; }
        public int ScanAdd { get; set; }
        public int BusyLock { get; set; }
        public int Jmpfreq { get; set; }

        /// <summary>
        /// A new channel is empty: RxFreq is "", and its tones are "OFF", which ToneToValue turns
        /// into 0xFFFF.
        /// </summary>
        public DataChnInfo()
        {
            ChannelID = "";
            RxFreq = "";
            TxFreq = "";
            RxCtsDcs = "OFF";
            TxCtsDcs = "OFF";
        }
    }
}
