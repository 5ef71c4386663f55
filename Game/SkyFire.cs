/*
 * Controls a child object named "SkyFire": callers move the root, toggle the child and scale it
 * from a radius.
 */
using UnityEngine;

public class SkyFire : MonoBehaviour
{

    private Transform m_root;
	private Transform m_skyFire;

	private float m_skyFireSize;

	void Awake ()
	{
		m_root = gameObject.transform;
		m_skyFire = gameObject.transform.Find ("SkyFire");
	}
	
	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}

	public void SetSkyFirePos(Vector3 pos)
	{
		m_root.localPosition = pos;
	}

	public void SetSkyFireActive(bool isActive)
	{
		m_skyFire.gameObject.SetActive (isActive);
	}

	public void SetSkyFireSize(float radius)
	{
		// The scale is radius × 2 × 0.2 / 15, so a radius of 15 gives 0.4 on every axis.
		m_skyFireSize = radius * 2 * 0.2f / 15; 

		Vector3 v3 = new Vector3 ();
		v3.Set (m_skyFireSize, m_skyFireSize, m_skyFireSize);

		m_skyFire.localScale = v3;
	}
}
