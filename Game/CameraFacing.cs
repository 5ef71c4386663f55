/*
 * Billboards the object: every frame m_root turns to face along the main camera's forward (or
 * backward when reverFace is set), using the camera's up. Awake always sets m_root to this
 * transform.
 */
using UnityEngine;

public class CameraFacing : MonoBehaviour {

    Camera m_camera;

    public bool reverFace;

    public Transform m_root;

    void Awake()
    {
        if (m_camera == null)
        {
            m_camera = Camera.main;
        }
            m_root = this.transform;
    }

    void Update()
    {
        CheckFacing();
    }

    void CheckFacing()
    {
        Vector3 look_at = m_root.position + m_camera.transform.rotation * (reverFace ? Vector3.back : Vector3.forward);
        Vector3 dir_up = m_camera.transform.rotation * Vector3.up;

        m_root.LookAt(look_at, dir_up);
    }
}
