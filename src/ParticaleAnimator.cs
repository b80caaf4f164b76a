using UnityEngine;

public partial class ParticaleAnimator : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        particle = GetComponent<ParticleSystem>();
    }

    void Start()
    {

        lastTime = Time.realtimeSinceStartup;
        

    }

    // Update is called once per frame
    void Update()
    {
        // While time is paused, the particle is advanced by the real time that has passed since
        // the previous frame. lastTime updates on every frame, so the first paused frame counts
        // only the time since the last unpaused frame.
        if (Time.timeScale==0)
        {
            float rtime22 = Time.realtimeSinceStartup-(float)lastTime;

            particle.Simulate(rtime22, true, false);
        }
        lastTime = Time.realtimeSinceStartup;
        
    }
}
