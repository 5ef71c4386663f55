/*
 * Swaps every ordinary space in a Text for a no-break space whenever its vertices are marked
 * dirty.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[RequireComponent(typeof(Text))]
public class TrueSpaceComponent : MonoBehaviour
{
    public static readonly string NoBreakingSpace = "\u00A0";
    protected Text text;
    void Awake()
    {
        text = GetComponent<Text>();
        text.RegisterDirtyVerticesCallback(OnTextChange);
    }
    public void OnTextChange()
    {
        // Assigning text dirties it again, but that second callback finds no space and stops.
        if (text.text.Contains(" "))
            text.text = text.text.Replace(" ", NoBreakingSpace);
    }
}
