/*
 * Writes a stream to a file, replacing any file already there, and reports the outcome as a
 * string.
 */
using System;
using System.IO;

namespace ReadData
{
    public class FileHelper
    {
        /// <summary>
        /// 把资源流写入文件，成功时返回该文件路径
        /// </summary>
        public string SaveResourceFile(string path, Stream source)
        {
            try
            {
                using (FileStream file = File.Create(path))
                {
                    source.CopyTo(file);
                }
                return path;
            }
            catch (Exception e)
            {
                // On failure the exception message comes back in place of the path, so callers
                // tell the cases apart only by comparing with the path they passed.
                return e.Message;
            }
        }
    }
}
