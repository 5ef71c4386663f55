/*
 * Plays a sound at the object's position 1.5 seconds after Start; Invoke finds PlaySound by its
 * name, so renaming the method breaks it.
 */
using UnityEngine;

public class Landmine : MonoBehaviour {

    private float m_delay = 1.5f;

    void Start() {
        this.Invoke("PlaySound", m_delay);
    }

    void Update () {
	    
	}

    private void PlaySound() {
        MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Scene/SkyFireDestroy", this.gameObject.transform.position, 1);
    }

    
}
