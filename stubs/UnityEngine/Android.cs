// Stand-in for AndroidJavaObject/AndroidJavaClass: a Java class name reaches the .NET type of the same full name (the stand-ins in stubs/Android).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        readonly string className;
        internal readonly Type type;
        internal object instance;

        // new AndroidJavaObject(className, args): constructs the stand-in type with those arguments.
        public AndroidJavaObject(string className, params object[] args) : this(className)
        {
            if (type == null) return;
            try
            {
                instance = Activator.CreateInstance(type, Unwrap(args));
            }
            catch (Exception e)
            {
                Debug.LogWarning("AndroidJavaObject: cannot construct " + className + ": " + (e.InnerException ?? e).Message);
            }
        }

        internal AndroidJavaObject(string className)
        {
            this.className = className;
            type = FindType(className);
            // An unknown class only logs a warning in this stub, and later calls then give null or
            // default; Unity throws an AndroidJavaException instead.
            if (type == null) Debug.LogWarning("AndroidJavaObject: no class " + className);
        }

        internal AndroidJavaObject(object instance)
        {
            this.instance = instance;
            type = instance.GetType();
            className = type.FullName;
        }

        public void Call(string methodName, params object[] args) => Invoke(methodName, false, args);

        public T Call<T>(string methodName, params object[] args) => Convert<T>(Invoke(methodName, false, args));

        public T CallStatic<T>(string methodName, params object[] args) => Convert<T>(Invoke(methodName, true, args));

        object Invoke(string methodName, bool isStatic, object[] args)
        {
            if (type == null || (!isStatic && instance == null)) return null;
            args = Unwrap(args ?? new object[0]);
            BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            foreach (MethodInfo m in type.GetMethods(flags))
            {
                // Overloads are matched by name and argument count only, taking the first that
                // fits, whereas Unity builds a JNI signature from the argument types.
                if (m.Name != methodName || m.GetParameters().Length != args.Length) continue;
                try
                {
                    return m.Invoke(isStatic ? null : instance, ConvertArgs(m.GetParameters(), args));
                }
                catch (TargetInvocationException e)
                {
                    // An exception from the called method is logged and swallowed here, while
                    // Unity rethrows a Java exception as an AndroidJavaException.
                    Debug.Exception(e.InnerException ?? e);
                    return null;
                }
                catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
                {
                    Debug.LogWarning("AndroidJavaObject: bad arguments for " + className + "." + methodName + ": " + e.Message);
                    return null;
                }
            }
            // A missing method only logs and gives null (default for Call<T>) in this stub, where
            // Unity throws an AndroidJavaException.
            Debug.LogWarning("AndroidJavaObject: no method " + className + "." + methodName + " with " + args.Length + " arguments");
            return null;
        }

        internal static T Convert<T>(object value)
        {
            if (value == null) return default;
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)(value as AndroidJavaObject ?? new AndroidJavaObject(value));
            if (value is T t) return t;
            try
            {
                return (T)System.Convert.ChangeType(value, typeof(T));
            }
            catch (Exception)
            {
                Debug.LogWarning("AndroidJavaObject: cannot convert " + value.GetType().Name + " to " + typeof(T).Name);
                return default;
            }
        }

        static object[] ConvertArgs(ParameterInfo[] parameters, object[] args)
        {
            var result = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                Type p = parameters[i].ParameterType;
                object a = args[i];
                result[i] = a == null || p.IsInstanceOfType(a) ? a : System.Convert.ChangeType(a, p);
            }
            return result;
        }

        static object[] Unwrap(object[] args)
        {
            var result = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                result[i] = args[i] is AndroidJavaObject j ? j.instance : args[i];
            return result;
        }

        static Type FindType(string className)
        {
            lock (types)
            {
                if (types.TryGetValue(className, out Type found)) return found;
                foreach (Assembly asm in System.Runtime.Loader.AssemblyLoadContext.GetLoadContext(typeof(AndroidJavaObject).Assembly).Assemblies)
                {
                    found = asm.GetType(className);
                    if (found != null) break;
                }
                types[className] = found;
                return found;
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        // A static field or property of the stand-in class.
        public T GetStatic<T>(string fieldName)
        {
            if (type == null) return default;
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Static;
            FieldInfo f = type.GetField(fieldName, flags);
            if (f != null) return Convert<T>(f.GetValue(null));
            PropertyInfo p = type.GetProperty(fieldName, flags);
            if (p != null) return Convert<T>(p.GetValue(null));
            Debug.LogWarning("AndroidJavaClass: no static " + type.FullName + "." + fieldName);
            return default;
        }
    }
}
