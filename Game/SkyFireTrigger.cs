using UnityEngine;

public class SkyFireTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// Button handler that only writes a debug log.
    /// </summary>
    public void OnClickButton()
    {
        Debuger.DLog("Click!!!!!!!!!!!!!!!!!!!!!!!!");

    }
}
