/*
 * Draws a flickering straight beam with a LineRenderer, running from this object's position along
 * its forward direction for m_length units. Each frame it recomputes the endpoint and rebuilds ten
 * evenly spaced points from the current transform. It then checks whether Time.time − curTime is
 * below leftTime. If so, show jitters the points and picks a color at random; if not, onDie sets
 * the hide color.
 */
using UnityEngine;
using System.Collections.Generic;

public class Laser : MonoBehaviour
{
    public float m_length = 2f;

    public float leftTime = 200f;
    private Vector3 m_targetPos;
    private float distance;

    private List<Vector3> points;

    private LineRenderer line;
    private int numberOfPoint;

    public Color showColor;
    public Color hideColor;

    private float curTime;
    void Start()
    {
        line = gameObject.GetComponent<LineRenderer>();
        onStart();
    }
    private void onStart()
    {

        GetDistance();
        setPointNumber();
        points = new List<Vector3>();
        creatPointBuf();
        curTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        onStart();
        if (Time.time - curTime < leftTime)
        {
            show();
        }
        else
        {
            onDie();
        }

    }
    void GetDistance()
    {
        // With a unit forward vector the distance equals m_length, so noise is 1% of it: the
        // default 2 gives 0.02.
        m_targetPos = transform.position + transform.forward.normalized * m_length;
        distance = Vector3.Distance(transform.position, m_targetPos);
        Debug.Log(distance);
        noise = distance * 0.01f;
    }
    void setPointNumber()
    {
        numberOfPoint = 9;
        Debug.Log(numberOfPoint);
    }
    private Vector3 buf;
    private float bi;
    private float pointCount;
    private float noise;
    void creatPointBuf()
    {

        // The points are the start, eight interior points at i/9 of the way (i = 1 to 8), then the
        // target, ten in all; the LineRenderer must hold at least ten positions.
        buf = m_targetPos - transform.position;
        pointCount = numberOfPoint;
        points.Add(transform.position);
        for (int i = 1; i < numberOfPoint; i++)
        {
            bi = (float)i;


            points.Add(buf * (bi / pointCount) + transform.position);
            Debug.Log(i / numberOfPoint);
        }
        points.Add(m_targetPos);

    }

    void addNoise()
    {
        for (int i = 1; i < points.Count - 1; i++)
        {
            // Moves only the interior points, with offsets from −3·noise to noise that lean to the
            // negative side.
            points[i] += Vector3.left * Random.Range(-3 * noise, noise);
            points[i] += Vector3.up * Random.Range(-3 * noise, noise);
        }
    }
    void show()
    {
        // Integer Random.Range excludes its max, so it returns −1 or 0, and about half the frames
        // use showColor.
        if (Random.Range(-1, 1) < 0)
        {
            line.SetColors(showColor, showColor);

        }
        else
        {
            line.SetColors(hideColor, hideColor);
        }
        for (int i = 0; i < points.Count; i++)
        {
            // Each point gets fresh jitter between −noise and noise along left and up on every
            // frame.
            line.SetPosition(i, points[i] + Vector3.left * Random.Range(-noise, noise) + Vector3.up * Random.Range(-noise, noise));
        }
    }
    void onDie()
    {
        // Once past leftTime the line remains but takes the hide color.
        line.SetColors(hideColor, hideColor);
    }
}
