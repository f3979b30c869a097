/*
 * Turns the object each frame to match the orientation of the camera tagged MainCamera, so a flat
 * sprite or quad stays square to the view. The camera is looked up on enable unless a reference is
 * already held.
 */
using UnityEngine;

public class CameraFacing : MonoBehaviour {
  private GameObject referenceCamera;
  public bool reverseFace = false;
  public enum Axis { up, down, left, right, forward, back };
  public Axis axis = Axis.up;

  public Vector3 GetAxis (Axis refAxis){
    switch (refAxis){
    case Axis.down:
      return Vector3.down;
    case Axis.forward:
      return Vector3.forward;
    case Axis.back:
      return Vector3.back;
    case Axis.left:
      return Vector3.left;
    case Axis.right:
      return Vector3.right;
    }
      
    // default is Vector3.up
    return Vector3.up;
  }

  void OnEnable () {
    if(!referenceCamera) {
      referenceCamera = GameObject.FindWithTag("MainCamera");
    }
  }
	
  void Update () {
    // A point one unit along the camera's back direction makes the object's forward oppose the
    // camera's forward; reverseFace flips it.
    Vector3 targetPos = transform.position + referenceCamera.transform.rotation * (reverseFace ? Vector3.forward : Vector3.back);
    Vector3 targetOrientation = referenceCamera.transform.rotation * GetAxis(axis);
    
    transform.LookAt(targetPos, targetOrientation);
  }
}
