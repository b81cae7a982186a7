/*
 * Pairs a stop button (Num 0) and a resume button (Num 1) around the static Game.Game_stop flag:
 * clicking one sets or clears the flag. Every LateUpdate, each button that can act is enabled and
 * plays its TweenPosition forward, and the other is disabled and plays it in reverse.
 */
using UnityEngine;

public class UI_stop_button : MonoBehaviour
{

    public int Num;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void LateUpdate()
    {
        // This runs every frame, so PlayForward or PlayReverse is requested each frame, not only
        // when Game_stop changes.
        switch (Num)
        {
            case 0:
                if (Game.Game_stop)
                {
                    GetComponent<UIButton>().isEnabled = false;
                    GetComponent<TweenPosition>().PlayReverse();
                }

                if (!Game.Game_stop)
                {
                    GetComponent<UIButton>().isEnabled = true;
                    GetComponent<TweenPosition>().PlayForward();
                }
                break;

            case 1:
                if (!Game.Game_stop)
                {
                    GetComponent<UIButton>().isEnabled = false;
                    GetComponent<TweenPosition>().PlayReverse();
                }

                if (Game.Game_stop)
                {
                    GetComponent<UIButton>().isEnabled = true;
                    GetComponent<TweenPosition>().PlayForward();
                }
                break;
        }
    }

    void OnClick()
    {
        switch (Num)
        {
            case 0:
                Game.Game_stop = true;
                break;
            case 1:
                Game.Game_stop = false;
                break;
        }
    }
}
