using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using FairyGUI;
using Xunit;

namespace Game.Tests
{
    static class RepoRootDirectory
    {
        /// <summary>The player runs with the repo root as its working directory (Assets/ is found from there); tests do the same.</summary>
        [ModuleInitializer]
        internal static void Init()
        {
            string dir = System.AppContext.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Game.csproj")))
                dir = Path.GetDirectoryName(dir);
            if (dir != null)
                Directory.SetCurrentDirectory(dir);
        }
    }

    public class UiTests
    {
        static GComponent Item(float height)
        {
            GComponent item = new GComponent();
            item.SetSize(100, height);
            return item;
        }

        [Fact]
        public void LuaRelationsThroughTheWrapKeepAChildAsWideAsItsParent()
        {
            GComponent parent = Item(100);
            GComponent child = Item(10);
            parent.AddChild(child);
            using (var lua = new LuaInterface.LuaState())
            {
                LuaBinder.Bind(lua);
                lua.Start();
                lua["parent"] = parent;
                lua["child"] = child;
                lua["width"] = RelationType.Width;
                object[] r = lua.DoString(
                    "local rel = FairyGUI.Relations.New(child)\n" +
                    "local before = rel.isEmpty\n" +
                    "rel:Add(parent, width)\n" +
                    "return rel, before, rel.isEmpty, rel:Contains(parent)");
                Assert.Equal(true, r[1]);
                Assert.Equal(false, r[2]);
                Assert.Equal(true, r[3]);

                parent.SetSize(150, 100);
                Assert.Equal(150, child.width);     // 100 + 50
                ((Relations)r[0]).ClearFor(parent);
                parent.SetSize(300, 100);
                Assert.Equal(150, child.width);
            }
        }

        [Fact]
        public void ExListStacksItemsFromBoundTopAndSizesItsBackground()
        {
            UIPackage.AddPackage(Encoding.UTF8.GetBytes(
                "{\"id\":\"exlst001\",\"name\":\"ExListTest\",\"items\":[{\"id\":\"0\",\"name\":\"list\",\"width\":300,\"height\":10," +
                "\"children\":[{\"name\":\"background\",\"type\":\"loader\",\"width\":300,\"height\":10}]}]}"), "ExListTest", null);
            ExList list = (ExList)UIPackage.CreateObject("ExListTest", "list", typeof(ExList));
            list.SetBound(10, 5, 2, 3);
            GComponent a = Item(30), b = Item(40), c = Item(50);
            list.Insert(a);
            list.Insert(b);
            list.Insert(c);

            Assert.Equal(10, a.y);
            Assert.Equal(80, c.y);          // boundTop + 30 + 40
            Assert.Equal(2, c.x);           // boundLeft
            GLoader background = list.GetChild("background").asLoader;
            Assert.Equal(300 + 2 + 3, background.width);
            Assert.Equal(10 + 5 + 120, background.height);

            list.Clear();
            Assert.True(a.isDisposed);
            Assert.Equal(15, background.height);
            UIPackage.RemovePackage("ExListTest");
        }
    }
}
