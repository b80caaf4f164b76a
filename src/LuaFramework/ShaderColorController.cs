/*
 * Drives shader colour flashes and alpha fades on every material of the SkinnedMeshRenderers under
 * this object. SetColorChange, called directly or from an animation event through
 * OnColorChangeByAction, starts one of three independent slots. The hit slot steps through
 * mHitColors on _Color1. The morale slot drives _Color2 and _Change_Value2. The default slot, used
 * by the skill and dead colours, drives _Color3, _Change_Value1 and _TransVal. Update advances the
 * slots and then the fades each frame, and Awake must run first because it fills mColors, caches
 * the renderers and sets the starting render queue.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace LuaFramework{
	public partial class ShaderColorController : MonoBehaviour {
		/// <summary>
		/// mColors is later read as mColors[(int)type], so entry k here is the colour used for the
		/// enum value k.
		/// </summary>
		void Awake()
		{
			mColors [0] = mNoneColor;
			mColors [1] = mHitColor;
			mColors [2] = mMoraleUpColor;
			mColors [3] = mMoraleDownColor;
			mColors [4] = mUseSkill1Color;
			mColors [5] = mUseSkill2Color;
			mColors [6] = mUseSkill3Color;
			mColors [7] = mPoisonColor;
			mColors [8] = mFrozenColor;
			mColors [9] = mDeadColor;

			// Renderers are collected only once here, so children added after Awake are never
			// recoloured.
			m_SkinnedMeshRenderers = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();

			mFadeInProgress = 0.0f;
			mFadeInTime = 0.0f;
			mFadeInAction = false;
			mFadeOutProgress = 0.0f;
			mFadeOutTime = 0.0f;
			mFadeOutAction = false;

			// This has to follow the renderer lookup, because it loops over
			// m_SkinnedMeshRenderers.
			SetRenderQueueInit();

		}

		void Update()
		{
			// Colour slots update before the fades, so when both write _TransVal in the same
			// frame, the fade's value is the one left on the material.
			UpdateColorChange ();
			UpdateFadeInFaderOutAction ();
		}
		
		//动画事件接口，色彩变化
		public void OnColorChangeByAction(AnimationEvent nAnimationEvent)
		{
			string nStringParam = nAnimationEvent.stringParameter;
			int nIntParam = nAnimationEvent.intParameter;
			float nFloatParam = nAnimationEvent.floatParameter;

			// Only intParameter is used; it is cast straight to EColorType, and SetColorChange
			// ignores values of 10 or more.
			SetColorChange ((EColorType)nIntParam);
		}

		//设置色彩变化
		public void SetColorChange(EColorType nColorType)
		{
			//超出变化枚举类型
			if ((int)nColorType >= 10)
				return;
			
			//已经有色彩变化在执行
			if (mCurColorType != EColorType.ENoneColor) {
				//两个同时存在时，顶弃少者
				if(nColorType <= mCurColorType)
					return;
			} else if (mCurDefaultColorType != EColorType.ENoneColor) {
				//两个同时存在时，顶弃少者
				if(nColorType <= mCurDefaultColorType)
					return;
			} else if (mCurHitColorType != EColorType.ENoneColor) {
				//两个同时存在时，顶弃少者
				if(nColorType <= mCurHitColorType)
					return;
			}

			// The checks above compare the new type only with the first active slot, in the order
			// morale, default, hit, and a higher enum value beats a lower one. For example, a
			// running morale colour blocks any type at or below its value, even one meant for a
			// different slot. This line also drops a type already running in any slot, so
			// triggering it again does not restart it.
			if (mCurColorType == nColorType ||
				mCurDefaultColorType == nColorType ||
				mCurHitColorType == nColorType)
				return;

			int nTypeIndex = (int)nColorType;

			// All three timing arrays are indexed by the type value, so a type past the end of any
			// of them is ignored instead of throwing.
			if (nTypeIndex >= mChangeTimes.Length ||
				nTypeIndex >= mStayTimes.Length ||
				nTypeIndex >= mRevertTimes.Length)
				return;
			
			// Types with no case below pass every check but start nothing.
			switch(nColorType)
			{
			case EColorType.EHitColor:
				if (mHitColors != null && mHitColors.Length > 0 &&
					mHitColorsDelayTimes != null && mHitColorsDelayTimes.Length > 0)
				{
					// The hit slot starts on mHitColors[0] with the first delay, and
					// UpdateHitColorChange moves to the next colour each time a delay runs out.
					mCurHitColorType = nColorType;
					mCurHitIndex = 0;
					mCurHitTime = mHitColorsDelayTimes[0];

					if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
					{
						for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
						{
							if(m_SkinnedMeshRenderers[i].materials != null)
							{
								for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
								{
									m_SkinnedMeshRenderers[i].materials[j].SetColor("_Color1", mHitColors[mCurHitIndex]);
								}
							}
						}
					}
				}
				break;
			case EColorType.EMoraleUpColor:
			case EColorType.EMoraleDownColor:
				//两个同时存在时，顶弃少者
				if(mCurColorType != EColorType.ENoneColor && nColorType <= mCurColorType)
					break;

				// Only the morale slot gets mCurDelayTime, an extra hold after its revert phase
				// before the slot is freed.
				mCurColorType = nColorType;
				mCurChangeTime = mChangeTimes[nTypeIndex];
				mCurStayTime = mStayTimes[nTypeIndex];
				mCurRevertTime = mRevertTimes[nTypeIndex];
				mCurDelayTime = mMaxDelayTime;

				if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
				{
					for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
					{
						if(m_SkinnedMeshRenderers[i].materials != null)
						{
							for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
							{
								m_SkinnedMeshRenderers[i].materials[j].SetColor("_Color2", mColors[nTypeIndex]);
							}
						}
					}
				}
				break;
			case EColorType.EUseSkill1Color:
			case EColorType.EUseSkill2Color:
			case EColorType.EUseSkill3Color:
				//两个同时存在时，顶弃少者
				if(mCurDefaultColorType != EColorType.ENoneColor && nColorType <= mCurDefaultColorType)
					break;

				// The skill colours and the dead colour share the default slot and _Color3, so a
				// higher-valued type replaces a lower one's timers from the start.
				mCurDefaultColorType = nColorType;
				mCurDefaultChangeTime = mChangeTimes[nTypeIndex];
				mCurDefaultStayTime = mStayTimes[nTypeIndex];
				mCurDefaultRevertTime = mRevertTimes[nTypeIndex];
				
				if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
				{
					for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
					{
						if(m_SkinnedMeshRenderers[i].materials != null)
						{
							for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
							{
								m_SkinnedMeshRenderers[i].materials[j].SetColor("_Color3", mColors[nTypeIndex]);
							}
						}
					}
				}
				break;
			case EColorType.EDeadColor:
				//两个同时存在时，顶弃少者
				if(mCurDefaultColorType != EColorType.ENoneColor && nColorType <= mCurDefaultColorType)
					break;
				
				mCurDefaultColorType = nColorType;
				mCurDefaultChangeTime = mChangeTimes[nTypeIndex];
				mCurDefaultStayTime = mStayTimes[nTypeIndex];
				mCurDefaultRevertTime = mRevertTimes[nTypeIndex];
				
				if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
				{
					for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
					{
						if(m_SkinnedMeshRenderers[i].materials != null)
						{
							for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
							{
								m_SkinnedMeshRenderers[i].materials[j].SetColor("_Color3", mColors[nTypeIndex]);
							}
						}
					}
				}
				break;
			}
				

		}
		
		//更新色彩变化
		public void UpdateColorChange()
		{
			// When no slot is active, nothing is written to the materials this frame.
			if(mCurColorType == EColorType.ENoneColor &&
				mCurDefaultColorType == EColorType.ENoneColor &&
				mCurHitColorType == EColorType.ENoneColor)
				return;
			
			if (mCurHitColorType != EColorType.ENoneColor)
				UpdateHitColorChange();
			
			if (mCurColorType != EColorType.ENoneColor)
				UpdateColorChangeByType(true);
			
			if (mCurDefaultColorType != EColorType.ENoneColor)
				UpdateColorChangeByType(false);
			
		}
		
		private void UpdateHitColorChange()
		{
			//无颜色组或无延时组
			if (mHitColorsDelayTimes == null || mHitColorsDelayTimes.Length == 0)
				return;
			
			if (mHitColors == null || mHitColors.Length == 0)
				return;
			
			// Example: with delays [0.2, 0.3] and two colours, colour 0 shows for 0.2 s and colour
			// 1 for 0.3 s; then _Color1 is set to black and the slot clears.
			if (mCurHitTime > 0) {
				mCurHitTime -= Time.deltaTime;
				
				if(mCurHitTime <= 0)
				{
					// The index advances only while both arrays have a next entry, so the shorter
					// array decides how many colours play.
					if(mCurHitIndex < mHitColorsDelayTimes.Length - 1 && mCurHitIndex < mHitColors.Length - 1)
					{
						mCurHitIndex++;
						mCurHitTime = mHitColorsDelayTimes[mCurHitIndex];
						
						if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
						{
							for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
							{
								if(m_SkinnedMeshRenderers[i].materials != null)
								{
									for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
									{
										m_SkinnedMeshRenderers[i].materials[j].SetColor("_Color1", mHitColors[mCurHitIndex]);
									}
								}
							}
						}

					}
					else
					{
						mCurHitColorType = EColorType.ENoneColor;
						
						if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
						{
							for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
							{
								if(m_SkinnedMeshRenderers[i].materials != null)
								{
									for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
									{
										m_SkinnedMeshRenderers[i].materials[j].SetColor("_Color1", Color.black);
									}
								}
							}
						}
					}

				}
			}
		}
		
		//根据类型更新色彩变化
		private void UpdateColorChangeByType(bool typeFlag)
		{
			
			// Moves one slot through its phases: change, stay, revert, and for the morale slot
			// only, a delay. Each phase counts its timer down past zero. A phase runs while its
			// timer is >= 0 and the timers of all earlier phases have gone negative. typeFlag true
			// selects the morale slot and false the default slot.
			int nColorTypeFlag = 0;
			float nCurChangeTime = 0f ;
			float nCurStayTime = 0f;
			float nCurRevertTime = 0f;
			string colorLabel = string.Empty;
			
			// The locals are copies, so the code below decrements the slot's own fields and then
			// re-reads them.
			if (typeFlag) {
				//第2次色彩变化
				nColorTypeFlag = (int)mCurColorType;
				nCurChangeTime = mCurChangeTime;
				nCurStayTime = mCurStayTime;
				nCurRevertTime = mCurRevertTime;
				colorLabel = "_Change_Value2";
			} else {
				//第1次色彩变化
				nColorTypeFlag = (int)mCurDefaultColorType;
				nCurChangeTime = mCurDefaultChangeTime;
				nCurStayTime = mCurDefaultStayTime;
				nCurRevertTime = mCurDefaultRevertTime;
				colorLabel = "_Change_Value1";
			}
			
			//启动色彩变化
			if (nCurChangeTime >= 0f) {
				if (nColorTypeFlag >= mChangeTimes.Length)
					return;

				if(typeFlag == true)
				{
					mCurChangeTime -= Time.deltaTime;
					nCurChangeTime = mCurChangeTime;
				}
				else
				{
					mCurDefaultChangeTime -= Time.deltaTime;
					nCurChangeTime = mCurDefaultChangeTime;
				}
				
				// The clamp applies only to the local: the field stays negative so the next frame
				// moves on, while this frame still writes the exact end value.
				if(nCurChangeTime < 0f)
					nCurChangeTime = 0f;
				
				// Example: mChangeTimes entry 0.5, 0.3 s left and colour alpha 0.6 give
				// _Change_Value = 1 - 0.3/0.5 = 0.4 and _TransVal = 0.4 * 0.6 + 0.6 = 0.84. Over
				// the phase, _Change_Value rises from 0 to 1 while _TransVal falls from 1 to the
				// alpha.
				float nColorValue = 1f - nCurChangeTime / mChangeTimes[nColorTypeFlag];
				float deltaNum = mColors [nColorTypeFlag].a;
				float nTransColorValue = (1f - deltaNum) * (nCurChangeTime / mChangeTimes[nColorTypeFlag]) + deltaNum;
				//色彩设置
				if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
				{
					for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
					{
						if(m_SkinnedMeshRenderers[i].materials != null)
						{
							for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
							{
								// Only the default slot touches _TransVal; the morale slot changes
								// only _Change_Value2.
								if(!typeFlag)
								m_SkinnedMeshRenderers[i].materials[j].SetFloat("_TransVal", nTransColorValue);
								m_SkinnedMeshRenderers[i].materials[j].SetFloat(colorLabel, nColorValue);
							}
						}
					}
				}
				
			} else if (nCurStayTime >= 0f) {

				// The stay phase writes nothing, so the values left by the end of the change phase
				// hold.
				if(typeFlag == true)
					mCurStayTime -= Time.deltaTime;
				else
					mCurDefaultStayTime -= Time.deltaTime;

			} else if (nCurRevertTime >= 0f) {
				//恢复色彩
				if (nColorTypeFlag >= mRevertTimes.Length)
					return;
				
				if(typeFlag == true)
				{
					mCurRevertTime -= Time.deltaTime;
					nCurRevertTime = mCurRevertTime;
				}
				else
				{
					mCurDefaultRevertTime -= Time.deltaTime;
					nCurRevertTime = mCurDefaultRevertTime;
				}
				
				if(nCurRevertTime < 0f)
					nCurRevertTime = 0f;
				
				// _Change_Value falls from 1 back to 0 as the revert timer runs out.
				float nColorValue = nCurRevertTime / mRevertTimes[nColorTypeFlag];
				float deltaNum = mColors [nColorTypeFlag].a;
				// This uses the revert timer, so _TransVal eases from the colour's alpha back
				// to 1 over the revert phase.
				float nTransColorValue = (1f - deltaNum) * (1f - nCurRevertTime / mRevertTimes[nColorTypeFlag]) + deltaNum;
				//色彩设置
				if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
				{
					for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
					{
						if(m_SkinnedMeshRenderers[i].materials != null)
						{
							for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
							{
								if(!typeFlag)
								m_SkinnedMeshRenderers[i].materials[j].SetFloat("_TransVal", nTransColorValue);
								m_SkinnedMeshRenderers[i].materials[j].SetFloat(colorLabel, nColorValue);
							}
						}
					}
				}
				
				//消除零值
				if(mCurRevertTime == 0f)
					mCurRevertTime -= Time.deltaTime;
				
			
			} else if (mCurDelayTime >= 0f && typeFlag == true) {

				// Only the morale slot reaches this branch, and it frees mCurColorType once
				// mMaxDelayTime has passed.
				mCurDelayTime -= Time.deltaTime;

				if(mCurDelayTime < 0f)
				{
					mCurColorType = EColorType.ENoneColor;
				}

			} else {

				// The default slot clears as soon as its revert ends, with no delay phase.
				if(typeFlag == false)
					mCurDefaultColorType = EColorType.ENoneColor;
			}
		}
		
		//更新淡入淡出
		private void UpdateFadeInFaderOutAction()
		{
			// Fade-in adds deltaTime / mFadeInTime to _TransVal each frame, starting at 0.
			// Progress is not clamped, so the last write can land slightly above 1. With
			// mFadeInTime at 1 and 60 frames per second, the fade takes about 60 frames.
			if (mFadeInAction) {
				//计算淡出进度
				mFadeInProgress += Time.deltaTime / mFadeInTime;
				
				//启动淡出
				if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
				{
					for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
					{
						if(m_SkinnedMeshRenderers[i].materials != null)
						{
							for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
							{
								m_SkinnedMeshRenderers[i].materials[j].SetFloat("_TransVal", mFadeInProgress);
							}
						}
					}
				}
				
				//达到零值
				if (mFadeInProgress >= 1f) {
					mFadeInAction = false;
				}
			}
			
			//淡入淡出
			if (mFadeOutAction) {
				//计算淡入进度		
				mFadeOutProgress -= Time.deltaTime / mFadeOutTime;
				
				//启动淡入
				if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
				{
					for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
					{
						if(m_SkinnedMeshRenderers[i].materials != null)
						{
							for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
							{
								// Fade-out mirrors fade-in, lowering _TransVal from 1, and its
								// last write can land slightly below 0. If both fades run at once,
								// fade-out writes last each frame.
								m_SkinnedMeshRenderers[i].materials[j].SetFloat("_TransVal", mFadeOutProgress);
							}
						}
					}
				}
				
				//达到完全显示
				if (mFadeOutProgress <= 0) {
					mFadeOutAction = false;
				}
			}
		}
		
		//设置淡入淡出
		public void SetAlphaFadeIn()
		{
			//淡入进度
			mFadeInProgress = 0.0f;
			//启动淡入
			mFadeInAction = true;
			//淡入时间
			mFadeInTime = 1.0f;

			// _TransVal is set to the start value now, so the object doesn't show its old value
			// before the first Update step.
			if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
			{
				for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
				{
					if(m_SkinnedMeshRenderers[i].materials != null)
					{
						for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
						{
							m_SkinnedMeshRenderers[i].materials[j].SetFloat("_TransVal", 0.0f);
						}
					}
				}
			}

		}
		
		//设置淡入淡出
		public void SetAlphaFadeOut()
		{
			//淡出进度
			mFadeOutProgress = 1.0f;
			//启动淡出
			mFadeOutAction = true;
			//淡出时间
			mFadeOutTime = 1.0f;

			// _TransVal is set to 1 at once, matching mFadeOutProgress.
			if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
			{
				for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
				{
					if(m_SkinnedMeshRenderers[i].materials != null)
					{
						for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
						{
							m_SkinnedMeshRenderers[i].materials[j].SetFloat("_TransVal", 1.0f);
						}
					}
				}
			}
		}

		/// <summary>
		/// Unity draws higher render queues later, so SetSelectRenderQueue's 3000 draws these
		/// materials after the 2450 set here; calling this again restores 2450.
		/// </summary>
		public void SetRenderQueueInit()
		{
			if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
			{
				for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
				{
					if(m_SkinnedMeshRenderers[i].materials != null)
					{
						for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
						{
							m_SkinnedMeshRenderers[i].materials[j].renderQueue = 2450;
						}
					}
				}
			}
		}

		public void SetSelectRenderQueue()
		{
			if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
			{
				for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
				{
					if(m_SkinnedMeshRenderers[i].materials != null)
					{
						for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
						{
							m_SkinnedMeshRenderers[i].materials[j].renderQueue = 3000;
						}
					}
				}
			}
		}

		public void SetMoraleTwinkleUpBegin()
		{
		}
		
		public void SetMoraleTwinkleDownBegin()
		{
		}
		
		private IEnumerator StartAllTwinkleIE()
		{
			yield return Yielders.EndOfFrame;
		}

		//闪烁一次
		private IEnumerator TwinkleOnce(float delay, Color nColor)
		{
			yield return  Yielders.GetWaitForSeconds(delay);
		}

		//复原
		IEnumerator ResertColor(float delay)
		{
			yield return  Yielders.GetWaitForSeconds(delay);
		}
		
		//递加闪烁次数
		IEnumerator ResertCount(float delay)
		{
			yield return  Yielders.GetWaitForSeconds(delay);
			
			// The count rises only after the wait has finished.
			m_MaxTwinkleingCount++;
			
		}

		//全体闪烁
		IEnumerator StopAllOldOpenNewIE()
		{
			yield return Yielders.EndOfFrame;
		}

		CUnit GetParentUnit()
		{

			if(m_unit == null)
			{
				// The result is cached only when it is not null; a null result is looked up again
				// on the next call.
				m_unit = gameObject.GetComponent<CUnit>();
			}

			return m_unit;

		}
		
	}
}
