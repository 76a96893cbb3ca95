/*
 * Holds the whole-radio settings as dropdown indexes. Frm_Progress reads and writes the first
 * fourteen properties by name through reflection, in FUNC_NAMES order, one byte each from 0x100. A
 * renamed property therefore breaks the radio link.
 */
using System;

namespace AnaCps.Data
{
    /// <summary>
    /// 整机功能设置，每项为下拉表的索引（界面按属性名绑定SelectedIndex）
    /// </summary>
    public class DataSysFunc
    {
        public int Voicesel { get; set; }
        public int Voicesw { get; set; }
        public int Voxsw { get; set; }
        public int Voxgain { get; set; }
        public int Voxrxdis { get; set; }
        public int Hightxdis { get; set; }
        public int Lowtxdis { get; set; }
        public int Rxemerg { get; set; }
        public int FMsw { get; set; }
        public int Sql { get; set; }
        public int Scanmode { get; set; }
        public int ToT { get; set; }
        public int Save { get; set; }
        public int Beep { get; set; }
        /// <summary>
        /// Stored as two bytes, high byte first, at 0x10E and 0x10F, so only the low 16 bits reach
        /// the radio.
        /// </summary>
        public Int32 Jmpcode { get; set; }
    }
}
