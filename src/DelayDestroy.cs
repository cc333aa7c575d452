/*
 * Plays attached audio unless DataSave's b_SBGX flag is set, then destroys the object after
 * delayTime.
 */
using UnityEngine;

public class DelayDestroy : MonoBehaviour {
    public float delayTime = 2.0f;
    void Start() {
        if (audio != null && !MonoSingleton<DataSave>.inst.b_SBGX) {
            audio.Play();
        }
        Destroy(gameObject, delayTime);
    }
}
