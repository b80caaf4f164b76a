using System;
using System.IO;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Alarms, effects and unit visuals, the OBB reader and video (issue 17).
    public class EffectsTests
    {
        [DllImport("scxcore", CallingConvention = CallingConvention.Cdecl)]
        static extern void ScxTestSetSetting(string key, string value);

        [Fact]
        public void ObbEntriesAreReadWhole()
        {
            // An OBB with a large deflated entry under res/: inflating streams hand back less than asked per Read.
            string dir = Path.Combine(Path.GetTempPath(), "obb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string obb = Path.Combine(dir, "main.obb");
            byte[] payload = new byte[300000];
            new System.Random(7).NextBytes(payload);
            for (int i = 0; i < payload.Length; i += 3) payload[i] = 65;
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(obb)))
            {
                zip.PutNextEntry(new ZipEntry("res/ui/main.ab"));
                zip.Write(payload, 0, payload.Length);
                zip.CloseEntry();
            }
            ScxTestSetSetting("device.obbPath", obb);
            try
            {
                ObbReader reader = ObbReader.Instance;
                Assert.True(reader.Contains("ui\\main.ab"));
                Assert.Equal(payload, reader.ReadAll(reader.AssetsPath + "/ui/main.ab"));
                Assert.Null(reader.ReadAll("ui/none.ab"));
            }
            finally { ScxTestSetSetting("device.obbPath", null); }
        }
    }
}
