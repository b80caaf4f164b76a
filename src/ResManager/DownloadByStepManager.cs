/*
 * On Awake, attaches a DownloadView to this GameObject and starts its step-by-step download.
 */
using UnityEngine;

namespace ResManager
{
    class DownloadByStepManager : MonoBehaviour
    {
        // Use this for initialization
        public void Awake()
        {
            DownloadView downloadView = gameObject.AddComponent<DownloadView>();
            downloadView.DownloadByStep();
        }
    }
}
