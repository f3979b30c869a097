using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds a price value for a model.
/// </summary>
public class ModelSpecs : MonoBehaviour
{

    /// <summary>
    /// Price in the same units as the saved Cash.
    /// </summary>
    public int Worth;

}
