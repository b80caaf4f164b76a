using UnityEngine;

/// <summary>
/// Behaviour with empty Start and Update; attaching it changes nothing.
/// </summary>
public class NewBehaviourScript1 : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
