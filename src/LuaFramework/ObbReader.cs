/*
 * Gives read and extract access to the app's OBB file, opened as a zip archive. The first access
 * to Instance opens the archive and scans every entry to index the names under "res/", and it logs
 * how long the scan took. Incoming paths are normalised to entry names by PathTransform, with
 * results cached. GetEntry, GetInputStream, ReadAll and CopyFile build on that lookup.
 * CopyDirectory instead walks the raw entry list onward from a directory entry.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using System.IO;


namespace LuaFramework
{
	public class ObbReader
	{
		private static ObbReader s_obbReader;
		private ZipFile m_zipFile;
		private string m_assetsPath = string.Empty;
		private string m_obbPath = string.Empty;
		/// <summary>
		/// Maps entry names beginning with "res/" to their archive index. Contains and GetEntry can
		/// see only these entries.
		/// </summary>
		private Dictionary<string,long> m_nameIndex = new Dictionary<string, long>();
		/// <summary>
		/// Maps each raw argument to its converted entry name. It grows by one entry for every
		/// distinct input string.
		/// </summary>
		private Dictionary<string,string> m_pathCache = new Dictionary<string, string>();

		private ObbReader()
		{
			DateTime t1 = DateTime.Now;
			m_obbPath = Torrenex.SDKCenter.GetDevice().GetObbPath();
			m_assetsPath = m_obbPath + "/res";
			/// 初始化压缩文件路径
			m_zipFile = new ZipFile(m_obbPath);

			string rootPath = "res/";
			foreach (ZipEntry ze in m_zipFile)
			{
				if (ze.Name.IndexOf(rootPath) == 0)
				{
					// Dictionary.Add throws if the archive holds two entries with the same name.
					m_nameIndex.Add(ze.Name,ze.ZipFileIndex);
				}
			}

			TimeSpan span = DateTime.Now.Subtract(t1).Duration();
			Debug.LogFormat("obbreader {0}",span.TotalSeconds);
		}

		public string ObbPath
		{
			get { return m_obbPath; }
		}

		public static ObbReader Instance
		{
			get 
			{
				if (s_obbReader == null)
				{
					s_obbReader = new ObbReader();
				}

				return s_obbReader;
			}
		}
		public string AssetsPath
		{
			get { return m_assetsPath; }
		}
		public System.IO.Stream GetInputStream(string pathOrName)
		{
			/// 首先尝试使用名字查找文件
			ZipEntry ze = GetEntry(pathOrName);
			if (ze == null)
			{
				return null;
			}
			// The caller owns the returned stream and has to close it.
			return m_zipFile.GetInputStream(ze.ZipFileIndex);
		}
		public bool Contains(string pathOrName)
		{
			string name = PathTransform(pathOrName);
			bool exists = m_nameIndex.ContainsKey(name);
			return exists;
		}
		public ZipEntry GetEntry(string pathOrName)
		{
			/// 文件无法压缩,编号==索引
			string name = PathTransform(pathOrName);
			long index = -1;
			if (!m_nameIndex.TryGetValue(name,out index))
			{
				return null;
			}

			// Existence is checked in the index, but the entry itself is then looked up by name.
			ZipEntry ze = m_zipFile.GetEntry(name);
			return ze;
		}

		protected string PathTransform(string pathOrName)
		{
			string path = string.Empty;
			if (m_pathCache.TryGetValue(pathOrName,out path))
			{
				return path;
			}
			// Example: "ui\\a.png" contains no OBB path and becomes "res/ui/a.png". A path such as
			// the OBB path followed by "/res/ui/a.png" is cut after the first "/res" and also
			// becomes "res/ui/a.png".
			path = pathOrName.Replace("\\","/");
			int index = path.IndexOf(m_obbPath);
			if (index == -1)
			{
				path = "res/" + path;
			}
			else
			{
				int i2 = path.IndexOf("/res");
				path = path.Substring(i2+1);
			}
			m_pathCache[pathOrName] = path;
			return path;
		}

		/// <summary>
		/// 解压文件为 byte
		/// </summary>
		/// <param name="pathOrName"></param>
		public byte[] ReadAll(string pathOrName)
		{
			ZipEntry ze = GetEntry(pathOrName);
			if (ze == null)
			{
				return null;
			}

			// The buffer is sized from the entry's uncompressed size; a Read may return less than asked
			// (an inflating stream), so it reads until the buffer is full or the stream ends.
			long size = ze.Size;
			byte[] data = new byte[size];
			System.IO.Stream inputStream = m_zipFile.GetInputStream(ze.ZipFileIndex);
			// The loop stops early if the stream ends before size bytes arrive, and any bytes not
			// filled stay zero.
			for (int read = 0, n; read < size && (n = inputStream.Read(data,read,(int)size - read)) > 0; read += n) { }
			inputStream.Close();
			return data;
		}
		/// <summary>
		/// 解压单个文件
		/// </summary>
		/// <param name="srcName"></param>
		/// <param name="dest"></param>
		public bool CopyFile(string srcName,string dest)
		{
			ZipEntry ze = GetEntry(srcName);
			if (ze == null)
			{
				return false;
			}

			if (ze.IsDirectory)
			{
				return false;
			}

			using (Stream inputStream = m_zipFile.GetInputStream(ze.ZipFileIndex))
			{
				string destName = dest;
				// A dest that does not contain persistentDataPath is treated as relative to it.
				// For example, "cfg/a.bytes" becomes persistentDataPath + "/cfg/a.bytes".
				// File.Open does not create missing parent folders.
				int index = dest.IndexOf(Application.persistentDataPath);
				if (index == -1)
				{
					destName = Application.persistentDataPath + "/" + dest;
				}

				byte[] data = new byte[81920];
				FileStream fs = File.Open(destName,FileMode.Create);

				for (;;)
				{
					int value = inputStream.Read(data,0,81920);
					if (value <= 0)
					{
						break;
					}
					fs.Write(data,0,value);
				}

				inputStream.Close();
				fs.Close();
			}

			return true;
		}
		/// <summary>
		/// 复制文件夹
		/// </summary>
		/// <param name="subPath"></param>
		/// <param name="dest"></param>
		public bool CopyDirectory(string subPath,string dest)
		{
			if (string.IsNullOrEmpty(subPath))
			{
				return false;
			}
			// A trailing slash is added so that "res/lua" matches the directory entry "res/lua/".
			// This name is used as is, without PathTransform.
			char c = subPath[subPath.Length-1];
			if (c != '/')
			{
				subPath += "/";
			}

			ZipEntry rootDir = m_zipFile.GetEntry(subPath);
			if (rootDir == null)
			{
				return false;
			}
			if (!rootDir.IsDirectory)
			{
				return false;
			}

			int index = dest.IndexOf(Application.persistentDataPath);
			if (index == -1)
			{
				dest = Application.persistentDataPath + "/" + dest;
			}

			int count = (int)m_zipFile.Count;
			int start = (int)rootDir.ZipFileIndex;

			// Copying relies on the archive storing a directory's contents immediately after its
			// entry. The walk stops at the first entry whose name does not start with subPath.
			for (int i = start; i < count; i++)
			{
				ZipEntry item = m_zipFile[i];
				if (item == null)
				{
					break;
				}
				string name = item.Name;
				if (name.IndexOf(subPath) != 0)
				{
					break;
				}

				// The full entry name is kept, so "res/lua/x.lua" lands at dest/res/lua/x.lua.
				// Each file's parent directory entry has to come before the file for the folder to
				// exist when the file is written.
				string tmpFullPath = Path.Combine(dest,name);
				if (item.IsDirectory)
				{
					Directory.CreateDirectory(tmpFullPath);
				}
				else
				{
					Stream stream = m_zipFile.GetInputStream((long)i);
					byte[] data = new byte[8192];
					FileStream fs = File.Open(tmpFullPath,FileMode.Create);
					for (;;)
					{
						int value = stream.Read(data,0,8192);
						if (value <= 0)
						{
							break;
						}
						fs.Write(data,0,value);
					}
					stream.Close();
					fs.Close();
				}
			}

			return true;
		}
	}
}
