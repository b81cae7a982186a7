using UnityEngine;

/// <summary>
/// Starts play once; on is never cleared, so later clicks do nothing.
/// </summary>
public class UI_start_button : MonoBehaviour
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
        if(!on)
        {
            on = true;
            Game.Game_start = true;
            Player.Start_An = true;
        }
    }
}
