/*
 * Saves a whole DataSetApp to XML and loads it back. Both methods catch every exception and return
 * false instead, so callers only check the result.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using AnaCps.Data;

namespace AnaCps
{
    /// <summary>
    /// 信道文件（*.xml）的保存和读取
    /// </summary>
    public class FileTools
    {
        /// <summary>
        /// XmlSerializer writes the public fields dataChannel and dataSysFunc, so a new setting is
        /// stored in the file only if it is public.
        /// </summary>
        private XmlSerializer serializer = new XmlSerializer(typeof(DataSetApp));

        /// <summary>
        /// 将全部信道和功能设置以XML写入已打开的流，流由调用者关闭
        /// </summary>
        public bool save(Stream outStream, DataSetApp app)
        {
            // Any exception returns false, but the stream may already hold partial XML.
            try
            {
                serializer.Serialize(outStream, app);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 将文件中的信道和功能设置读到app中；文件不存在或不是信道文件时返回false，app不变
        /// </summary>
        public bool read(String filePath, DataSetApp app)
        {
            DataSetApp fileData;
            try
            {
                // The using block closes the file even when deserializing throws.
                using (Stream inStream = File.OpenRead(filePath))
                {
                    fileData = (DataSetApp)serializer.Deserialize(inStream);
                }
            }
            catch (Exception)
            {
                return false;
            }
            // The fields are replaced only after deserializing succeeds, so a failed read leaves
            // app exactly as it was.
            app.dataChannel = fileData.dataChannel;
            app.dataSysFunc = fileData.dataSysFunc;
            return true;
        }
    }
}
