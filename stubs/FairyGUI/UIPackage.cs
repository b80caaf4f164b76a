// Stand-in for FairyGUI's UIPackage, PackageItem, UIObjectFactory and FontManager; package descriptions are JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public enum PackageItemType { Image, MovieClip, Sound, Component, Atlas, Font, Misc, Unknown }

    public enum ObjectType
    {
        Image, MovieClip, Graph, Loader, Group, Text, RichText, InputText,
        Component, List, Label, Button, ComboBox, ProgressBar, Slider, ScrollBar
    }

    public class PackageItem
    {
        public UIPackage owner;
        public PackageItemType type;
        public ObjectType objectType;
        public string id;
        public string name;
        public int width;
        public int height;
        public string file;
        /// <summary>The item's description node (a component's size, controllers, children...).</summary>
        public XML componentData;
        public NTexture texture;
    }

    /// <summary>
    /// A UI package. Its description ("&lt;publish name&gt;_fui", JSON) has the package "id" and "name"
    /// and its "items": each with "id", "name", "type" (component, button, progress, slider, scrollbar,
    /// list, label, image, movieclip...) and, for components, "width", "height", "controllers"
    /// ({"name","pages":[..],"selected"}), "transitions" ({"name","duration"}) and "children". A child
    /// is {"name","type",...} with x, y, width, height, text, title, value, max, url, visible... and
    /// optional "relations" ({"target": sibling name or "" for the parent, "types":[..]}); a child with
    /// "src" (an item name of this package or a "ui://" url) is built from that item.
    /// </summary>
    public class UIPackage
    {
        public delegate object LoadResource(string name, string extension, System.Type type, out DestroyMethod destroyMethod);
        public delegate void CreateObjectCallback(GObject result);

        public const string URL_PREFIX = "ui://";

        static Dictionary<string, UIPackage> _packageInstById = new Dictionary<string, UIPackage>();
        static Dictionary<string, UIPackage> _packageInstByName = new Dictionary<string, UIPackage>();
        static List<UIPackage> _packageList = new List<UIPackage>();

        List<PackageItem> _items = new List<PackageItem>();
        Dictionary<string, PackageItem> _itemsById = new Dictionary<string, PackageItem>();
        Dictionary<string, PackageItem> _itemsByName = new Dictionary<string, PackageItem>();
        LoadResource _loadFunc;

        public string id { get; private set; }
        public string name { get; private set; }
        public string assetPath { get; private set; }
        public AssetBundle resBundle { get; private set; }

        public static UIPackage GetById(string id)
        {
            UIPackage pkg;
            return id != null && _packageInstById.TryGetValue(id, out pkg) ? pkg : null;
        }

        public static UIPackage GetByName(string name)
        {
            UIPackage pkg;
            return name != null && _packageInstByName.TryGetValue(name, out pkg) ? pkg : null;
        }

        /// <summary>Adds the package whose description is the "_fui" text asset in the bundle.</summary>
        public static UIPackage AddPackage(AssetBundle bundle)
        {
            foreach (string assetName in bundle.GetAllAssetNames())
            {
                if (!Path.GetFileNameWithoutExtension(assetName).EndsWith("_fui"))
                    continue;
                TextAsset asset = bundle.LoadAsset<TextAsset>(assetName);
                if (asset == null)
                    continue;
                UIPackage pkg = Register(asset.bytes, assetName, null);
                pkg.resBundle = bundle;
                return pkg;
            }
            throw new Exception("FairyGUI: no package found in this bundle.");
        }

        /// <summary>Adds the package described by Resources asset "&lt;assetPath&gt;_fui" (e.g. "UI/Main/Main").</summary>
        public static UIPackage AddPackage(string assetPath)
        {
            UIPackage existing;
            foreach (UIPackage pkg in _packageList)
                if (pkg.assetPath == assetPath)
                    return pkg;
            TextAsset asset = Resources.Load<TextAsset>(assetPath + "_fui");
            if (asset == null)
                throw new Exception("FairyGUI: Cannot load ui package in '" + assetPath + "'");
            existing = Register(asset.bytes, assetPath, null);
            return existing;
        }

        public static UIPackage AddPackage(byte[] descData, string assetNamePrefix, LoadResource loadFunc)
        {
            return Register(descData, assetNamePrefix, loadFunc);
        }

        static UIPackage Register(byte[] descData, string assetPath, LoadResource loadFunc)
        {
            UIPackage pkg = new UIPackage();
            pkg.assetPath = assetPath;
            pkg._loadFunc = loadFunc;
            pkg.LoadDescription(descData);
            UIPackage existing = GetById(pkg.id);
            if (existing != null)
                return existing;
            _packageInstById[pkg.id] = pkg;
            _packageInstByName[pkg.name] = pkg;
            _packageList.Add(pkg);
            return pkg;
        }

        void LoadDescription(byte[] descData)
        {
            string text = Encoding.UTF8.GetString(descData);
            using (JsonDocument doc = JsonDocument.Parse(text))
            {
                JsonElement root = doc.RootElement;
                id = root.GetProperty("id").GetString();
                name = root.GetProperty("name").GetString();
                JsonElement items;
                if (!root.TryGetProperty("items", out items))
                    return;
                foreach (JsonElement e in items.EnumerateArray())
                {
                    PackageItem pi = new PackageItem();
                    pi.owner = this;
                    pi.componentData = XML.FromJson(e, "component");
                    pi.id = pi.componentData.GetAttribute("id", "" + _items.Count);
                    pi.name = pi.componentData.GetAttribute("name", pi.id);
                    pi.width = pi.componentData.GetAttributeInt("width");
                    pi.height = pi.componentData.GetAttributeInt("height");
                    pi.file = pi.componentData.GetAttribute("file");
                    string type = pi.componentData.GetAttribute("type", "component");
                    pi.componentData.name = type;
                    pi.objectType = UIObjectFactory.ParseObjectType(type);
                    switch (pi.objectType)
                    {
                        case ObjectType.Image: pi.type = PackageItemType.Image; break;
                        case ObjectType.MovieClip: pi.type = PackageItemType.MovieClip; break;
                        default: pi.type = type == "font" ? PackageItemType.Font : type == "sound" ? PackageItemType.Sound : PackageItemType.Component; break;
                    }
                    _items.Add(pi);
                    _itemsById[pi.id] = pi;
                    _itemsByName[pi.name] = pi;
                }
            }
        }

        public static void RemovePackage(string packageIdOrName)
        {
            UIPackage pkg = GetById(packageIdOrName) ?? GetByName(packageIdOrName);
            if (pkg == null)
                throw new Exception("FairyGUI: '" + packageIdOrName + "' is not a valid package id or name.");
            pkg.Dispose();
            _packageInstById.Remove(pkg.id);
            _packageInstByName.Remove(pkg.name);
            _packageList.Remove(pkg);
        }

        public static void RemoveAllPackages()
        {
            foreach (UIPackage pkg in _packageList)
                pkg.Dispose();
            _packageInstById.Clear();
            _packageInstByName.Clear();
            _packageList.Clear();
        }

        void Dispose()
        {
            foreach (PackageItem pi in _items)
            {
                if (pi.texture != null)
                    pi.texture.Dispose();
                pi.texture = null;
            }
            if (resBundle != null)
                resBundle.Unload(true);
            resBundle = null;
        }

        public static GObject CreateObject(string pkgName, string resName)
        {
            UIPackage pkg = GetByName(pkgName);
            return pkg != null ? pkg.CreateObject(resName) : null;
        }

        public static GObject CreateObject(string pkgName, string resName, System.Type userClass)
        {
            UIPackage pkg = GetByName(pkgName);
            return pkg != null ? pkg.CreateObject(resName, userClass) : null;
        }

        /// <summary>Creates the object and hands it to callback (at once: descriptions are already in memory).</summary>
        public static void CreateObjectAsync(string pkgName, string resName, CreateObjectCallback callback)
        {
            callback(CreateObject(pkgName, resName));
        }

        public GObject CreateObject(string resName) { return CreateObject(resName, (System.Type)null); }
        public GObject CreateObject(string resName, System.Type userClass)
        {
            PackageItem pi;
            if (!_itemsByName.TryGetValue(resName, out pi))
            {
                Debug.LogError("FairyGUI: resource not found - " + resName + " in " + name);
                return null;
            }
            return CreateObject(pi, userClass);
        }

        internal GObject CreateObject(PackageItem item) { return CreateObject(item, null); }
        internal GObject CreateObject(PackageItem item, System.Type userClass)
        {
            GObject g = userClass != null ? (GObject)Activator.CreateInstance(userClass) : UIObjectFactory.NewObject(item);
            if (g == null)
                return null;
            g.packageItem = item;
            GComponent gcom = g as GComponent;
            if (gcom != null)
                gcom.ConstructTree(item.componentData, this);
            else
                g.SetSize(item.width, item.height);
            UIObjectFactory.OnConstructed(item, g);
            return g;
        }

        /// <summary>Builds one child of a component description.</summary>
        internal GObject BuildObject(XML xml)
        {
            GObject g;
            string src = xml.GetAttribute("src");
            if (src != null)
            {
                PackageItem pi = src.StartsWith(URL_PREFIX) ? GetItemByURL(src) : GetItemByName(src);
                if (pi == null)
                {
                    Debug.LogError("FairyGUI: resource not found - " + src + " in " + name);
                    return null;
                }
                g = pi.owner.CreateObject(pi);
            }
            else
            {
                g = UIObjectFactory.NewObject(UIObjectFactory.ParseObjectType(xml.name));
                GComponent gcom = g as GComponent;
                if (gcom != null)
                    gcom.ConstructTree(xml, this);
            }
            if (g != null)
                g.Setup(xml);
            return g;
        }

        public PackageItem GetItem(string itemId)
        {
            PackageItem pi;
            return _itemsById.TryGetValue(itemId, out pi) ? pi : null;
        }

        public PackageItem GetItemByName(string resName)
        {
            PackageItem pi;
            return _itemsByName.TryGetValue(resName, out pi) ? pi : null;
        }

        /// <summary>An image item's texture: the loader function's texture when the package has one, else a blank of the item's size.</summary>
        public NTexture GetItemTexture(PackageItem item)
        {
            // FairyGUI takes an image from its atlas texture and region; this stub asks the loader
            // for a standalone texture named by the item's file, or its name, with ".png". The
            // region is always the item's full size from the origin, whatever size the loaded
            // texture has.
            if (item.texture == null)
            {
                Texture tex = null;
                DestroyMethod dm = DestroyMethod.Destroy;
                if (_loadFunc != null)
                    tex = _loadFunc(item.file ?? item.name, ".png", typeof(Texture), out dm) as Texture;
                if (tex == null)
                {
                    tex = new Texture2D(Math.Max(1, item.width), Math.Max(1, item.height));
                    dm = DestroyMethod.Destroy;
                }
                item.texture = new NTexture(tex, new Rect(0, 0, item.width, item.height));
                item.texture.destroyMethod = dm;
            }
            return item.texture;
        }

        /// <summary>"ui://pkgId+itemId" or "ui://pkgName/itemName" to the item, when its package is loaded.</summary>
        public static PackageItem GetItemByURL(string url)
        {
            if (url == null || !url.StartsWith(URL_PREFIX))
                return null;
            string rest = url.Substring(URL_PREFIX.Length);
            int slash = rest.IndexOf('/');
            if (slash >= 0)
            {
                UIPackage pkg = GetByName(rest.Substring(0, slash));
                return pkg != null ? pkg.GetItemByName(rest.Substring(slash + 1)) : null;
            }
            foreach (UIPackage pkg in _packageList)
                if (rest.Length > pkg.id.Length && rest.StartsWith(pkg.id))
                    return pkg.GetItem(rest.Substring(pkg.id.Length));
            return null;
        }
    }

    public static class UIObjectFactory
    {
        static Dictionary<string, System.Type> _packageItemExtensions = new Dictionary<string, System.Type>();
        static System.Type _loaderType;
        static Dictionary<string, System.Action<string, GObject>> _constructedCallbacks = new Dictionary<string, System.Action<string, GObject>>();

        /// <summary>callback(url, obj) runs after an object of the item at url is built.</summary>
        internal static void SetConstructedCallback(string url, System.Action<string, GObject> callback)
        {
            _constructedCallbacks[url] = callback;
        }

        internal static void OnConstructed(PackageItem pi, GObject obj)
        {
            string[] urls = { UIPackage.URL_PREFIX + pi.owner.id + pi.id, UIPackage.URL_PREFIX + pi.owner.name + "/" + pi.name };
            System.Action<string, GObject> callback;
            foreach (string url in urls)
                if (_constructedCallbacks.TryGetValue(url, out callback))
                    callback(url, obj);
        }

        /// <summary>Objects made from the item at url are created as type (a GComponent subclass).</summary>
        public static void SetPackageItemExtension(string url, System.Type type)
        {
            _packageItemExtensions[url] = type;
        }

        /// <summary>Loaders made from packages are created as type (a GLoader subclass).</summary>
        public static void SetLoaderExtension(System.Type type) { _loaderType = type; }

        public static void Clear()
        {
            _packageItemExtensions.Clear();
            _constructedCallbacks.Clear();
            _loaderType = null;
        }

        internal static ObjectType ParseObjectType(string type)
        {
            switch (type)
            {
                case "image": return ObjectType.Image;
                case "movieclip": return ObjectType.MovieClip;
                case "graph": return ObjectType.Graph;
                case "loader": return ObjectType.Loader;
                case "group": return ObjectType.Group;
                case "text": return ObjectType.Text;
                case "richtext": return ObjectType.RichText;
                case "input": return ObjectType.InputText;
                case "list": return ObjectType.List;
                case "label": return ObjectType.Label;
                case "button": return ObjectType.Button;
                case "combobox": return ObjectType.ComboBox;
                case "progress": return ObjectType.ProgressBar;
                case "slider": return ObjectType.Slider;
                case "scrollbar": return ObjectType.ScrollBar;
                default: return ObjectType.Component;
            }
        }

        public static GObject NewObject(PackageItem pi)
        {
            System.Type ext;
            if (pi.type == PackageItemType.Component
                && (_packageItemExtensions.TryGetValue(UIPackage.URL_PREFIX + pi.owner.id + pi.id, out ext)
                    || _packageItemExtensions.TryGetValue(UIPackage.URL_PREFIX + pi.owner.name + "/" + pi.name, out ext)))
                return (GObject)Activator.CreateInstance(ext);
            return NewObject(pi.objectType);
        }

        public static GObject NewObject(ObjectType type)
        {
            // Label and ComboBox have no case here, so they give a plain GComponent, whereas
            // FairyGUI makes a GLabel and a GComboBox for them.
            switch (type)
            {
                case ObjectType.Image: return new GImage();
                case ObjectType.MovieClip: return new GMovieClip();
                case ObjectType.Graph: return new GGraph();
                case ObjectType.Loader: return _loaderType != null ? (GObject)Activator.CreateInstance(_loaderType) : new GLoader();
                case ObjectType.Group: return new GGroup();
                case ObjectType.Text: return new GTextField();
                case ObjectType.RichText: return new GRichTextField();
                case ObjectType.InputText: return new GTextInput();
                case ObjectType.List: return new GList();
                case ObjectType.Button: return new GButton();
                case ObjectType.ProgressBar: return new GProgressBar();
                case ObjectType.Slider: return new GSlider();
                case ObjectType.ScrollBar: return new GScrollBar();
                default: return new GComponent();
            }
        }
    }

    public class BaseFont
    {
        public string name;
    }

    /// <summary>A font by family name (the system or a Resources font).</summary>
    public class DynamicFont : BaseFont
    {
        /// <summary>
        /// Only the name is kept here; FairyGUI's DynamicFont also loads the Unity font of that
        /// name from Resources or the operating system.
        /// </summary>
        public DynamicFont(string name) { this.name = name; }
    }

    public static class FontManager
    {
        static Dictionary<string, BaseFont> _fontFactory = new Dictionary<string, BaseFont>();

        /// <summary>Registers font under its own name and under alias when given.</summary>
        public static void RegisterFont(BaseFont font, string alias = null)
        {
            _fontFactory[font.name] = font;
            if (alias != null)
                _fontFactory[alias] = font;
        }

        /// <summary>The font registered under name; an unknown name makes and registers a dynamic font of that name.</summary>
        public static BaseFont GetFont(string name)
        {
            BaseFont font;
            if (_fontFactory.TryGetValue(name, out font))
                return font;
            font = new DynamicFont(name);
            _fontFactory.Add(name, font);
            return font;
        }

        public static void Clear() { _fontFactory.Clear(); }
    }
}
