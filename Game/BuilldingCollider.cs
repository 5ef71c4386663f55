/*
 * Shows the parent's Top child while any collider is inside this trigger and hides it when one
 * leaves.
 */
using UnityEngine;

public class BuilldingCollider : MonoBehaviour {

    private Transform m_topRoot;
    void Awake()
    {
        m_topRoot = gameObject.transform.parent.Find("Top");
    }

	void Start () {
	
	}

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        UpdateTopState(true);
    }

    void OnTriggerExit(Collider other)
    {
        UpdateTopState(false);
    }

    void UpdateTopState(bool isActive)
    {
        // Skipped when the parent has no Top child.
        if(m_topRoot)
        {
            m_topRoot.gameObject.SetActive(isActive);
        }
    }
}
