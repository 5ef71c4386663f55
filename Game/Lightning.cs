/*
 * Plays the lightning sound at the object's position 0.1 seconds after Start, through a name-based
 * Invoke of PlaySound.
 */
using UnityEngine;

public class Lightning : MonoBehaviour {

    private float m_delay = 0.1f;

    void Start() {
        this.Invoke("PlaySound", m_delay);
    }
   
    void Update() {
    }

    private void PlaySound() {
        MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Scene/Lightning", this.gameObject.transform.position, 1);
    }
}
