using UnityEngine;

/// <summary>
/// Holds whether the vehicle is skidding on the farm field.
/// </summary>
public class Skidfarming : MonoBehaviour
{
	public bool skidding;
}
