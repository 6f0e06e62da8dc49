/*
 * Spins the object every frame around world axes by anglePerSec degrees per second and, when
 * parentPivot is set and a parent exists, first swings its position around the parent's position
 * by revolveAnglePerSec, so it both orbits and turns.
 */
using UnityEngine;

public class UtRotation : MonoBehaviour {
    public Vector3 anglePerSec = Vector3.zero;                    // 초당 각속도
    public Vector3 revolveAnglePerSec = Vector3.zero;
    public bool parentPivot = false;

    private Transform parentTr = null;
    private Transform tr = null;

    void Start() {
        tr = GetComponent<Transform>();
        if(tr.parent != null) parentTr = tr.parent.transform;
    }

    void Update() {

        if(parentPivot && parentTr != null) {    // parent pivot을 가진 경우는 회전 공전
            // Rotating the offset from the parent and adding the parent position back moves the
            // object along an arc; e.g. y = 90 at 0.5 s per frame turns it 45 degrees.
            Vector3 position = Quaternion.Euler(Time.deltaTime*revolveAnglePerSec.x, Time.deltaTime*revolveAnglePerSec.y, Time.deltaTime*revolveAnglePerSec.z) * (tr.position-parentTr.position);
            tr.position = parentTr.position + position;
        }
        tr.Rotate( Time.deltaTime * anglePerSec.x, Time.deltaTime * anglePerSec.y, Time.deltaTime * anglePerSec.z, Space.World );
    }

}
