/*
 * Skill button callbacks: pressing and releasing only log, and onMove turns the controlled hero to
 * face an input direction.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class SkillControlHandler : MonoBehaviour 
{
    public float step = 0.3f;

    private void Awake()
    {
    }
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
    //按下按钮0
    public void OnPressDown()
    {
        Debuger.Log("OnPressDown !");
    }
    //抬起按钮0
    public void OnPressUp(int skill_id)
    {
        Debuger.Log("OnPressUp !");
    }

    public void onMove(Vector2 direction)
    {
        // Input x and y map to world x and z with y zero, so the hero turns only about the
        // vertical axis; (0,1) faces world forward.
        MonoSingleton<HeroManager>.instance.m_heroWC.transform.rotation = Quaternion.LookRotation(new Vector3(direction.x, 0, direction.y));
    }
}
