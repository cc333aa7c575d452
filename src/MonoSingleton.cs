/*
 * Keeps one shared instance of each subclass T in the static _instance field. Accessors find that
 * instance in the scene or, through inst, create it on demand. A later copy that wakes destroys
 * its own GameObject.
 */
using UnityEngine;

public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    protected static T _instance;
    protected MonoSingleton()
    {
    }

    static MonoSingleton()
    {
    }

    public static T inst
    {
        get
        {
            if (_instance==null)
            {
                // Searches the scene for an existing T first. A new GameObject named after the
                // type is created only when none is found.
                _instance = FindObjectOfType(typeof(T)) as T;
				
                if (_instance == null) {
        			_instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }

            }
			
            return _instance;
        }
    }

    /// <summary>
    /// Does the same lookup as inst, but returns null instead of creating an object when no T
    /// exists.
    /// </summary>
    public static T inst_noneCreate
    {
        get
        {
            if (_instance==null)
            {
                _instance = FindObjectOfType(typeof(T)) as T;
            }

            return _instance;
        }
    }



    void Awake() {
  		if (_instance == null) {
             _instance = this as T;
        } else if (_instance != this as T) {
			// The duplicate's whole GameObject is removed at once, so every caller keeps seeing
			// the first instance.
			DestroyImmediate(gameObject);
            return;
        }
    }
}
