// Replacement for the NGUI toolkit, outside code that no registry serves, written from its callers:
// only the members the scripts use.
using AnimationOrTween;
using UnityEngine;

/// <summary>
/// A button; NGUI sends no click to it while it is disabled.
/// </summary>
public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}

public class UILabel : MonoBehaviour
{
    public string text;
}

/// <summary>
/// Moves a widget between two positions; keeps the way it last played (Toggle before it has played).
/// </summary>
public class TweenPosition : MonoBehaviour
{
    public Direction direction;

    public void PlayForward()
    {
        direction = Direction.Forward;
    }

    public void PlayReverse()
    {
        direction = Direction.Reverse;
    }
}
