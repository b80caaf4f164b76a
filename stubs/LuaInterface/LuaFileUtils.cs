// Stand-in for ToLua#'s LuaFileUtils: finds and reads .lua files in the search paths.
using System.Collections.Generic;
using System.IO;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        protected static LuaFileUtils instance;
        public bool beZip = false;
        protected List<string> searchPaths = new List<string>();

        public static LuaFileUtils Instance
        {
            get
            {
                if (instance == null) instance = new LuaFileUtils();
                return instance;
            }
            set { instance = value; }
        }

        public bool AddSearchPath(string path, bool front = false)
        {
            path = path.Replace('\\', '/').TrimEnd('/');
            if (searchPaths.Contains(path)) return false;
            if (front) searchPaths.Insert(0, path); else searchPaths.Add(path);
            return true;
        }

        /// <summary>Full path of fileName (".lua" added when missing), from the search paths; null when absent.</summary>
        public string FindFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return null;
            fileName = fileName.Replace('\\', '/');
            if (!fileName.EndsWith(".lua")) fileName += ".lua";
            if (Path.IsPathRooted(fileName)) return File.Exists(fileName) ? fileName : null;
            foreach (string dir in searchPaths)
            {
                string full = dir + "/" + fileName;
                if (File.Exists(full)) return full;
            }
            return null;
        }

        /// <summary>
        /// This stub never reads beZip and always reads loose files. ToLua's ReadFile loads from
        /// asset bundles when beZip is set.
        /// </summary>
        public virtual byte[] ReadFile(string fileName)
        {
            string path = FindFile(fileName);
            return path == null ? null : File.ReadAllBytes(path);
        }
    }
}
