/*
 * Spins the object each frame by m_rotate degrees per second, scaled by frame time.
 */
using UnityEngine;

public class AutoRotate : MonoBehaviour {
    public Vector3 m_rotate;

	void Awake () {
	    
	}

    void Start() {
        
    }
	
    void Update() {
        gameObject.transform.Rotate(m_rotate * Time.deltaTime);
    }

    void FixedUpdate() {
        
    }
}
