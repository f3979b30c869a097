/*
 * Moves onto the target each frame and multiplies its y by height; for example, y 4 with height
 * 0.5 gives 2.
 */
using UnityEngine;

public class SmoothFollowTarget : MonoBehaviour
{
    public Transform target;
    public float height = 1f;

    void Update()
    {
        Vector3 targetPos = new Vector3(target.position.x, target.position.y * height, target.position.z);
        transform.position = targetPos;
    }

}
