/*
 * Empty marker component; the menu managers pass Menu1 references to show or hide their
 * GameObjects.
 */
using UnityEngine;

public class Menu1 : MonoBehaviour
{
}
