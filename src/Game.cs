using UnityEngine;

/// <summary>
/// The game scene's state: whether play has started and whether it is paused; pays the video reward.
/// </summary>
public class Game : MonoBehaviour
{
    public static bool Game_start;
    public static bool Game_stop;

    // Use this for initialization
    void Start()
    {
        // A restarted or newly loaded game scene starts neither started nor paused.
        Game_start = false;
        Game_stop = false;
    }

    /// <summary>
    /// Adds 100 gold to the saved gold, which the level select shows and spends when it opens again.
    /// </summary>
    public static void GetVideoReWard()
    {
        UI_Scene_start.Gold = PlayerPrefs.GetInt("Gold", 0) + 100;
        PlayerPrefs.SetInt("Gold", UI_Scene_start.Gold);
    }
}
