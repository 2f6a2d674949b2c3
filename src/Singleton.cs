using System;

/// <summary>
/// One shared instance made on first use; the type's constructor may be private.
/// </summary>
public class Singleton<T> where T : class
{
    static T instance;
    public static T Instance
    {
        get
        {
            if (instance == null)
                instance = (T)Activator.CreateInstance(typeof(T), true);
            return instance;
        }
    }
}
