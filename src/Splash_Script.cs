using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash_Script : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Goes to "MainManue" after 3 seconds.
        Invoke("Next_Scene", 3);
    }
    void Next_Scene()
    {
        SceneManager.LoadScene("MainManue");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
