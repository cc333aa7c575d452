// Shared part of the stand-ins for the sign-in and game-server SDK's services (LormeroDataMan,
// LormeroFriends, LormeroNotice, LormeroRanking, LormeroReward): each is made on first use, on an
// object of its own kept across scene loads.
using UnityEngine;

public abstract class LormeroService<T> : MonoBehaviour where T : LormeroService<T>
{
    static T current;

    public static T instance
    {
        get
        {
            if (current == null)
            {
                GameObject go = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(go);
                current = go.AddComponent<T>();
            }
            return current;
        }
    }

    void Awake() { current = (T)this; }
}
