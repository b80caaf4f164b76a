using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

public class ExLoader : GLoader
{
    public const string URL_PREFIX = "tex://";
    public const string I18N_PREFIX = "i18n";
    protected override void LoadExternal()
    {
        if (url.Contains(URL_PREFIX))
        {
            var texName = url.Replace(URL_PREFIX, string.Empty);
            if (!string.IsNullOrEmpty(texName))
            {
                NTexture nTexture = ResManager.FguiTextureManager.Instance.GetNTexture(texName);
                if (nTexture != null)
                {
                    // The matching decrement happens in FreeExternal when the loader releases the
                    // texture.
                    nTexture.refCount += 1;
                    onExternalLoadSuccess(nTexture);
                    return;
                }
            }
        }
        // Reached for URLs without the prefix, an empty texture name or a texture the manager does
        // not know.
        Debug.LogError("can not find : " + url);
        onExternalLoadFailed();
    }

    protected override void FreeExternal(NTexture texture)
    {
        texture.refCount -= 1;
    }

    /// <summary>
    /// 图集类型切换
    /// </summary>
    /// <param name="itemURL"></param>
    protected override void LoadFromPackage(string itemURL)
    {
        var pkgItem = UIPackage.GetItemByURL(itemURL);
        if (pkgItem != null)
        {
            if (pkgItem.name.StartsWith(I18N_PREFIX))
            {
                // The i18n part of the name is replaced by the language mark; if the mark were en,
                // i18n_title would become en_title in the same package.
                var name = pkgItem.name.Replace(I18N_PREFIX, ResManager.ResourceLoad.GetLanguageMark());
                var url = ExUIPackage.CreateExtensionUrl(pkgItem.owner.name, name);
                var item = UIPackage.GetItemByURL(url);
                // When the language item is absent, the original item URL is loaded instead.
                if (item != null)
                {
                    itemURL = url;
                }
            }
        }
        base.LoadFromPackage(itemURL);
    }




}
