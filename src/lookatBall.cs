/*
 * Each frame turns this object part of the way toward Target, slerping by deltaTime times
 * RotationSpeed, so larger speeds close the gap faster.
 */
using UnityEngine;

public class lookatBall : MonoBehaviour {
    public Transform Target;
    public float RotationSpeed;
    private Quaternion _lookRotation;
    private Vector3 _direction;

    void Update()
    {
        _direction = (Target.position - transform.position).normalized;
        _lookRotation = Quaternion.LookRotation(_direction);

        transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * RotationSpeed);


    }

}
