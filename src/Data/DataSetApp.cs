/*
 * Bundles the 16 channels and the whole-radio settings that are saved to XML and converted to and
 * from the radio's memory image.
 */
using System;

namespace AnaCps.Data
{
    /// <summary>
    /// 应用程序数据：16个信道和整机功能设置，新建时全部信道为空
    /// </summary>
    public class DataSetApp
    {
        public DataChnInfo[] dataChannel;
        public DataSysFunc dataSysFunc = new DataSysFunc();

        public DataSetApp()
        {
            // The array must hold 16 entries, because ToMemory and FromMemory index channels 0 to
            // 15 with no bounds check.
            dataChannel = new DataChnInfo[16];
            for (int i = 0; i < 16; i++)
            {
                dataChannel[i] = new DataChnInfo();
                dataChannel[i].ChannelID = (i + 1).ToString();
            }
        }
    }
}
