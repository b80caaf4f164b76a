/*
 * A lazily created singleton that loads localized tip strings from Config/TipsConfig into a map
 * from tip name to a map of that entry's fields. InitTips must run before GetTipStr, which looks
 * up a tip by name and then by the current language mark.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using ResManager;

public class TipCenter
{
    private static TipCenter s_instance;
    
    private Dictionary<string, Dictionary<string, string>> tipsMap = new Dictionary<string, Dictionary<string, string>>();
    
    public static TipCenter Instance { get { if (s_instance == null) { s_instance = new TipCenter(); } return s_instance; } }
    
    public TipCenter()
    {
       
    }
    
    /// <summary>
    /// 初始化所有静态提示语数据
    /// </summary>
    public void InitTips()
    {
        // Clearing first lets InitTips run again after a language or config reload without
        // duplicate keys.
        tipsMap.Clear();
        var ta = ResourceLoad.LoadTextAsset("Config/TipsConfig");
        if (null == ta) return;

        JsonData configData = JsonMapper.ToObject(ta.ToString());
        JsonData tipsSet = configData["tips"];
        if (tipsSet == null || !tipsSet.IsArray)
        {
            return;
        }
        for (int i = 0; i < tipsSet.Count; i++)
        {
            var trunk = tipsSet[i];
            var name = (string)trunk["name"];
            // When names repeat, the first entry wins and later ones are skipped.
            if (tipsMap.ContainsKey(name)) continue;
            var subMap = new Dictionary<string, string>();
            // Every field of the entry is stored, including name, so the language lookup reads the
            // field whose key equals the language mark.
            foreach (string subKey in trunk.Keys)
            {
                subMap.Add(subKey, (string)trunk[subKey]);
            }
            tipsMap.Add(name, subMap);
        }
    }

    /// <summary>
    /// 根据Key取得获得本地化的提示字符串
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public string GetTipStr(string key)
    {
        // Unknown names, and entries without a field for the current language, both give an empty
        // string, never null.
        if (!tipsMap.ContainsKey(key)) return string.Empty;
    
        Dictionary<string, string> tval = null;
        if (!tipsMap.TryGetValue (key, out tval)) return string.Empty;
        string val;
        if (!tval.TryGetValue(ResourceLoad.GetLanguageMark(), out val)) return string.Empty;
        return val;
    }

}
