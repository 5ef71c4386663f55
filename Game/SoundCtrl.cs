/*
 * Exposes SoundCtrlTurn as a component, and none of its methods contain statements.
 */
using UnityEngine;



public class SoundCtrl : MonoBehaviour {



    public void SoundCtrlTurn()
    {

    }



    void Start () {



    }



    void Update () {



    }
}
