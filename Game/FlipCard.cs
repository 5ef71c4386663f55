/*
 * Two-sided card flip built from two child transforms, Normal and Back. Start turns Normal edge-on
 * at 90 degrees and shows Back. Flip then turns Back edge-on over 0.2 seconds, swaps which side is
 * active, and turns Normal back to face front over another 0.2 seconds, for 0.4 seconds in all.
 */
using UnityEngine;
using DG.Tweening;

public class FlipCard : MonoBehaviour
{
    private Transform m_normalBg;
    private Transform m_backBg;
    private float m_FlipTime;
    private void Awake()
    {
        m_FlipTime = 0.2f;
        m_normalBg = transform.Find("Normal");
        m_backBg = transform.Find("Back");
    }

    void Start()
    {
        // Keeping Normal edge-on means it appears only as the second rotation brings it into view.
        m_normalBg.transform.localRotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
        m_backBg.gameObject.SetActive(true);
    }

    void Update()
    {

    }

    public void Flip()
    {
        m_backBg.DORotate(new Vector3(0f, -90f, 0f), m_FlipTime).SetEase(Ease.Linear).OnComplete(Flip1Fun);
    }

    void Flip1Fun()
    {
        m_backBg.gameObject.SetActive(false);
        m_normalBg.gameObject.SetActive(true);
        m_normalBg.DORotate(new Vector3(0f, 0f, 0f), m_FlipTime).SetEase(Ease.Linear);
    }
}
