/*
 * Places a spawned effect on a named bone of its owner and can schedule its own destruction.
 * PlayEffect looks up mBoneStr in the bone map given to it. It then either parents the effect to
 * that bone at zero local offset or only copies the bone's world position. It can add the owner's
 * rotation angles, and it starts a timer when mDestoryTime is positive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class CorpsEffectController : MonoBehaviour {
    void Start () {
    }
    void Update () {
    }
    IEnumerator DestroySelfIE()
    {
        yield return new WaitForSeconds(mDestoryTime);
        this.DestroySelf();
    }
    
    public void DestroySelf(){
        // DestroySelf can be reached from the timer or from outside, such as
        // CorpsModeEventController; stopping coroutines first cancels a pending timer.
        StopAllCoroutines();
        Destroy(this.gameObject);
    }

    public void PlayEffect(GameObject nParent, Dictionary<string, Transform> parentChildBones, bool isBind, bool isInheritRoration)
    {
        if (nParent == null || parentChildBones == null)
            return;
        
        this.SetEffectPlayInfo(nParent, parentChildBones, isBind, isInheritRoration);

        //延时销毁
        if (this.mDestoryTime > 0)
            StartCoroutine(this.DestroySelfIE());
    }
    private void SetEffectPlayInfo(GameObject nParent, Dictionary<string, Transform> parentChildBones, bool isBind, bool isInheritRoration)
    {
        if (nParent == null)
            return;
        
        Transform _tf = null;
        if (parentChildBones.ContainsKey(this.mBoneStr))
            _tf = parentChildBones[this.mBoneStr];

        // A bone name missing from the map leaves the effect where it was instantiated, unparented
        // and unrotated.
        if (_tf == null)
            return;

        //设置绑定
        if (isBind){
            this.gameObject.transform.parent = _tf;
            this.gameObject.transform.localPosition = Vector3.zero;
        }
        else{
            this.gameObject.transform.position = _tf.position;
        }

        if (isInheritRoration)
        {
            // 父级节点的旋转值 叠加  该实例自身旋转值
            Quaternion _quaternion = nParent.transform.rotation;
            Vector3 _euler_parent = _quaternion.eulerAngles;
            Vector3 _euler_incetance = this.gameObject.transform.rotation.eulerAngles;
            // Euler angles are summed per axis, so a parent yaw of 90 plus an effect yaw of 30
            // gives 120.
            Vector3 _euler_added = _euler_parent + _euler_incetance;
            Quaternion _quaternion_added = this.gameObject.transform.rotation;
            _quaternion_added.eulerAngles = _euler_added;
            this.gameObject.transform.rotation = _quaternion_added;
        }

    }
    private Transform GetTransform(Transform transform, string name) {
        Transform[] transforms = transform.GetComponentsInChildren<Transform>();
        foreach (Transform tf in transforms) {
            // Skips the root so only descendants match; the first match in GetComponentsInChildren
            // order wins.
            if (tf == transform)
                continue;
            
            if (tf.name == name) {
                return tf;
            }
        }
        return null;
    }
}
