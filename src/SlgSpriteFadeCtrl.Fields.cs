using UnityEngine;

public partial class SlgSpriteFadeCtrl
{
    // Seconds for one sweep of alpha between 0 and 1.
    public float fadeTime = 0.5f;
    private float m_step;
    private SpriteRenderer m_spriteRender;
}
