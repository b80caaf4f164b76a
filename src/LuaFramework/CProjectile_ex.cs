/*
 * Flies a pooled projectile from a point offset around its sender toward a fixed target, tilting
 * its heading by a curve that fades as it closes in. CreateOneBullet sets the sender, target,
 * speed and curve and arms movement; FixedUpdate then steers and advances it each physics step. On
 * arrival it calls the sender's attack callback once, waits m_destroyTime seconds, stops any
 * looping sound and passes itself to BattlePrefabManager under its mode name.
 */
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
public partial class CProjectile_ex : MonoBehaviour
{
    /// <summary>
    /// Defaults are a one-second linger after arrival and a 0.5-unit arrival radius; children are
    /// cached once here, so SetLayer only reaches transforms present at Awake.
    /// </summary>
    void Awake()
    {
        m_startTime = 0f;
        m_destroyTime = 1f;
        m_arriveDistance = 0.5f;
        _iMove = false;
        _iOver = false;
        m_EffectSoundManager = gameObject.GetComponent<EffectSoundManager>();
        kids = gameObject.GetComponentsInChildren<Transform>();
        mStartPos = Vector3.zero;
    }

	void Start () {
		
	}
    void Update()
    {   
    }
    public void SetLayer(int layer)   //设置不同显示层次（遮挡关系）
    {
        if (kids != null)
        {
            foreach (Transform t in kids)
            {
                if (t != null && t.gameObject != null)
                {
                    t.gameObject.layer = layer;
                }
            }
        }
    }
    void FixedUpdate()
    {
        UpdateMove();
    }

    public bool CreateOneBullet(CUnit sender, Vector3 senderPos, Vector3 targeterPos, float angle, float speed, string modeName)
    {
        m_sender = sender;
        m_modeName = modeName;
        m_targetPos = targeterPos;
        m_angle = angle;
        m_speed = speed;
        SetSelfPostion(sender, senderPos);
        // The launch distance is the denominator of the curve fraction in UpdateMove.
        m_distanceToTarget = Vector3.Distance(transform.position, m_targetPos);
        transform.LookAt(m_targetPos);
        m_startTime = 0;  //从原生对象池中重新获取的时候，由于OnEnable方法只能被系统执行一次， 无法初始化，因此要放在这里
        // The integer overload excludes the upper bound, so this yields 1 or 2, choosing the local
        // X or Y axis for the bend.
        m_RandKey = Random.Range(1, 3);

        _iMove = true;    //激活移动
        _iOver = false;
        return true;
    }

    bool OnDestroySelf()
    {
        if (m_EffectSoundManager)
            m_EffectSoundManager.StopLoopSound();
        BattlePrefabManager.Instance.ReturnBattleObjectExToOutScreen(m_modeName, this);
        return true;
    }
    /// <summary>
    /// Rotates the horizontal part of the offset by the sender's yaw plus the offset's own heading,
    /// keeping its height: with yaw 90 and offset (0,1,2), blockLen is 2 and the heading is 0, so
    /// the bullet lands 2 units along +X, 1 unit up.
    /// </summary>
    public void SetSelfPostion(CUnit sender, Vector3 senderPoint)
    {
        Vector3 nowPoint = senderPoint + sender.transform.position;
        Vector3 nowCenter = sender.transform.position;
        nowCenter.y = nowPoint.y;

        float blockLen = Vector3.Distance(nowCenter, nowPoint); //点与中心的距离 
        Vector3 eu1;
        eu1 = sender.transform.rotation.eulerAngles;

        Quaternion nowQua = sender.transform.rotation;

        Vector3 posForward = nowPoint - nowCenter;
        if (posForward != Vector3.zero)
            nowQua = Quaternion.LookRotation(posForward);

        Vector3 eu2 = nowQua.eulerAngles;
        // PI/(180/deg) converts degrees to radians; a zero sum gives 180/0 = infinity, so the
        // angle becomes 0.
        float newPosX = nowCenter.x + (Mathf.Sin((Mathf.PI / (180.0f / (eu1.y + eu2.y)))) * blockLen);
        float newPosZ = nowCenter.z + (Mathf.Cos((Mathf.PI / (180.0f / (eu1.y + eu2.y)))) * blockLen);

        Vector3 newPos = nowPoint;
        newPos.x = newPosX;
        newPos.z = newPosZ;
        transform.localPosition = newPos;
        mStartPos =newPos;
    }
    void UpdateMove()
    {
        if (_iOver)
            return;

        if (_iMove == false)    //当子弹播放完特效
        {
            m_startTime += Time.deltaTime;
            if (m_startTime >= m_destroyTime)
            {
                m_startTime = 0f;
                _iOver = true;
                OnDestroySelf();
            }
            return;
        }

        //更新自身坐标
        Vector3 selfPosition = transform.position;
        // Arrival is measured on the ground plane, so height gaps cannot stop it.
        selfPosition.y = 0;   //重置Y轴高度

        Vector3 targetPos = m_targetPos;
        targetPos.y = 0;   //重置Y轴高度
        float distance = Vector3.Distance(selfPosition, targetPos);
        if (distance > m_arriveDistance)
        {
            transform.LookAt(m_targetPos);

            // With m_angle 40 and half the launch distance left, the tilt is 20 degrees; because
            // LookAt resets the heading first, tilts never accumulate.
            float nextAngle = Mathf.Min(1, Vector3.Distance(transform.position, m_targetPos) / m_distanceToTarget);
            nextAngle *= m_angle;  
            if (m_RandKey == 1)
            {
                transform.rotation *= Quaternion.Euler(Mathf.Clamp(-nextAngle, -30, 30), 0, 0);
            }
            else if (m_RandKey == 2)
            {
                transform.rotation *= Quaternion.Euler(0, Mathf.Clamp(-nextAngle, -30, 30), 0);
            }
            else
            {
                transform.rotation *= Quaternion.Euler(0, 0, Mathf.Clamp(-nextAngle, -30, 30));
            }
            //使用transform.Translate向前移动 相对自身Z轴 
            transform.Translate(Vector3.forward * Mathf.Min(m_speed * Time.deltaTime, distance));
        }
        else    //播放子弹摧毁动画
        {
            // Clearing _iMove makes the hit callback fire once, then the linger branch takes over.
            if (_iMove == true)
            {
                _iMove = false;
                m_startTime = 0;
                //通知战斗对象受击动作
                m_sender.ProjectAtkCallBack();
            }
        }
    }
}
}
