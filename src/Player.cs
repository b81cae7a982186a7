using UnityEngine;

/// <summary>
/// The player; Start_An is set when play starts.
/// </summary>
public class Player : MonoBehaviour
{
    public static bool Start_An;

    // Use this for initialization
    void Start()
    {
        Start_An = false;
    }
}
