/*
 * Caches FairyGUI textures for sprites loaded through ResourceLoad, keyed by path, so every
 * request for one path shares one NTexture. GetNTexture fills the texture pool and the matching
 * sprite pool together. RemoveUnusedTexture disposes textures whose reference count is zero and
 * unloads their sprites.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using LuaFramework;

// 图片加载管理器
// 所有加载的图片（AtlasSprite目录下）均由这个管理器管理
// 负责管理图片资源的加载与释放
// 负责纹理共享
namespace ResManager
{
public class FguiTextureManager {

    #region 成员变量
    // 单例
    protected static FguiTextureManager s_instance;
    // 纹理表
    protected Dictionary<string, NTexture> _tPool = new Dictionary<string, NTexture>();
    // 换成精灵
    protected Dictionary<string, Sprite> _spritePool = new Dictionary<string, Sprite>();
    //使用fgui加载的资源容器名 <文件路径， <loader文件名，> >
    protected Dictionary<string, Dictionary<string, bool>> _useContainerDic = new Dictionary<string, Dictionary<string, bool>>();

    #endregion

    /// <summary>
    /// Instance creates the single object lazily on first access.
    /// </summary>
    protected FguiTextureManager() { }
    // 获取单例
    public static FguiTextureManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new FguiTextureManager();
            }
            return s_instance;
        }
    }
    /// <summary>
    /// 加载单张图片（ps: 路径是指在AtlasSprite目录下， 包含文件夹以及文件名）
    /// </summary>
    /// <returns>The nTexture.</returns>
    /// <param name="path">Path.</param>
    public NTexture GetNTexture(string path)
    {
        if (_tPool.ContainsKey(path))
            return _tPool[path];
        Sprite spriteAtlas = ResourceLoad.LoadSpriteAtlasForFgui(path);
        if (null == spriteAtlas)
            return null;
        Rect rect_spriteAtlas = spriteAtlas.textureRect;
        NTexture nTexture = new NTexture(spriteAtlas.texture, rect_spriteAtlas);
        // DestroyMethod.None keeps Dispose from destroying the atlas texture other sprites may
        // share; the sprite is released through ResourceLoad instead.
        nTexture.destroyMethod = DestroyMethod.None;
        _tPool.Add(path, nTexture);
        _spritePool.Add(path, spriteAtlas);
        return nTexture;
    }
    /// <summary>
    /// 移除无用的Texture
    /// </summary>
    public void RemoveUnusedTexture()
    {
        // Keys are collected first and removed after the loop, because removing from a Dictionary
        // during foreach throws.
        List<string> removeTextureList = new List<string>();
        foreach (KeyValuePair<string, NTexture> kv in _tPool)
        {
            NTexture nTexture = kv.Value;
            if (nTexture.refCount == 0)
            {
                nTexture.Dispose();
                removeTextureList.Add(kv.Key);
            }

        }
        for (int i=0; i<removeTextureList.Count; ++i)
        {
            string str = removeTextureList[i];
            _tPool.Remove(str);
            ResourceLoad.UnloadResource(_spritePool[str]);
            _spritePool.Remove(str);
        }
    }
}
}
