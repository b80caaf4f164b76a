/*
 * Plays a configured sound effect through the SoundController singleton, either automatically in
 * Awake or OnEnable when the matching flag is set, or on demand through PlaySound. Each request
 * starts a coroutine that waits m_soundDelayTime seconds and then plays in 3D or 2D, depending on
 * n_is3DSound. The string "null" in m_soundStr means no sound is configured. Animation events can
 * also scale the background music volume or play a 2D sound.
 */
using UnityEngine;
using System.Collections;

public partial class EffectSoundManager : MonoBehaviour {


	void Awake(){


		// A sound name equal to the literal "null" disables auto-play, the same check PlaySound
		// makes.
		if (m_isPlayOnAwake && !m_soundStr.Equals ("null")) {

			if(n_is3DSound){

			StartCoroutine(PlaySound3D(m_soundDelayTime));
			
			}else{
				StartCoroutine(PlaySound2D(m_soundDelayTime));
			}
		}
		
	}

	// Use this for initialization
	void Start () {

	
	}

	void OnEnable()
	{
		if (m_playOnEnable&&!m_soundStr.Equals ("null")) {

			if(n_is3DSound){
				
				StartCoroutine(PlaySound3D(m_soundDelayTime));
				
			}
			else{
				
				StartCoroutine(PlaySound2D(m_soundDelayTime));
			}

		}
	
	}

	public void OnDestroy(){

		m_soundSource = null;

	}

	// Update is called once per frame
	void Update () {
	
	}


	public void PlaySound(){

		if (!m_soundStr.Equals ("null")) {
			
			if (n_is3DSound) {
				
				StartCoroutine (PlaySound3D (m_soundDelayTime));
				
			} else {
				
				StartCoroutine (PlaySound2D (m_soundDelayTime));
			
			}
		
		}
	}


	/// <summary>
	/// The wait runs on this MonoBehaviour, so deactivating the GameObject during the delay stops
	/// the coroutine and the sound never plays.
	/// </summary>
	private IEnumerator PlaySound3D(float dealayTime){
		
		yield return new WaitForSeconds(dealayTime);
		if(SoundController.Instance!=null)
		{
			// Only this 3D path can loop; StopLoopSound ends that loop through StopClip3D on the
			// same m_soundSource.
			if(m_IsLoop)
			{
				SoundController.Instance.SoundPlay3D(m_soundStr,m_soundSource,mResType,m_priority,m_IsLoop);
			}else{
				
				SoundController.Instance.SoundPlay3DOneShot(m_soundStr,m_soundSource,mResType,m_priority);
				
			}
			
		}
	}


	private IEnumerator PlaySound2D(float dealayTime){
		yield return new WaitForSeconds(dealayTime);

		if(SoundController.Instance!=null&&m_soundStr!=null)
		{
			SoundController.Instance.SoundPlay2D(m_soundStr,m_soundSource);
		}
	}


	/// <summary>
	/// Does nothing for one-shot sounds, because only looping sounds are started by PlaySound3D
	/// with m_IsLoop.
	/// </summary>
	public void StopLoopSound(){

		if (m_IsLoop) {
			
			if(SoundController.Instance!=null)
			{
				SoundController.Instance.StopClip3D(m_soundSource,false);
			}

		}
	}



	public void OnAnimatorSetBGMScale(AnimationEvent nAnimationEvent){

		string sound = nAnimationEvent.stringParameter;		
		int scale = nAnimationEvent.intParameter;
		float time = nAnimationEvent.floatParameter;


		if (sound.Equals("null")) {
			
			return;
			
		}
		if (SoundController.Instance == null) {
			
			return;
			
		}

		// The event's int is a percentage, and the 1.0f factor forces float division. For example,
		// 50 gives 0.5 rather than the integer result 0.
		float nScale = (float)(scale*1.0f/100);
		SoundController.Instance.SetBGMVolumeScale (nScale, time);


	}

	/// <summary>
	/// The event's string names the sound, which plays at once on m_soundSource. The call is
	/// skipped for "null", for a missing source or when there is no controller.
	/// </summary>
	public void onAnimatorSoundPlay2D(AnimationEvent nAnimationEvent){
		
		string sound = nAnimationEvent.stringParameter;		
		int loop = nAnimationEvent.intParameter;		
		float delaytime = nAnimationEvent.floatParameter;
		
		if (sound.Equals("null")) {
			
			return;
			
		}
		if (m_soundSource == null) {
			
			return;
			
		}
		if (SoundController.Instance == null) {
			
			return;
			
		}
		
		SoundController.Instance.SoundPlay2D (sound,m_soundSource);

	}


}
