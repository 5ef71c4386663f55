/*
 * Drives a rain effect on this object's mesh material from two animation curves, sampling both
 * each frame. It also thickens exponential fog as the rain grows and tracks when the lightning
 * intensity crosses a threshold. If there is no MeshRenderer at Start, the material stays null and
 * Update does nothing.
 */
using UnityEngine;
using DG.Tweening;

public class Rain : MonoBehaviour
{
    public AnimationCurve rainCurve;
    public AnimationCurve lightningCurve;
    public float thunderThreshold = 0.2f;

    private bool isThunder = false;
    private bool isPlayingSound = false;
    private Material material;
    private Color lightingColor = Color.white;

    void Start()
    {
        MeshRenderer render = gameObject.GetComponent<MeshRenderer>();
        if (render != null) material = render.material;
    }

    void Update()
    {
        if (material == null)
        {
            return;
        }

        if (rainCurve != null)
        {
            // Time.time is passed in directly, so the curve is read in seconds since start.
            float rainIntensity = rainCurve.Evaluate(Time.time);
            material.SetFloat("_Intensity", rainIntensity * 0.4f);

            if (RenderSettings.fogMode == FogMode.ExponentialSquared || RenderSettings.fogMode == FogMode.Exponential)
            {
                // Density starts at 0.01 with no rain and rises by 0.02 per unit of intensity; an
                // intensity of 0.5 gives 0.02.
                float fogDensity = 0.01f + rainIntensity * 0.02f;
                RenderSettings.fogDensity = fogDensity;
            }
        }

        if (lightningCurve != null)
        {
            float lightningIntensity = lightningCurve.Evaluate(Time.time);
            material.SetColor("_LightningColor", lightingColor * lightningIntensity);

            isThunder = lightningIntensity > thunderThreshold ? true : false;

            if (isThunder)
            {
                if (!isPlayingSound)
                {
                    isPlayingSound = true;
                }
            }
            else
            {
                isPlayingSound = false;
            }
        }
    }
}
