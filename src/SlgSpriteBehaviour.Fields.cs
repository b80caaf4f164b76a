/*
 * Holds the SpriteRenderer this behaviour uses.
 */
using UnityEngine;

public partial class SlgSpriteBehaviour
{
    private SpriteRenderer m_sr;
}
