/*
 * Hooks a farm implement onto a tractor when this trigger, a child of the implement, touches the
 * collider named Tractor Joint. Depending on the implement's name, it enables rotate_me on fixed
 * child indexes. It then counts the hookup, reparents and aligns the implement, and disables both
 * trigger objects so the hookup runs only once.
 */
using UnityEngine;

public class MakeAJoint : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Tractor Joint")
        {

            if (gameObject.transform.parent.name == "seeddril")
            {
                // The child indexes depend on the implement's hierarchy order, so reordering its
                // children changes which components get enabled.
                gameObject.transform.parent.GetChild(1).GetComponent<rotate_me>().enabled = true;
                gameObject.transform.parent.GetChild(2).GetComponent<rotate_me>().enabled = true;

            }
            if (gameObject.transform.parent.name == "Trolley")
            {
                gameObject.transform.parent.GetChild(0).GetComponent<rotate_me>().enabled = true;
                gameObject.transform.parent.GetChild(4).GetComponent<rotate_me>().enabled = true;
                gameObject.transform.parent.GetChild(7).gameObject.SetActive(false);
            }

            if (gameObject.transform.parent.name == "water_tanker")
            {
                gameObject.transform.parent.GetChild(5).GetComponent<rotate_me>().enabled = true;
                gameObject.transform.parent.GetChild(4).GetComponent<rotate_me>().enabled = true;

            }
            if (gameObject.transform.parent.name == "Sprayer")
            {
                gameObject.transform.parent.GetChild(3).GetComponent<rotate_me>().enabled = true;
                gameObject.transform.parent.GetChild(4).GetComponent<rotate_me>().enabled = true;
            }
            // GetInt returns 0 when the key is missing, so the first hookup stores 1.
            PlayerPrefs.SetInt("NextTarget", PlayerPrefs.GetInt("NextTarget") + 1);
            gameObject.transform.parent.parent = other.transform.parent;
            gameObject.transform.parent.rotation = other.transform.rotation;
            // Local x is zeroed to line the implement up on the joint's parent, while its own y
            // and z offsets are kept.
            gameObject.transform.parent.localPosition = new Vector3(0f, gameObject.transform.parent.localPosition.y, gameObject.transform.parent.localPosition.z);
            other.gameObject.SetActive(false);
            gameObject.SetActive(false);

        }
    }
}
