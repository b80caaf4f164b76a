/*
 * An empty manager component that combines Base with IManager.
 */
using UnityEngine;

public class Manager : Base, IManager {
    void Start() {
    }

    void Update() {
	}
}
