/*
 * Loads a FairyGUI package at start, then attaches a panel that builds one component from it.
 */
using FairyGUI;
using UnityEngine;

public class BattleMain : MonoBehaviour
{
    void Start()
    {
        UIPackage.AddPackage("UI/Map");
 
        var panel = gameObject.AddComponent<UIPanel>();
        panel.packageName = "地图";
        panel.componentName = "地块弹框";
        // Runs only after both names are set, since the panel builds from them.
        panel.CreateUI();
    }
}
