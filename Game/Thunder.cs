/*
 * Draws a flickering lightning line from this object to targetPoint with a LineRenderer. Every
 * frame it rebuilds ten evenly spaced points toward the target. Until leftTime seconds have passed
 * since Start, each frame jitters those points by a distance-based noise and flips randomly
 * between showColor and hideColor. After that, the line is only set to hideColor and its positions
 * stop changing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Thunder : MonoBehaviour
{
    public Transform targetPoint;
    /// <summary>
    /// Measured in seconds against Time.time.
    /// </summary>
    public float leftTime = 200f; //控制效果持续时间


    private float distance;

    List<Vector3> points;

    LineRenderer line;
    int numberOfPoint;

    float curTime;



    /// <summary>
    /// buf, bi and pointCount are scratch fields reused by creatPointBuf.
    /// </summary>
    Vector3 buf = new Vector3 ();
    float bi;
    float pointCount;
    float noise;

    public Color showColor;
    public Color hideColor;


	

    void Start()
    {//得到两点之间的连线

        line = gameObject.GetComponent<LineRenderer>();

        onStart();
        curTime = Time.time;
    }

    void onStart()
    {
        GetDistance();
        setPointNumber();

        points = new List<Vector3>();
        creatPointBuf();
    }



    void Update()
    {
        // The path is rebuilt every frame, so the line follows both ends as they move.
        onStart();


        // curTime is set once in Start, so onDie runs once leftTime seconds have passed.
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
        
        distance = Vector3.Distance(this.transform.position, targetPoint.position);
        Debug.Log(distance);
        // The jitter grows with distance: at distance 10, noise is 0.3, so each point moves up to
        // 0.3 along x and y.
        noise = distance * 0.03f;
    }

    void setPointNumber()
    {
        numberOfPoint = 10;
        Debug.Log(numberOfPoint);
    }


    void creatPointBuf()
    {
        buf = targetPoint.position - this.transform.position;
        // The count is held as a float so that bi / pointCount is not integer division.
        pointCount = numberOfPoint;

        // Indices 1 to 9 give points at tenths along the path, and the target is added last, for
        // 10 points in total. The start position itself is not among them. For a target 10 units
        // away along x, the points fall at 1, 2, … 9 and then 10.
        for (int i = 1; i < numberOfPoint; i++)
        {
            bi = i;
            points.Add(buf * (bi / pointCount) + transform.position);
            Debug.Log(i/ numberOfPoint);
        }
        points.Add(targetPoint.position);

        
        
    }

    void addNoise()
    {
     

        for (int i = 1; i < points.Count - 1; i++)
        {
            points[i] += Vector3.left * Random.Range(-3 * noise, noise);
            points[i] += Vector3.up * Random.Range(-3 * noise, noise);
        }
    }

    void show()
    {
        // An integer Random.Range excludes its maximum, so this draws -1 or 0 and picks each
        // colour with about equal odds.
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
            // The offsets are new each frame and lie only in x and y, while z keeps the
            // straight-line value.
            line.SetPosition(i, points[i] + Vector3.left * Random.Range(-noise, noise) + Vector3.up * Random.Range(-noise, noise));
        }
        
    }

    void onDie()
    {
        line.SetColors(hideColor, hideColor);
    }


}
