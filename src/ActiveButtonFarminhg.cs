/*
 * Measures farming progress as seconds spent skidding inside a farming area. Trigger callbacks
 * mark whether the object is in the area, and the public skid methods set a local flag.
 * FixedUpdate forwards that flag to the shared Skidfarming component only while the object is
 * inside the area. Update counts frame time while that component reports skidding at speed 5 or
 * more, updates the bar and percentage text, and marks the level cleared at timelimit.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;

public class ActiveButtonFarminhg : MonoBehaviour {
    private float progress;
    public Text PROGRESSText;
  
    private float takenSpeed;
    public GameObject Farmingon;
    public Skidfarming skidon1;
    private bool skidding;
    private bool areacheck;
    public float Timecounter;
    public Image Progressbar;
    public float timelimit;
    void Start () {

        Progressbar.fillAmount = 0;
        Application.targetFrameRate = 60;
        areacheck = false;
    }
	
	// Update is called once per frame
	void Update () {
        

        
       takenSpeed = FindObjectOfType<RCC_CarControllerV3>().speed;

        if (skidon1.skidding && takenSpeed >=5)
        {
            Timecounter += Time.deltaTime;
        }
        // The bar is full after 60 counted seconds, whatever timelimit is set to; for example, 30
        // s gives fillAmount 0.5 and the text "50%".
        Progressbar.fillAmount = Timecounter/60;
        progress = (Timecounter/60 )* 100;
        PROGRESSText.text = progress.ToString("0") + "%";

        if (Timecounter >= timelimit)
        {
             GameManager.LevelCleared = true; 
        }
       


    }

    void FixedUpdate ()
    {
        if (areacheck == true)
        {
            if (skidding == true)
            {

                skidon1.skidding = true;

            }
            else if (skidding == false)
            {
                skidon1.skidding = false;
            }
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Farmingon.SetActive(true);
        }

        if (other.tag == "FarmingCollider")
        {
            areacheck = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "FarmingCollider")
        {
            areacheck = false;
            // Clearing the shared flag on exit stops the count at once, because FixedUpdate no
            // longer forwards the local flag outside the area.
            skidon1.skidding = false;
        }
    }
    public void ScriptSkidon()
    {
        skidding = true;
    }

    public void ScriptSkidoff()
    {
        skidding = false;
    }
}
