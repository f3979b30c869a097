using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Buy1 to Buy6 are public and take no arguments, so a Unity UI Button's OnClick can call each one.
/// </summary>
public class Store : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Buy1()
    {

    }
    public void Buy2()
    {

    }
    public void Buy3()
    {

    }
    public void Buy4()
    {

    }
    public void Buy5()
    {

    }
    public void Buy6()
    {

    }
}
