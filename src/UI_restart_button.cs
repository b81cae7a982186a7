using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the "restart" scene.
/// </summary>
public class UI_restart_button : MonoBehaviour
{

    private bool on;

    // Use this for initialization
    void Start()
    {
        on = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        // Guards against loading the scene twice from repeated clicks.
        if (!on)
        {
            on = true;
            SceneManager.LoadScene("restart");
        }
    }
}
