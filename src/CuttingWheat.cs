/*
 * When the cutting object touches this crop, it drops and shortens the sprite, removes the
 * collider and reports one cut to the parent's counter.
 */
using UnityEngine;

public class CuttingWheat : MonoBehaviour
{
	Vector3 cropPosition;
	Vector2 cropSize;
	void Start()
	{
		// These are captured once in Start, so a cut starts from the starting position and size.
		cropPosition = transform.position;
		cropSize = GetComponent<SpriteRenderer>().size;
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "PlayerWheatCutting")
		{
			cropPosition.y -= 1.05f;
			transform.position = cropPosition;
			cropSize.y = 1.38f;
			GetComponent<SpriteRenderer>().size = cropSize;
			// Removing the collider stops a second trigger, so each crop counts once; the parent
			// must carry a CounteScript.
			Destroy(gameObject.GetComponent<Collider>());
			transform.parent.GetComponent<CounteScript>().Counter();
		}
	}
}
