/*
 * Stores typed values as strings in one string-keyed dictionary, with Set and Get pairs for
 * string, int, float and bool. Setters overwrite an existing key or add a new one. Getters log a
 * warning and return an empty string, 0, 0f or false when the key is missing or its text does not
 * parse. Every setter is virtual, so SetValue and CopyData, which go through them, also trigger
 * any override in a subclass.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Data
{
    /// <summary>
    /// Shared by all typed accessors: a key written as an int can be read as a string, and the
    /// other way round.
    /// </summary>
    public Dictionary<string, string> m_dic = new Dictionary<string, string>();
    public virtual void SetString(string key, string value)
    {
        if (m_dic.ContainsKey(key))
        {
            m_dic[key] = value;
        }
        else
        {
            m_dic.Add(key, value);
        }
    }

    public virtual string GetString(string key)
    {
        string s = string.Empty;
        if (m_dic.ContainsKey(key))
        {
            return m_dic[key];
        }
        else
        {
            Debug.LogWarning("key:" + key + " not found");
        }
        return s;
    }

    public virtual void SetInt(string key, int value)
    {
        if (m_dic.ContainsKey(key))
        {
            m_dic[key] = value.ToString();
        }
        else
        {
            m_dic.Add(key, value.ToString());
        }
    }

    public virtual int GetInt(string key)
    {
        int d = 0;
        if (m_dic.ContainsKey(key))
        {
            // TryParse sets d to 0 on failure, so a non-numeric value returns 0 after the warning.
            if (int.TryParse(m_dic[key], out d))
            {
                return d;
            }
            else
            {
                Debug.LogWarning("key:" + key + " value parse error");
            }
        }
        else
        {
            Debug.LogWarning("key:" + key + " not found");
        }
        return d;

    }

    public virtual void SetFloat(string key, float value)
    {
        if (m_dic.ContainsKey(key))
        {
            // Stored with the current culture's float formatting; GetFloat parses with the current
            // culture as well.
            m_dic[key] = value.ToString();
        }
        else
        {
            m_dic.Add(key, value.ToString());
        }
    }

    public virtual float GetFloat(string key)
    {
        float d = 0f;
        if (m_dic.ContainsKey(key))
        {
            if (float.TryParse(m_dic[key], out d))
            {
                return d;
            }
            else
            {
                Debug.LogWarning("key:" + key + " value parse error");
            }
        }
        else
        {
            Debug.LogWarning("key:" + key + " not found");
        }
        return d;
    }

    public virtual void SetBool(string key, bool value)
    {
        if (m_dic.ContainsKey(key))
        {
            m_dic[key] = value.ToString();
        }
        else
        {
            m_dic.Add(key, value.ToString());
        }
    }

    public virtual bool GetBool(string key)
    {
        bool d = false;
        if (m_dic.ContainsKey(key))
        {
            // bool.TryParse accepts only "True" or "False" in any letter case, so values such as
            // "0" or "1" log a parse error and return false.
            if (bool.TryParse(m_dic[key], out d))
            {
                return d;
            }
            else
            {
                Debug.LogWarning("key:" + key + " value parse error");
            }
        }
        else
        {
            Debug.LogWarning("key:" + key + " not found");
        }
        return d;
    }

    public void Print()
    {
        string s = string.Empty;
        foreach (var item in m_dic)
        {
            s += item.Key + "=" + item.Value + " ";
        }
    }

    protected void SetValue(string key, object value)
    {
        // Dispatches on the runtime type name. Values of any other type, such as double or long,
        // are silently dropped, and a null value throws NullReferenceException at GetType.
        if (value.GetType().ToString().Equals("System.Int32"))
        {
            SetInt(key, (int)value);
        }
        else if (value.GetType().ToString().Equals("System.String"))
        {
            SetString(key, value.ToString());
        }
        else if (value.GetType().ToString().Equals("System.Boolean"))
        {
            SetBool(key, (bool)value);
        }
        else if (value.GetType().ToString().Equals("System.Single"))
        {
            SetFloat(key, (float)value);
        }
    }

    public void CopyData(EntityData entityData)
    {
        foreach (var t in entityData.m_dic)
        {
            int d;
            // Values that parse as int are rewritten through SetInt, except under key "2", which
            // always stays a string. For example, "05" becomes "5" under any other key.
            if (int.TryParse(t.Value, out d) && !t.Key.Equals("2"))
            {
                SetInt(t.Key, d);
            }
            else
            {
                SetString(t.Key, t.Value);
            }
        }

    }
}
