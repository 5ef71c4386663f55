/*
 * Counts rendered frames and, once more than updateInterval seconds of real time have passed,
 * writes their average rate into the FpsText label.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowFPS : MonoBehaviour
{

    public float updateInterval = 0.5F;

    private double lastInterval;

    private int frames = 0;

    private float fps;

    private Text m_fpsText;

    void Start()
    {
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
        // A GameObject named FpsText with a Text component must exist, or this throws.
        m_fpsText = GameObject.Find("FpsText").GetComponent<Text>();
    }

    void Update()
    {
        ++frames;
        float timeNow = Time.realtimeSinceStartup;
        if (timeNow > lastInterval + updateInterval)
        {
            // For example, 31 frames in 0.52 s gives 59.6, shown as "FPS:60".
            fps = (float)(frames / (timeNow - lastInterval));
            frames = 0;
            lastInterval = timeNow;

            m_fpsText.text = "FPS:" + fps.ToString("f0");
        }

    }
}
