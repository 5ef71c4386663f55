/*
 * Turns a press and release on the ring into a slot number and passes it to whichever Expression
 * or ExpressRound was assigned. Each pointer event is mapped to a sector by its distance and angle
 * from the ring centre. A selection fires only when the press and the release land in the same
 * sector.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ExpressSetRound : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IBeginDragHandler
{
    private int m_levelDown;
    private int m_levelUp;
    public Expression m_expression;
    public ExpressRound m_expressRound;

    private void Awake()
    {
        m_levelDown = (int)ExpressLevel.NotAvailable;
        m_levelUp = (int)ExpressLevel.NotAvailable;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        CheckAngle(eventData, 2);
        if (m_levelUp != (int)ExpressLevel.NotAvailable && m_levelDown != (int)ExpressLevel.NotAvailable)
        {
            if (m_levelDown==m_levelUp)
            {
                if (m_expression != null)
                {
                    m_expression.SetLeftOrRight(m_levelUp);
                }
                if(m_expressRound!=null)
                {                 
                    m_expressRound.ShowExpression(m_levelUp);
                }
            }
        }
       
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Resetting both levels keeps a stale result from an earlier press from matching this one.
        m_levelDown = (int)ExpressLevel.NotAvailable;
        m_levelUp = (int)ExpressLevel.NotAvailable;
        CheckAngle(eventData, 1);
    }

    private void CheckAngle(PointerEventData eventData, int kind)
    {
        Vector2 pos = (Vector2)eventData.position;
        Vector2 vec = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.GetComponent<RectTransform>(), pos, eventData.enterEventCamera, out vec);
        // Measures from a centre offset to (-3, -3) in the ring's local space.
        Vector2 result = vec - new Vector2(-3, -3);
        // Only points inside the radius band count; a point outside leaves the stored level
        // unchanged.
        if (result.magnitude >= (int)ExpressLvWidth.MaxMin && result.magnitude <= (int)ExpressLvWidth.MaxMax)
        {
            float angleOne = Vector2.Angle(transform.up, result);
            float angleTwo = Vector2.Angle(transform.right, result);

            int tempRes = 0;

            // Three 50-degree sectors measured from up, with 10-degree gaps between them; a point
            // in a gap yields 0.
            if (angleOne >=5 && angleOne <= 55)
            {
                tempRes = (int)ExpressLevel.One;
            }
            else if (angleOne >= 65 && angleOne <= 115)
            {
                tempRes = (int)ExpressLevel.Two;
            }
            else if (angleOne >= 125 && angleOne <= 175)
            {
                tempRes = (int)ExpressLevel.Three;
            }
			// An angle of 95 or more from right puts the point in the left half, so the sector
			// moves up by 3: a point up and to the right (45, 45) gives One, and up and to the
			// left (45, 135) gives One plus 3.
			if (tempRes != 0 && angleTwo >= 95) 
			{
				tempRes += 3;
			}
			if (kind == 1) {
				m_levelDown = tempRes;
			} else {
				m_levelUp = tempRes;
			}
        }
    }
}
