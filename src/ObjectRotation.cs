/*
 * Spins the assigned object about its Y axis at 100 degrees per second.
 */
using UnityEngine;

public class ObjectRotation : MonoBehaviour {

    public GameObject RotationObject;

    void Update(){
        RotationObject.transform.Rotate (new Vector3(0f, Time.deltaTime * 100f, 0f));
    }
}
