/*
 * Pulses the sprite material's alpha back and forth between 0 and 1, with each sweep taking
 * fadeTime seconds. m_step flips sign at either bound, so fadeTime 2 gives 0.5 alpha per second.
 * OnReset sets alpha to 1 without changing direction.
 */
using UnityEngine;

public partial class SlgSpriteFadeCtrl : MonoBehaviour
{
    void Awake()
    {
        m_step = 1f / fadeTime;
        m_spriteRender = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        if (!m_spriteRender)
        {
            return;
        }
        Color cl = m_spriteRender.material.color;
        float newA = cl.a + m_step * Time.deltaTime;
        if (newA < 0)
        {
            newA = 0f;
            m_step *= -1;
        }
        else if (newA > 1f)
        {
            newA = 1f;
            m_step *= -1;
        }
        m_spriteRender.material.color = new Color(cl.r, cl.g, cl.b, newA);
    }

    public void OnReset()
    {
        if (!m_spriteRender)
        {
            return;
        }
        Color cl = m_spriteRender.material.color;
        m_spriteRender.material.color = new Color(cl.r, cl.g, cl.b, 1f);
    }
}
