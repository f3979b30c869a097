/*
 * Empty component; Start and Update do nothing when it is attached.
 */
using KGF;
using UnityEngine;


public class GameControl : MonoBehaviour {

    void Start () {


    }

    void Update (){

    }

}
