/*
 * Every frame, reads MissionSelected from PlayerPrefs and writes the matching objective string
 * into the Text component on this GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using KGF;

public class MissionObjectiveText : MonoBehaviour
{

	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		// Polling each frame lets the text follow any later change to MissionSelected. The cost is
		// one PlayerPrefs read and one component lookup per frame. GetInt returns 0 for a missing
		// key, which selects case 0. Values below 0 or above 29 match no case, so the text keeps
		// whatever it last showed. The GameObject must carry a Text component, because each case
		// writes through GetComponent<Text>() without a null check. Adding a mission means adding
		// a case here with its own string.
		switch (PlayerPrefs.GetInt("MissionSelected"))
		{
			case 0:
				this.GetComponent<Text>().text = "Mission zero Objective";
				break;
			case 1:
				this.GetComponent<Text>().text = "Mission one Objective";
				break;
			case 2:
				this.GetComponent<Text>().text = "Mission two Objective";
				break;
			case 3:
				this.GetComponent<Text>().text = "Mission three Objective";
				break;
			case 4:
				this.GetComponent<Text>().text = "Mission four Objective";
				break;
			case 5:
				this.GetComponent<Text>().text = "Mission five Objective";
				break;
			case 6:
				this.GetComponent<Text>().text = "Mission six Objective";
				break;
			case 7:
				this.GetComponent<Text>().text = "Mission seven Objective";
				break;
			case 8:
				this.GetComponent<Text>().text = "Mission eight Objective";
				break;
			case 9:
				this.GetComponent<Text>().text = "Mission nine Objective";
				break;
			case 10:
				this.GetComponent<Text>().text = "Mission ten Objective";
				break;
			case 11:
				this.GetComponent<Text>().text = "Mission eleven Objective";
				break;
			case 12:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 13:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 14:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 15:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 16:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 17:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 18:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 19:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 20:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 21:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 22:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 23:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 24:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 25:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 26:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 27:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 28:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;
			case 29:
				this.GetComponent<Text>().text = "Mission twelve Objective";
				break;

		}



	}
}
