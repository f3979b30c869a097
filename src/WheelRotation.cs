/*
 * Spins the front wheels at the root rigidbody's speed and switches an animator layer, based on
 * virtual joystick input.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class WheelRotation : MonoBehaviour {
    private float currentSpeed;
    public Transform WheelFRTransform;
    public Transform WheelFLTransform;
    public Transform WheelRRTransform;
    public Transform WheelRLTransform;
    private float lerpRotation;
    private float rotationX;
    public AudioClip horseSlow;
    public AudioClip horseGalloping;
    public AudioClip CarriageSound;
    public Animator anim;
    bool oneTimeSlow;
    bool oneTimeFast;
    // Use this for initialization
    void Start () {
        oneTimeSlow = true;
        oneTimeFast = true;
    }
	
	/// <summary>
	/// Partial positive input takes the first band, strong input the second, and exactly zero on
	/// both axes the third. Other values, such as vertical -0.5 with horizontal 0, match no band
	/// and leave the state unchanged for that step.
	/// </summary>
	void FixedUpdate () {
        currentSpeed = Mathf.Round(gameObject.GetComponentInParent<Rigidbody>().velocity.magnitude * 10f);

        Debug.Log(Joystick.m_VerticalVirtualAxis.GetValue);
        
        if ((Joystick.m_VerticalVirtualAxis.GetValue < 0.85f  && Joystick.m_VerticalVirtualAxis.GetValue > 0) || (Joystick.m_HorizontalVirtualAxis.GetValue < 0.7f && Joystick.m_HorizontalVirtualAxis.GetValue > 0))
        {
            rotationX = transform.root.gameObject.GetComponent<Rigidbody>().velocity.magnitude;
            // lerpRotation moves a smoothDeltaTime fraction of the way toward the current speed,
            // so the wheel spin ramps up instead of jumping.
            lerpRotation = Mathf.Lerp(lerpRotation, rotationX, Time.smoothDeltaTime);
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so at 0.02 s a
            // lerpRotation of 5 turns each wheel 10 degrees per step.
            WheelFLTransform.Rotate(lerpRotation * 100 * Time.deltaTime, 0f, 0f);
            WheelFRTransform.Rotate(lerpRotation * 100 * Time.deltaTime, 0f, 0f);
            anim.SetLayerWeight(1, 1);
            // The oneTimeSlow latch lets this block run once, and StartSlowAgain reopens it 4.65
            // seconds later.
            if (oneTimeSlow)
            {   
                   
                oneTimeFast = true;
              
                    Invoke("StartSlowAgain", 4.65f);
              
                oneTimeSlow = false;
            }
        }
        else if (Joystick.m_VerticalVirtualAxis.GetValue >= 0.85f || Joystick.m_HorizontalVirtualAxis.GetValue >= 0.7f || Joystick.m_HorizontalVirtualAxis.GetValue <= -0.7f)
        {
            rotationX = transform.root.gameObject.GetComponent<Rigidbody>().velocity.magnitude;
            lerpRotation = Mathf.Lerp(lerpRotation, rotationX, Time.smoothDeltaTime);
            // Unlike the partial band, this band sets the layer weight only while the latch is
            // open.
            if (oneTimeSlow) { anim.SetLayerWeight(1, 1);
                                oneTimeFast = true;
                               
                    Invoke("StartSlowAgain", 4.65f);

               
                oneTimeSlow = false; }
           
            WheelFLTransform.Rotate(lerpRotation * 100 * Time.deltaTime, 0f, 0f);
            WheelFRTransform.Rotate(lerpRotation * 100 * Time.deltaTime, 0f, 0f);
        }
        else if (Joystick.m_VerticalVirtualAxis.GetValue == 0  && Joystick.m_HorizontalVirtualAxis.GetValue == 0)
        {
            
           
            anim.SetLayerWeight(1, 0);
            rotationX = transform.root.gameObject.GetComponent<Rigidbody>().velocity.magnitude;
            gameObject.GetComponent<AudioSource>().Stop();
            // Resetting to zero makes the next movement ramp up from rest, and the zero-speed
            // Rotate calls below leave the wheels still.
            lerpRotation = 0;

            WheelFLTransform.Rotate(lerpRotation * 0 * Time.deltaTime, 0f, 0f);
            WheelFRTransform.Rotate(lerpRotation * 0 * Time.deltaTime, 0f, 0f);

        }
    }

    void StartSlowAgain ()
    {
        oneTimeSlow = true;
    }

    void FastMoving()
    {
        oneTimeFast = true;
    }
}
