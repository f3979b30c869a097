using UnityEngine;

/// <summary>
/// Each crop is a child of an object holding CounteScript and reports one cut to it.
/// </summary>
public class CuttingWheat : MonoBehaviour
{
	Vector3 tempos;
	Vector2 tempsize;
	void Start()
	{
		tempos = transform.position;
		tempsize = GetComponent<SpriteRenderer>().size;
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "PlayerWheatCutting")
		{
			// The crop is lowered by 1.05 and its sprite height set to 1.38 to show stubble.
			tempos.y -= 1.05f;
			transform.position = tempos;
			tempsize.y = 1.38f;
			GetComponent<SpriteRenderer>().size = (tempsize);
			// Removing the collider means a crop can be counted only once.
			Destroy(gameObject.GetComponent<Collider>());
			transform.parent.GetComponent<CounteScript>().Counter();
		}
	}
}
