/*
 * Plays a unit running off and fading out. StartAction saves the pose, turns the unit toward a
 * point 3 units along both x and z, hides the Prefab_CopyMonsterName(Clone) child and sets every
 * Animator's state to 2. Update then moves and fades the unit each frame until both timers run
 * out. OnActionOver restores pose and opacity, shows the child again and deactivates the object.
 */
using UnityEngine;

public partial class RunAwayBehaviour : MonoBehaviour
{
    public void StartAction()
    {
        m_startRotation = transform.rotation;
        m_startPos = transform.position;
        m_targetPos = new Vector3(m_startPos.x + 3, m_startPos.y, m_startPos.z + 3);
        m_passTime = 0;
        SetAlpha(1);
        transform.LookAt(m_targetPos);

        Transform tfcopy = transform.Find("Prefab_CopyMonsterName(Clone)");
        if (null != tfcopy)
        {
            tfcopy.gameObject.SetActive(false);
        }

        Animator[] animators = transform.GetComponentsInChildren<Animator>();
        foreach (var _animator in animators)
        {
            if (_animator)
            {
                _animator.SetInteger("state", 2);
            }
        }

        m_bDo = true;
    }

    public void OnActionOver()
    {
        m_bDo = false;
        Animator tmpAnimator = transform.GetComponent<Animator>();
        if (tmpAnimator)
        {
            tmpAnimator.SetInteger("state", 0);
        }
        Transform tfcopy = transform.Find("Prefab_CopyMonsterName(Clone)");
        if (null != tfcopy)
        {
            tfcopy.gameObject.SetActive(true);
        }

        transform.rotation = m_startRotation;
        transform.position = m_startPos;
        SetAlpha(1);

        gameObject.SetActive(false);
    }

    void Awake()
    {
        m_SkinnedMeshRenderers = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
    }

    void Update()
    {
        if (false == m_bDo)
        {
            return;
        }

        m_passTime += Time.deltaTime;

        // Movement and fade run on separate clocks; with m_runTime 2 and m_fadeTime 1, at 1.5 s
        // the unit is 75% of the way along and fully transparent.
        transform.position = Vector3.Lerp(m_startPos, m_targetPos, Mathf.Min(m_passTime / m_runTime, 1));
        SetAlpha(1 - Mathf.Min(m_passTime / m_fadeTime, 1));

        // Ends only once both durations have passed.
        if (false == (m_passTime >= m_runTime && m_passTime >= m_fadeTime))
        {
            return;
        }

        OnActionOver();
    }

    public void SetAlpha(float alpha)
    {
        if (m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
        {
            for (int i = 0; i < m_SkinnedMeshRenderers.Length; ++i)
            {
                if (m_SkinnedMeshRenderers[i].materials == null)
                {
                    continue;
                }
                for (int j = 0; j < m_SkinnedMeshRenderers[i].materials.Length; ++j)
                {
                    // Alpha goes through the _TransVal shader property on every material of every
                    // skinned renderer collected in Awake.
                    m_SkinnedMeshRenderers[i].materials[j].SetFloat("_TransVal", alpha);
                }
            }
        }
    }
}
