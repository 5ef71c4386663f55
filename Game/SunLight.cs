/*
 * Each frame, sweeps this object's X rotation linearly from beginAngle toward endAngle over
 * cycleTimeSecond seconds, then wraps back to beginAngle and repeats.
 */
using System.Collections;
using UnityEngine;

public class SunLight : MonoBehaviour
{
    public float beginAngle;
    public float endAngle;
    public float cycleTimeSecond = 240f;

    IEnumerator Start()
    {
        float now = 0;
        while (true)
        {
            now = (now + Time.deltaTime) % cycleTimeSecond;
            float degree = beginAngle + (now / cycleTimeSecond) * (endAngle - beginAngle);

            transform.rotation = Quaternion.Euler(degree, 0f, 0f);
            yield return 1;
        }
    }
}
