/*
 * Empty MonoBehaviour; its constructor, Start and Update do nothing.
 */
using UnityEngine;

public class chartboost : MonoBehaviour {
    public chartboost() {
    }
    void Start() { }
    void Update() { }
}
