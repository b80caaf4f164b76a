/*
 * Holds the outcome of an HTTP request: the raw body bytes, plus a status code and error text that
 * callers set through properties. The body can be read back as UTF-8 text or written to a file in
 * the StreamingAssets folder under Application.dataPath. Both return null or do nothing when no
 * bytes were given, as with the default constructor.
 */
using UnityEngine;
using LuaInterface;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Core;

namespace LuaFramework
{
    /**
     * @class HTTPResponse
     * @brief 网络连接的响应
     */
    public class HTTPResponse
    {
        private int statusCode;
        private byte[] responseBytes = null;
        private string error;

        public HTTPResponse()
        {

        }

        public HTTPResponse(byte[] content)
        {
            this.responseBytes = content;
        }

        public string GetResponseText()
        {
            if (responseBytes == null)
            {
                return null;
            }
            return System.Text.Encoding.UTF8.GetString(responseBytes);
        }

        public void SaveResponseToFile(string fileName)
        {
            if (responseBytes == null)
            {
                return;
            }
            // Path.Combine joins the folder and fileName, but an absolute fileName replaces the
            // folder entirely; FileMode.Create overwrites any existing file.
            string path = Path.Combine(Application.dataPath + "/StreamingAssets", fileName);
            FileStream fileStream = new FileStream(path, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fileStream);
            writer.Write(responseBytes);
            writer.Flush();
            writer.Close();
            fileStream.Close();
        }

        public int StatusCode
        {
            get
            {
                return this.statusCode;
            }
            set
            {
                this.statusCode = value;
            }

        }
        public string Error
        {
            get
            {
                return this.error;
            }
            set
            {
                this.error = value;
            }
        }
    }
}
