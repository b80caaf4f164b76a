/*
 * Gives each component type T one shared instance, hosted on the scene object named rootName. The
 * first read of Instance finds that object, then gets T from it or adds T, and caches both. If no
 * such object exists, Instance logs a message and returns null.
 */
using UnityEngine;

public abstract partial class MonoSingletion<T> : MonoBehaviour where T : MonoBehaviour {

    public static T Instance{
        get{
            if(monoSingletionRoot==null){
                monoSingletionRoot = GameObject.Find(MonoSingletion<T>.rootName);
                if(monoSingletionRoot==null){
                    Debug.Log("please create a gameobject named "+rootName);
                    return null;
                }
            }
            if(instance==null){
                instance = monoSingletionRoot.GetComponent<T>();
                if(instance==null){
                    instance = monoSingletionRoot.AddComponent<T>();
                }
            }
            return instance; 
        } 
    }
    /// <summary>
    ///获取的节点名
    /// </summary>
    static public string rootName = "MonoSingletionRoot";
}
