/*
 * Opens and closes the AttributeFloor panel, closing it by itself after 15 seconds open, and
 * refreshes every MyAttribute row on each show or hide.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ShowMyAttribute : MonoBehaviour 
{
	private MyAttribute PA;
	private GameObject m_attributeFloor;
	private bool m_isOpen;
	private float m_timeUp;
	private float m_timeTemp;

	void Awake () 
	{
		PA = transform.GetComponent<MyAttribute>();
		m_attributeFloor = transform.Find("AttributeFloor").gameObject;
		m_isOpen = false;
		m_timeUp = 15.0f;
		m_timeTemp = 0;
	}
	

	void Start () 
	{
	}

	void Update () 
	{
		if (m_isOpen)
		{
			m_timeTemp += Time.deltaTime;
			// Past the limit, the timer resets and the panel hides.
			if (m_timeTemp > m_timeUp)
			{
				m_timeTemp = 0;
				m_timeUp = 15.0f;
				ShowAttribute(false);
			}
		}
	}

	public void ShowAttribute(bool isShow)
	{
		m_isOpen = isShow;
		m_attributeFloor.SetActive(isShow);
		PA.RefreshData(0, string.Empty);
	}
		
}
