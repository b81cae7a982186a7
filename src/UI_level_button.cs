using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the "start" scene, the level select.
/// </summary>
public class UI_level_button : MonoBehaviour
{
    private bool on;

    // Use this for initialization
	void Start ()
    {
        on = false;
    }

    // Update is called once per frame
    void Update ()
    {
		
	}

    void OnClick()
    {
        // Guards against loading the scene twice from repeated clicks.
        if (!on)
        {
            on = true;
            SceneManager.LoadScene("start");
        }
    }
}
