/*
 * Gives each MonoBehaviour subclass one shared instance per T. The instance is created on first
 * access by spawning a GameObject named after the type, or claimed in Awake by the first component
 * to wake. The object survives scene loads, and Init runs from Awake. DestroySelf calls Dispose
 * and clears the slot, so the next access creates a new one.
 */
using UnityEngine;

/// <summary>
/// Mono单例基类
/// </summary>
public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T _instance = null;

    public static T Instance //为了兼容代码
    {
        get
        {
            if (_instance == null)
            {
                var go = new GameObject(typeof(T).FullName);
                // AddComponent runs Awake at once, so Init has already run before the getter
                // returns.
                _instance = go.AddComponent<T>();
            }
            return _instance;
        }
    }

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                var go = new GameObject(typeof(T).FullName);
                _instance = go.AddComponent<T>();
            }
            return _instance;
        }
    }

    //控制启动顺序
    public void Startup()
    {

    }

    void Awake()
    {
        // A later copy does not replace the stored instance, but it still becomes persistent and
        // runs Init.
        if (_instance == null)
        {
            _instance = this as T;
        }

        DontDestroyOnLoad(gameObject);

        Init();
    }

    protected virtual void Init()
    {
    }

    public void DestroySelf()
    {
        Dispose();
        _instance = null;
        Destroy(gameObject);
    }

    public virtual void Dispose()
    {

    }
}
