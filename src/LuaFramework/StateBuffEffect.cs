/*
 * Plays a buff-state effect by starting its particle system, sound and child animators together.
 * StopEffect hands it back to BattlePrefabManager under nameStr. RefershCurEffectCount keeps a
 * usage count that never drops below zero. Awake strips "(Clone)" from the object name, so one
 * string serves both as that key and as the animator state name.
 */
using System;
using UnityEngine;

namespace LuaFramework{
	public partial class StateBuffEffect : MonoBehaviour{

		private void Awake()
		{
			m_curCount = 0;

			//名称
			nameStr = gameObject.name;
			string end = "(Clone)";
			// Example: "Burn(Clone)" becomes "Burn".
			nameStr = nameStr.Replace(end, string.Empty);

			mAnimatorName = nameStr;
			mAnimatorName = mAnimatorName.Replace(end, string.Empty);

			//对象
			nParticleSystem = transform.GetComponent<ParticleSystem>();
			// The result includes an Animator on this object itself, not only on its children.
			mEffectAnimator = gameObject.GetComponentsInChildren<Animator>();

			//音效
			m_EffectSoundManager = gameObject.GetComponent<EffectSoundManager>();

		}

		// Use this for initialization
		void Start () {

			m_curCount = 0;

			// A zero or negative delayTime falls back to 0.5 seconds.
			if(delayTime <= 0f)
				delayTime = 0.5f;
		}

		void OnDestroy()
		{
		}

		/// <summary>
		/// 播放Buff状态特效
		/// </summary>
		public void PlayEffect()
		{
			m_curCount = 0;

			//关闭旋转
			if (nParticleSystem == null)
				return;

			// Only PlayEffect resets the particle system's local rotation; RePlayEffect plays with
			// whatever rotation it already has.
			Quaternion nquaternion = nParticleSystem.transform.localRotation;
			nquaternion.eulerAngles = Vector3.zero;
			nParticleSystem.transform.localRotation = nquaternion;

			nParticleSystem.Play();

			//播放特效音效
			if(m_EffectSoundManager != null)
			{
				m_EffectSoundManager.PlaySound();
			}
			
			if (mEffectAnimator != null) {
								
				for (int i=0; i<mEffectAnimator.Length; i++) {
					// Each animator restarts, on layer 0 at normalized time 0, the state named
					// after the object, so each animator needs a state with that name.
					mEffectAnimator[i].Play (mAnimatorName, 0, 0f);
				}
				
			}
			
		}
		
		/// <summary>
		/// 重播Buff状态特效
		/// </summary>
		public void RePlayEffect(float nNewDelayTime)
		{
			m_curCount = 0;

			// The new delay is stored even when there is no particle system to play.
			delayTime = nNewDelayTime;
			
			if(nParticleSystem==null)
				return;

			nParticleSystem.Play();

			//播放特效音效
			if(m_EffectSoundManager != null)
			{
				m_EffectSoundManager.PlaySound();
			}
			
			if (mEffectAnimator != null) {
				
				for (int i=0; i<mEffectAnimator.Length; i++) {
					mEffectAnimator[i].Play (mAnimatorName, 0, 0f);
				}

			}
			
		}
		
		/// <summary>
		/// 设置显示时间
		/// </summary>
		/// <param name="nNewDelayTime">Delay time.</param>
		public void SetDelayTime(float nNewDelayTime)
		{
			delayTime = nNewDelayTime;
		}
		
		/// <summary>
		/// 停止Buff状态特效
		/// </summary>
		public void StopEffect()
		{
			m_curCount = 0;
			// The stripped name is passed, not the raw object name.
			BattlePrefabManager.Instance.ReturnStateBuffEffectToOutScreen(nameStr, this);

			if((bool)m_EffectSoundManager)
			{
				m_EffectSoundManager.StopLoopSound ();
			}

		}

		public void RefershCurEffectCount(bool operation)
		{
			if (operation) {
				m_curCount++;
			} else {
				// A decrement at zero is ignored, so the count never goes negative.
				if(m_curCount >= 1)
					m_curCount --;
			}
		}

		public int GetCurEffectCount()
		{
			return m_curCount;
		}

	}
}
