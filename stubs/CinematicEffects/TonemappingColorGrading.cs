// Stands in for Unity's Cinematic Effects TonemappingColorGrading camera effect (the game only adds it and toggles enabled).
using UnityEngine;

namespace UnityStandardAssets.CinematicEffects
{
    public class TonemappingColorGrading : MonoBehaviour
    {
    }
}
