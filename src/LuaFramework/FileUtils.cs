using System.Collections.Generic;
using System.IO;

namespace LuaFramework {
    /// <summary>
    /// Finds files by name through an ordered list of search folders (update folder first, then
    /// the packaged content). Found full paths are cached until PurgeCachedEntries.
    /// </summary>
    public class FileUtils {
        private static FileUtils s_instance;

        public static FileUtils Instance {
            get {
                if (s_instance == null) {
                    s_instance = new FileUtils();
                }
                return s_instance;
            }
        }

        private List<string> m_searchPaths = new List<string>();
        private Dictionary<string, string> m_fullPathCache = new Dictionary<string, string>();

        /// <summary>
        /// True when the OBB folder is one of the search folders.
        /// </summary>
        public bool IsUseObb { get; set; }

        /// <summary>
        /// Adds a folder to search, at the front or the back; a folder already listed is not added
        /// again.
        /// </summary>
        public void AddSearchPath(string path, bool front) {
            if (string.IsNullOrEmpty(path) || m_searchPaths.Contains(path)) {
                return;
            }
            if (front) {
                m_searchPaths.Insert(0, path);
            } else {
                m_searchPaths.Add(path);
            }
            PurgeCachedEntries();
        }

        /// <summary>
        /// The full path of an existing file: an absolute path as it is, a relative name from the
        /// first search folder that has it (with IsUseObb, the OBB folder has what ObbReader holds under
        /// res/). Empty when no folder has it.
        /// </summary>
        public string FullPathForFilename(string filename) {
            if (string.IsNullOrEmpty(filename)) {
                return string.Empty;
            }
            if (Path.IsPathRooted(filename)) {
                return File.Exists(filename) ? filename : string.Empty;
            }
            lock (m_fullPathCache) {
                string cached;
                if (m_fullPathCache.TryGetValue(filename, out cached)) {
                    return cached;
                }
                foreach (string dir in m_searchPaths) {
                    string full = Path.Combine(dir, filename);
                    if (File.Exists(full) || (IsUseObb && ObbReader.Instance.Contains(full))) {
                        m_fullPathCache[filename] = full;
                        return full;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The bytes of a file found as FullPathForFilename finds it (read from the OBB when not on
        /// disk); null when missing.
        /// </summary>
        public byte[] GetDataFromFile(string filename) {
            string full = FullPathForFilename(filename);
            if (string.IsNullOrEmpty(full)) {
                return null;
            }
            if (IsUseObb && !File.Exists(full)) {
                return ObbReader.Instance.ReadAll(full);
            }
            return File.ReadAllBytes(full);
        }

        /// <summary>
        /// Deletes the folder and everything in it.
        /// </summary>
        public void ClearFolder(string path) {
            if (Directory.Exists(path)) {
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Forgets the cached full paths, so files written since are found.
        /// </summary>
        public void PurgeCachedEntries() {
            lock (m_fullPathCache) {
                m_fullPathCache.Clear();
            }
        }
    }
}
