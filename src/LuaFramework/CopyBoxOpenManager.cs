/*
 * Plays a box-opening burst around this object. Awake fills Orientation with 14 fixed slots.
 * ShowEffect gives each model path a distinct random slot and starts staggered coroutines. These
 * rotate and show the matching Effect entry, spawn the path's prefab at the slot offset, replace
 * it after 0.75 s with a follow-up effect, and destroy this object after 3 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ResManager;

namespace LuaFramework
{
    public partial class CopyBoxOpenManager : MonoBehaviour
    {
        /// <summary>
        /// Slots run from angle 10 to 335 in steps of 25, with indices 0 to 13, and hold x and z as
        /// offsets from this object.
        /// </summary>
        private void Awake()
        {
            SetPosInfo(10, 4, 0, -1);
            SetPosInfo(35, 3.09f, 0, -1.88f);
            SetPosInfo(60, 1.88f, 0, -2.93f);
            SetPosInfo(85, 0.56f, 0, -3.62f);
            SetPosInfo(110, -1.2f, 0, -3.31f);
            SetPosInfo(135, -2.83f, 0, -2.31f);
            SetPosInfo(160, -3.51f, 0, -1.25f);
            SetPosInfo(185, -3.66f, 0, 0.5f);
            SetPosInfo(210, -3.21f, 0, 2.08f);
            SetPosInfo(235, -2.17f, 0, 3.48f);
            SetPosInfo(260, -0.57f, 0, 3.95f);
            SetPosInfo(285, 0.94f, 0, 3.79f);
            SetPosInfo(310, 2.4f, 0, 3.07f);
            SetPosInfo(335, 3.48f, 0, 1.78f);

            m_CopyDataManager = AppFacade.Instance.AddManager<CopyDataManager>("CopyDataManager");
        }

        /// <summary>
        /// EffectPlay reads angle, pos_x and pos_z; pos_y is stored but not read there.
        /// </summary>
        public class CoordinateData
        {
            //角度
            public float angle;
            //X坐标
            public float pos_x;
            //Y坐标
            public float pos_y;
            //Z坐标
            public float pos_z;
        };

        public void ShowReset()
        {
            foreach (Transform childObj in Effect)
            {
                childObj.gameObject.SetActive(false);
            }
        }
        
        public void SetPosInfo(float angle, float x, float y, float z)
        {
            CoordinateData data = new CoordinateData();
            data.angle = angle;
            data.pos_x = x;
            data.pos_y = y;
            data.pos_z = z;
            Orientation.Add(data);
        }

        /// <summary>
        /// Returns distinct random ints in [min, max), redrawing any duplicate. With add set to 1
        /// this is a shuffle of min to max-1, so (0, 13, 1) returns 0 to 12 in random order.
        /// </summary>
        public ArrayList IndexList(int min, int max, int add)
        {
            ArrayList List = new ArrayList();
            System.Random random = new System.Random();
            for (int i = min; i < max; i += add)
            {
                int index = random.Next(min, max);
                while(List.Contains(index))
                {
                    index = random.Next(min, max);
                }
                List.Add(index);
            }
            return List;
        }

        public void ShowEffect(List<string> ModelList)
        {
            ShowReset();

            int Nodenumber = ModelList.Count;
            if (Nodenumber <= 0)
            {
                return;
            }
            float delay = 0.1f;
            // Slots come from 0 to 12, so index 13 of Orientation is never chosen here.
            ArrayList Ari = IndexList(0, 13, 1);

            for (int i = 0; i < Nodenumber; i++)
            {
                int nIndex = System.Convert.ToInt32(Ari[i]);
                CoordinateData Qrien = Orientation[nIndex];
                string Effectpath = ModelList[i];
                // An empty or "0" path is skipped, but it still uses up its slot and adds no
                // delay.
                if (Effectpath != string.Empty && Effectpath != "0")
                {
                    StartCoroutine(EffectPlay(nIndex, Effectpath, Qrien, delay));
                    // Start times run 0.1, 0.13, 0.16 s and so on, one per played path.
                    delay += 0.03f;
                }
            }
            // The 13th path starts at 0.46 s, spawns at 0.96 s and shows its follow-up at 1.71 s.
            // All of this comes before this 3 s destroy, which would stop pending coroutines.
            StartCoroutine(KillSelf(3f, this.gameObject));
        }

        private IEnumerator KillSelf(float delay, GameObject Obj)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            Destroy(Obj);
        }

        private IEnumerator CreateObject(float delay, string effectPath, float x, float z, int NodeId)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            Vector3 SUbtree = new Vector3(0.7f, 0.7f, 0.7f);     
            GameObject effectInst = ResourceLoad.LoadPrefab(effectPath);
            effectInst.transform.parent = this.transform.parent;
            // Y is set to 0, so effects land on the ground plane.
            effectInst.transform.position = new Vector3(x, 0.0f, z);
            effectInst.transform.localScale = SUbtree;
            
            foreach (Transform childObj in effectInst.transform)
            {
                if (childObj.name == "FX_wood_eff (1)")
                {
                    childObj.gameObject.SetActive(false);
                }
            }
            
            // The spawned prefab lives 0.75 s, the same wait after which the follow-up is shown,
            // so one replaces the other.
            StartCoroutine(KillSelf(0.75f, effectInst));

            // The follow-up sits at the same spot, also under the parent, so destroying this
            // object at 3 s does not remove it.
            GameObject effectRole = ResourceLoad.LoadPrefab("animation/effect/FX_wupin_diaoluo_tuiwei");
            effectRole.transform.parent = this.transform.parent;
            effectRole.gameObject.SetActive(false);
            effectRole.transform.position = new Vector3(x, 0.0f, z);

            StartCoroutine(ShowNextEffect(0.75f, effectRole));
        }

        private IEnumerator ShowNextEffect(float delay, GameObject ClearObj)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            ClearObj.gameObject.SetActive(true);
        }

        private IEnumerator EffectPlay(int index, string effectPath, CoordinateData Qrien, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);

            float angle = Qrien.angle;
            float x = Qrien.pos_x;
            float z = Qrien.pos_z;
            float X_Pos = this.transform.position.x + x;
            float Z_Pos = this.transform.position.z + z;

            Quaternion rotation = Quaternion.LookRotation(new Vector3(0, angle, 0));
            Vector3 eulerAngles = new Vector3(0.0f, angle, 0.0f);
            // The Effect entry at the slot index is turned to the slot angle around Y before it is
            // shown.
            Quaternion rot = Effect[index].gameObject.transform.rotation;
            rot.eulerAngles = eulerAngles;
            Effect[index].gameObject.transform.rotation = rot;

            Effect[index].gameObject.SetActive(true);
            StartCoroutine(CreateObject(0.5f, effectPath, X_Pos, Z_Pos, 0));
        }
    }
}
