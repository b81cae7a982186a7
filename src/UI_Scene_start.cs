using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The level select: loads the gold and the unlock flags, holds the unlock prices, shows the gold and
/// loads the selected map's scene once a start is asked for.
/// </summary>
public class UI_Scene_start : MonoBehaviour
{
    public static int Map_ID;
    public static int Gold;

    /// <summary>
    /// 1 when the map is unlocked, 0 when it is locked; saved in PlayerPrefs under the same name.
    /// </summary>
    public static int Level_1_have;
    public static int Level_2_have;
    public static int Level_3_have;
    public static int Level_4_have;
    public static int Level_5_have;
    public static int Level_6_have;
    public static int Level_7_have;
    public static int Level_8_have;
    public static int Level_9_have;

    /// <summary>
    /// The gold each map costs to unlock; map 1 is free.
    /// </summary>
    public static int Level_2_UnLock = 300;
    public static int Level_3_UnLock = 600;
    public static int Level_4_UnLock = 900;
    public static int Level_5_UnLock = 1200;
    public static int Level_6_UnLock = 1500;
    public static int Level_7_UnLock = 1800;
    public static int Level_8_UnLock = 2100;
    public static int Level_9_UnLock = 2400;

    /// <summary>
    /// Set by the action button; stays set until the scene is left, so later clicks are ignored.
    /// </summary>
    public static bool Start_on;
    /// <summary>
    /// Set by every accepted click; Update shows the gold again and clears it.
    /// </summary>
    public static bool Map_ReTurn_on;

    public UILabel label_gold;

    /// <summary>
    /// Set once the map's scene is asked for, so it is loaded only once.
    /// </summary>
    private bool on;

    // Use this for initialization
    void Start()
    {
        on = false;
        Map_ID = 1;
        Start_on = false;
        Gold = PlayerPrefs.GetInt("Gold", 0);
        // Map 1 is always unlocked and never saved.
        Level_1_have = 1;
        Level_2_have = PlayerPrefs.GetInt("Level_2_have", 0);
        Level_3_have = PlayerPrefs.GetInt("Level_3_have", 0);
        Level_4_have = PlayerPrefs.GetInt("Level_4_have", 0);
        Level_5_have = PlayerPrefs.GetInt("Level_5_have", 0);
        Level_6_have = PlayerPrefs.GetInt("Level_6_have", 0);
        Level_7_have = PlayerPrefs.GetInt("Level_7_have", 0);
        Level_8_have = PlayerPrefs.GetInt("Level_8_have", 0);
        Level_9_have = PlayerPrefs.GetInt("Level_9_have", 0);
        Map_ReTurn_on = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Map_ReTurn_on)
        {
            Map_ReTurn_on = false;
            label_gold.text = Gold.ToString();
        }

        if (Start_on && !on)
        {
            on = true;
            SceneManager.LoadScene("Level_" + Map_ID);
        }
    }
}
