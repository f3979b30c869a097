using UnityEngine;

[AddComponentMenu("Effects/SetRenderQueue")]
[RequireComponent (typeof(Renderer))]
public class SetRenderQueue : MonoBehaviour
{
	/// <summary>
	/// OVerride each individual sub-shader with a different queue.
	/// </summary>
	public int[] queues;

	/// <summary>
	/// Override the primary shader's queue with this one, if set.
	/// </summary>
	public int queue = 1;

	protected void Start ()
	{
		// A null queues array skips everything, so queue is never applied on its own.
		if (!GetComponent<Renderer>() || !GetComponent<Renderer>().sharedMaterial || queues == null) return;
		GetComponent<Renderer>().sharedMaterial.renderQueue = queue;

		// Applies only as many entries as both arrays hold. The changes go to shared materials, so
		// every renderer using them is affected.
		for (int i = 0; i < queues.Length && i < GetComponent<Renderer>().sharedMaterials.Length; ++i)
			GetComponent<Renderer>().sharedMaterials[i].renderQueue = queues[i];
	}
}
