/*
 * Swaps the sprite on this object's SpriteRenderer, using either a sprite passed in directly or
 * one loaded by path through ResourceLoad bound to this GameObject; a null renderer or sprite
 * leaves it unchanged.
 */
using UnityEngine;
using ResManager;

public partial class SlgSpriteBehaviour : MonoBehaviour
{
    void Awake()
    {
        m_sr = GetComponent<SpriteRenderer>();
    }

    public void ChangeSprite(string spritePath)
    {
        Sprite sp = ResourceLoad.LoadResourceWithBinding<Sprite>(gameObject, spritePath);
        if (null == sp)
        {
            return;
        }
        ChangeSprite(sp);
    }

    public void ChangeSprite(Sprite sprite)
    {
        if (null == m_sr || null == sprite)
        {
            return;
        }
        m_sr.sprite = sprite;
    }
}
