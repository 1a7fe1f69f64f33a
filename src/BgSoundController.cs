/*
 * Keeps a single background-sound object alive across scene loads. Any later copy destroys itself
 * in Awake, so Instance keeps returning the first one.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {

    private static BgSoundController instance = null;

    public static BgSoundController Instance
    {

        get
        {
            return instance;
        }
    }

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(this.gameObject);
    }
}
