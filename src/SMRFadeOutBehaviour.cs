/*
 * Fades the materials of every child SkinnedMeshRenderer by driving their "_TransVal" float from 1
 * to 0 after a delay, then restores it to 1 and invokes an optional Lua callback. StartFadeOut
 * arms the fade and Update advances it by deltaTime. SetDoneCall and OnDestroy dispose any
 * previously held LuaFunction.
 */
using UnityEngine;
using LuaInterface;

public partial class SMRFadeOutBehaviour : MonoBehaviour
{
	void Awake()
	{
		m_SkinnedMeshRenderers = this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
	}

	public void StartFadeOut(float delay, float duration, LuaFunction luaFunction )
	{
		m_delayTime = delay;
		m_duration = duration;
		m_inFadeOut = true;
		m_passTime = 0;
		SetAlpha(1);
		SetDoneCall(luaFunction);
	}

	
	void Update()
	{
		if (!m_inFadeOut)
		{
			return;
		}
		
		m_passTime += Time.deltaTime;
		if (m_passTime >= m_delayTime)
		{
			float fadeTime = m_passTime - m_delayTime;
			// With delay 0.5 and duration 2, a passTime of 1.5 gives fadeTime 1 and alpha 0.5; the
			// Min keeps alpha at 0 on the last frame.
			SetAlpha(1f - Mathf.Min(fadeTime / m_duration, 1.0f));
			if (fadeTime >= m_duration)
			{
				OnFadeOutOver();
			}
		}
	}
	
	public void OnFadeOutOver()
	{
		m_inFadeOut = false;
		SetAlpha(1.0f);
		if (null != m_doneCall)
		{
	        m_doneCall.BeginPCall();
            m_doneCall.PCall();
            m_doneCall.EndPCall();
		}
	}
	
	private void SetAlpha( float alpha )
	{
		if( m_SkinnedMeshRenderers != null )
		{
			int count = m_SkinnedMeshRenderers.Length;
			for( int i = 0; i< count; ++i ) 
			{
				if( m_SkinnedMeshRenderers[i].materials != null)
				{
					int materialLength = m_SkinnedMeshRenderers[i].materials.Length;
					for( int j = 0; j< materialLength; ++j )
					{
						m_SkinnedMeshRenderers[i].materials[j].SetFloat("_TransVal", alpha);
					}
				}
			}
		}
	}

	public void SetDoneCall(LuaFunction luaFunction)
	{
		RemoveDoneCall();
		m_doneCall = luaFunction;
	}


	private void RemoveDoneCall()
	{
		if (null != m_doneCall)
		{
			m_doneCall.EndPCall();
			m_doneCall.Dispose();
			m_doneCall= null;
		}
	}
	
	void OnDestroy()
	{
		RemoveDoneCall();
	}

}
