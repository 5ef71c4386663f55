/*
 * Base class that routes Unity's Awake, Start and Update to overridable hooks; SoundStart takes a
 * soundID from SoundManager, so overrides must call the base to get one.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{
    public uint soundID;

    private void Awake()
    {
        SoundAwake();
    }

    private void Start()
    {
        SoundStart();
    }

    private void Update()
    {
        SoundUpdate();
    }

    protected virtual void SoundAwake()
    {

    }

    protected virtual void SoundStart()
    {
        soundID = SoundManager.instance.GetID();
    }

    protected virtual void SoundUpdate()
    {

    }    
}
