/*
 * Keeps a registry of FairyGUI packages, read once from UI/PackageData, that maps package names to
 * ids and each id to its publish name and related packages. LoadPackage and UnloadPackage collect
 * a package and all packages it transitively relates to, then raise or lower a reference count per
 * package. A package is added to FairyGUI only on its first load, and a repeating timer started by
 * UnloadPackage removes loaded packages whose count is zero. The first load or unload also runs
 * the FairyGUI setup.
 */
using FairyGUI;
using LuaFramework;
using ResManager;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This class contains useful functions about how to deal with UI packages.
/// </summary>
/// 
[Serializable]
public class ExPackageDataItem
{
    public string pkgId;
    public string pkgName;
    public string publishName;
    [NonSerialized]
    public int refCount;
    public List<string> relations = new List<string>();
}

public class ExUIPackage
{
    /// <summary>
    /// 存储名字id对应关系的数据
    /// </summary>
    static Dictionary<string, string> m_idsByName = new Dictionary<string, string>();
    /// <summary>
    /// 包的数据
    /// </summary>
    static Dictionary<string, ExPackageDataItem> m_datasById = new Dictionary<string, ExPackageDataItem>();
    /// <summary>
    /// 存储需要同时加载的包id
    /// </summary>
    static Dictionary<string, bool> m_needIds = new Dictionary<string, bool>();
    /// <summary>
    /// 存储已加载的包的id
    /// </summary>
    static Dictionary<string, bool> m_loadersById = new Dictionary<string, bool>();
    /// <summary>
    /// 清理全部包数据
    /// </summary>
    public static void ClearAllData()
    {
        // The timer is stopped before the maps are emptied so a pending check does not run against
        // cleared data.
        StopCheckUnused();
        m_idsByName.Clear();
        m_datasById.Clear();
        m_loadersById.Clear();
    }
    /// <summary>
    /// 初始化Fgui
    /// </summary>
    public static void InitFairyGui()
    {
        ReloadFguiFont();
        FairyGUI.UIConfig.modalLayerColor = new Color(0, 0, 0, 0.5f);
        UIObjectFactory.SetLoaderExtension(typeof(ExLoader));
        UIObjectFactory.SetPackageItemExtension(ExUIPackage.CreateExtensionUrl("Extension", "3D模型UI容器"), typeof(Ex3DHolder));
    }
    /// <summary>
    /// 重新注册字体
    /// </summary>
    public static void ReloadFguiFont()
    {
        FairyGUI.FontManager.Clear();
        var normalFont = "zhanyouxi_" + ResourceLoad.GetLanguageMark();
        var boldFont = "zhanyoucu_" + ResourceLoad.GetLanguageMark();
        FairyGUI.UIConfig.defaultFont = normalFont;
        // Text whose font is set to H LT 57 or H LT 57 c resolves to the normal or bold font for
        // the current language.
        FairyGUI.FontManager.RegisterFont(FairyGUI.FontManager.GetFont(normalFont), "H LT 57");
        FairyGUI.FontManager.RegisterFont(FairyGUI.FontManager.GetFont(boldFont), "H LT 57 c");
    }
    /// <summary>
    /// 懒加载数据
    /// </summary>
    public static void LazyInitData()
    {
        // Any loaded entry skips the reload; a missing asset or failed parse returns before the
        // map is filled, so the next call tries again.
        if (m_idsByName.Count > 0)
        {
            return;
        }
        var textAssets = ResourceLoad.LoadTextAsset("UI/PackageData");
        if (null == textAssets)
            return;
        // 处理数据
        var jsonArray = JsonUtility.FromJson<Serialization<ExPackageDataItem>>(textAssets.ToString());
        if (jsonArray == null)
        {
            return;
        }
        for (int row = 0; row < jsonArray.ToList().Count; row++)
        {
            var dataItem = jsonArray.ToList()[row];
            // Dictionary.Add throws when two entries share a package name or id.
            m_idsByName.Add(dataItem.pkgName, dataItem.pkgId);
            m_datasById.Add(dataItem.pkgId, dataItem);
        }
        InitFairyGui();
    }

