/*
 * Drives the child BigFireBall along its own negative Y axis each frame, then removes this
 * component and plays a sound where the object stands.
 */
using UnityEngine;

public class SkyFireBall : MonoBehaviour {

    private bool m_isRun; 
    private Transform m_ball;


    void Start() {
        m_isRun = true;
        m_ball = gameObject.transform.Find("BigFireBall");
    }
  
    void Update() {
        if (m_isRun) {
            if (m_ball.localPosition.z >= -1) {
                float distance = -11 * Time.deltaTime;
                m_ball.Translate(new Vector3(0, distance, 0), Space.Self);
            } else {
                // Destroys only this script, not the GameObject, which triggers OnDestroy's sound.
                Destroy(this);
                m_isRun = false;
                
            }
        }
    }

    void OnDestroy() {
        MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Scene/SkyFireDestroy", this.gameObject.transform.position, 1);
    }
}
