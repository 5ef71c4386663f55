/*
 * On the first read of instance, lazily creates a new GameObject named after T's full name and
 * adds a T component to it; Startup, Init and Dispose are empty hooks.
 */
using UnityEngine;

public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    protected Singleton() { }

    public static T instance
    {
        get
        {
            if (Singleton<T>._instance == null)
            {
                GameObject go = new GameObject(typeof(T).FullName);
                Singleton<T>._instance = go.AddComponent<T>();
            }
            return Singleton<T>._instance;
        }
    }


    public void Startup()
    {

    }
    protected virtual void Init()
    {

    }
    public virtual void Dispose()
    {

    }
}