    /// <summary>
    /// 搜索目标的包和相关包
    /// </summary>
    /// <param name="id"></param>
    static void SearchAllRelations(string id)
    {
        // The set doubles as a visited list, so packages related in a cycle are collected once and
        // the recursion stops.
        if (m_needIds.ContainsKey(id))
        {
            return;
        }
        ExPackageDataItem pkgItem;
        // Ids missing from the data are skipped along with their relations.
        if (!m_datasById.TryGetValue(id, out pkgItem))
        {
            return;
        }
        m_needIds.Add(id, true);
        for (int i = 0; i < pkgItem.relations.Count; i++)
        {
            var relationId = pkgItem.relations[i];
            SearchAllRelations(relationId);
        }
    }
    /// <summary>
    /// 根据包名加载包
    /// </summary>
    /// <param name="pkgName"></param>
    public static void LoadPackage(string pkgName)
    {
        LazyInitData();
        string pkgId;
        if (!m_idsByName.TryGetValue(pkgName, out pkgId))
        {
            return;
        }
        // The set is shared with UnloadPackage and must be emptied before each search, or ids from
        // an earlier call would be counted again.
        m_needIds.Clear();
        SearchAllRelations(pkgId);
        //加载所有需要的包
        foreach (var kvp in m_needIds)
        {
            AddPackage(kvp.Key);
        }
    }
    /// <summary>
    /// 加载包
    /// </summary>
    /// <param name="pkgId"></param>
    static void AddPackage(string pkgId)
    {
        ExPackageDataItem pkgItem = null;
        if (!m_datasById.TryGetValue(pkgId, out pkgItem))
        {
            return;
        }
        if (m_loadersById.ContainsKey(pkgId))
        {
            pkgItem.refCount++;
            return;
        }
        pkgItem.refCount = 1;
        // The id is recorded as loaded even when the asset bundle is missing, so later calls only
        // raise the count.
        m_loadersById.Add(pkgId, true);
        var publishName = pkgItem.publishName;
        if (AppConst.UseAssetBundle)
        {   //AB包
            // A publish name of Main gives the bundle name ui_main.unity3d after lowering; without
            // bundles the package loads from UI/Main/Main.
            var assetbundleName = string.Format("ui_{0}.unity3d", publishName);
            var assetbundle = ResManager.AssetBundleManager.GetFguiAssetBundle(assetbundleName.ToLower());
            if (assetbundle)
            {
                UIPackage.AddPackage(assetbundle);
            }
            else
            {
                Debug.LogError("ab包：" + publishName + "不存在，请检查！");
            }
        }
        else
        {
            var resPath = "UI/" + publishName + "/" + publishName;
            UIPackage.AddPackage(resPath);
        }
    }
    /// <summary>
    /// 卸载包
    /// </summary>
    /// <param name="pkgName"></param>
    public static void UnloadPackage(string pkgName)
    {
        LazyInitData();
        string pkgId;
        if (!m_idsByName.TryGetValue(pkgName, out pkgId))
        {
            return;
        }
        m_needIds.Clear();
        SearchAllRelations(pkgId);
        //移除引用
        foreach (var kvp in m_needIds)
        {
            RemovePackage(kvp.Key);
        }
        // Removal is deferred to the timer, so a package reloaded within the interval keeps its
        // data.
        StartCheckUnused();
    }
    /// <summary>
    /// 移除引用
    /// </summary>
    /// <param name="pkgId"></param>
    static void RemovePackage(string pkgId)
    {
        // Packages that were never loaded, or have already been removed, are not counted down.
        if (!m_loadersById.ContainsKey(pkgId))
        {
            return;
        }
        ExPackageDataItem pkgItem = null;
        if (m_datasById.TryGetValue(pkgId, out pkgItem))
        {
            pkgItem.refCount--;
        }
    }
    /// <summary>
    /// 启动定时器去检查是否有需要卸载的包
    /// </summary>
    static void StartCheckUnused()
    {
        StopCheckUnused();
        // Runs every 5 seconds with no repeat limit until a check finds nothing to remove.
        Timers.inst.Add(5, 0, OnCheckUnusedEvent);
    }
    /// <summary>
    /// 关闭定时器
    /// </summary>
    static void StopCheckUnused()
    {
        Timers.inst.Remove(OnCheckUnusedEvent);
    }
    
    /// <summary>
    /// 定时器调用 卸载引用为0的包
    /// </summary>
    /// <param name="param"></param>
    static void OnCheckUnusedEvent(object param)
    {
        List<string> willremovelist = new List<string>();
        foreach (var kvp in m_loadersById)
        {
            ExPackageDataItem pkgItem = null;
            //如果已加载的包没有引用了，就移除包
            if (m_datasById.TryGetValue(kvp.Key, out pkgItem))
            {
                // Only packages whose count is exactly zero are collected.
                if (pkgItem.refCount == 0)
                {
                    willremovelist.Add(kvp.Key);
                    continue;
                }
            }
        }
        if (willremovelist.Count == 0)
        {
            // The timer stops itself once a tick finds nothing to remove.
            StopCheckUnused();
            return;
        }
        // Removal happens after the loop because m_loadersById cannot be changed while it is being
        // enumerated.
        for (int i = 0; i < willremovelist.Count; i++)
        {
            var pkgId = willremovelist[i];
            UIPackage.RemovePackage(pkgId);
            m_loadersById.Remove(pkgId);
        }
    }
    /// <summary>
    /// 路径拼接 返回一个扩展类的路径url
    /// </summary>
    /// <param name="pkgName"></param>
    /// <param name="itemName"></param>
    /// <returns></returns>
    public static string CreateExtensionUrl(string pkgName, string itemName)
    {
        return "ui://" + pkgName + "/" + itemName;
    }
    /// <summary>
    /// 打印正在被引用的包数据。未释放的
    /// </summary>
    public static void LogLoadedPackage()
    {
        foreach (var kvp in m_datasById)
        {
            if (kvp.Value.refCount > 0)
            {
                Debug.Log("包 " + kvp.Value.pkgName + " 正在被引用。个数 "+kvp.Value.refCount);
            }
        }
    }
}
