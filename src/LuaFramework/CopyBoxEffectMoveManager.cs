/*
 * Moves this object in stages, one step per physics tick, and destroys it when the stage counter
 * reaches ActionSequence_Max. Stages 1 to 3 bob it up and down. Stage 4 eases it toward a point
 * 3.5 above the role found in Start, moving faster each step.
 */
using UnityEngine;

namespace LuaFramework
{
    public partial class CopyBoxEffectMoveManager : MonoBehaviour
    {
        private void Start()
        {
            // Starting at 4 skips the bobbing stages; stage 5 is the maximum.
            ActionSequence = 4;
            ActionSequence_Max = 5;
            PlayerObj = GameObject.Find("EnvironmentRoot/CopySceneRoot/Role");
            PlayerTransform = PlayerObj.transform;
            Section = 0.2f;
            TimeIncreases = 1f;
            TimeChange = 0.1f;
            TimeAdd = 1;
        }

        private void FixedUpdate()
        {
            UpdateMove();
        }

        private void UpdateMove()
        {
            Vector3 pos = this.transform.position;

            // Stage 1 climbs 0.2 per step while below y = 1, then 0.03 per step up to 1.5.
            if (ActionSequence == 1)
            {
                if (pos.y < 1.5f)
                {
                    if (pos.y < 1f)
                    {
                        pos.y += 0.2f;
                        this.transform.position = pos;
                    }
                    else
                    {
                        pos.y += 0.03f;
                        this.transform.position = pos;
                    }
                }
                else
                {
                    ActionSequence++;
                }

            }
            else if (ActionSequence == 2)
            {
                // Stages 2 and 3 sink to 1.1 and then climb back to 1.5, at 0.03 per step.
                if (pos.y > 1.1f)
                {
                    pos.y -= 0.03f;
                    this.transform.position = pos;
                }
                else
                {
                    ActionSequence++;
                }
            }
            else if (ActionSequence == 3)
            {
                if (pos.y < 1.5f)
                {
                    pos.y += 0.03f;
                    this.transform.position = pos;
                }
                else
                {
                    ActionSequence++;
                }
            }
            else if (ActionSequence == 4)
            {
                // Without a role transform this stage never finishes, so the object is kept.
                if (PlayerTransform != null)
                {
                    Vector3 pos_temp;
                    Vector3 pos_player = PlayerTransform.position;
                    pos_temp = new Vector3(pos_player.x, PlayerTransform.position.y + 3.5f, PlayerTransform.position.z);

                    // && binds before ||, so the stage ends either when every axis is within
                    // Section (0.2) of the target, or once TimeAdd, which starts at 1, reaches 50.
                    if ((pos.x >= pos_temp.x - Section && pos.x <= pos_temp.x + Section) &&
                        (pos.y >= pos_temp.y - Section && pos.y <= pos_temp.y + Section) &&
                        (pos.z >= pos_temp.z - Section && pos.z <= pos_temp.z + Section) || TimeAdd >= 50)
                    {
                        ActionSequence++;
                    }
                    else
                    {
                        // Each axis closes TimeIncreases/30 of the remaining gap. That is about 3%
                        // at first and about 46% at the top value of 13.7, so the move never
                        // overshoots.
                        pos.x += (pos_temp.x - pos.x) / 30 * TimeIncreases;
                        pos.y += (pos_temp.y - pos.y) / 30 * TimeIncreases;
                        pos.z += (pos_temp.z - pos.z) / 30 * TimeIncreases;

                        // TimeChange doubles each step, so TimeIncreases runs 1, 1.1, 1.3, 1.7,
                        // 2.5, 4.1, 7.3, 13.7 and then stays there.
                        if (TimeIncreases < 10.0f)
                        {
                            TimeIncreases += TimeChange;
                            TimeChange += TimeChange;
                        }
                        TimeAdd++;

                        this.transform.position = pos;
                    }
                }
            }

            if (ActionSequence >= ActionSequence_Max)
            {
                Object.Destroy(this.gameObject);
            }
        }
    }
}
