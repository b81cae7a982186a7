/*
 * Tests the level select by sending messages to UI_Scene_start and to UI_Scene_start_button
 * objects. The constructor clears PlayerPrefs and requested and attaches the gold label. Each test
 * sends Start itself, so it can save gold or unlocks first. Frame sets Time.deltaTime before
 * Update, which lets a test step a button's cooldown in exact amounts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The level select, through UI_Scene_start and UI_Scene_start_button on GameObjects.
/// </summary>
public class LevelSelectTests
{
    private readonly GameObject select = new GameObject("UI_Scene_start");

    public LevelSelectTests()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.requested = null;
        select.AddComponent<UI_Scene_start>().label_gold = select.AddComponent<UILabel>();
    }

    private static GameObject Button(int num)
    {
        var button = new GameObject("button");
        button.AddComponent<UIButton>();
        var script = button.AddComponent<UI_Scene_start_button>();
        script.Num = num;
        // Only the action button, Num 0, carries a label.
        if (num == 0)
        {
            script.label_use = button.AddComponent<UILabel>();
        }
        button.SendMessage("Start");
        return button;
    }

    /// <summary>
    /// One frame of the given length.
    /// </summary>
    private static void Frame(GameObject o, float seconds)
    {
        Time.deltaTime = seconds;
        o.SendMessage("Update");
        o.SendMessage("LateUpdate");
    }

    [Fact]
    public void Map_button_selects_its_map_with_a_half_second_cooldown()
    {
        select.SendMessage("Start");
        var map3 = Button(3);
        map3.SendMessage("OnClick");
        Assert.Equal(3, UI_Scene_start.Map_ID);
        // A quarter second of the half-second cooldown has passed, so the button is still
        // disabled.
        Frame(map3, 0.25f);
        Assert.False(map3.GetComponent<UIButton>().isEnabled);

        // Clearing the flag shows that the ignored click sets nothing.
        UI_Scene_start.Map_ReTurn_on = false;
        map3.SendMessage("OnClick");
        Assert.False(UI_Scene_start.Map_ReTurn_on);

        // 0.25 + 0.25 = 0.5 seconds, which ends the cooldown.
        Frame(map3, 0.25f);
        Assert.True(map3.GetComponent<UIButton>().isEnabled);
        map3.SendMessage("OnClick");
        Assert.True(UI_Scene_start.Map_ReTurn_on);
    }

    [Fact]
    public void Action_button_follows_gold_unlocks_then_starts()
    {
        // 300 gold is exactly Level_2_UnLock, enough to unlock map 2. At 299, one short, the
        // button turns disabled.
        PlayerPrefs.SetInt("Gold", 300);
        select.SendMessage("Start");
        var action = Button(0);
        Button(2).SendMessage("OnClick");
        Frame(action, 0);
        Assert.Equal("解锁", action.GetComponent<UILabel>().text);
        Assert.True(action.GetComponent<UIButton>().isEnabled);

        UI_Scene_start.Gold = 299;
        Frame(action, 0);
        Assert.Equal("条件不足", action.GetComponent<UILabel>().text);
        Assert.False(action.GetComponent<UIButton>().isEnabled);

        // Unlocking at 500 gold leaves 500 - 300 = 200 and saves Level_2_have as 1. That click
        // does not start the map.
        UI_Scene_start.Gold = 500;
        action.SendMessage("OnClick");
        Assert.Equal(200, UI_Scene_start.Gold);
        Assert.Equal(1, PlayerPrefs.GetInt("Level_2_have"));
        Assert.Equal(200, PlayerPrefs.GetInt("Gold"));
        Assert.False(UI_Scene_start.Start_on);
        Frame(action, 0.5f);
        Assert.Equal("开始", action.GetComponent<UILabel>().text);

        action.SendMessage("OnClick");
        Assert.True(UI_Scene_start.Start_on);
        Frame(action, 0.5f);
        // Start_on stays set, so the map 3 click is ignored and Map_ID stays 2.
        Button(3).SendMessage("OnClick");
        Assert.Equal(2, UI_Scene_start.Map_ID);
    }

    [Fact]
    public void Scene_loads_saved_state_shows_gold_and_loads_the_map_once()
    {
        // With nothing saved, map 1 counts as unlocked and map 2 as locked.
        select.SendMessage("Start");
        Assert.Equal(1, UI_Scene_start.Level_1_have);
        Assert.Equal(0, UI_Scene_start.Level_2_have);

        PlayerPrefs.SetInt("Gold", 700);
        PlayerPrefs.SetInt("Level_3_have", 1);
        // A second Start reads what was saved since and resets Map_ID to 1.
        select.SendMessage("Start");
        Assert.Equal(1, UI_Scene_start.Map_ID);
        Assert.Equal(1, UI_Scene_start.Level_3_have);
        // Start sets Map_ReTurn_on, so the first Update writes the gold to the label.
        select.SendMessage("Update");
        Assert.Equal("700", select.GetComponent<UILabel>().text);

        UI_Scene_start.Map_ID = 2;
        UI_Scene_start.Start_on = true;
        select.SendMessage("Update");
        Assert.Equal("Level_2", SceneManager.requested);
        SceneManager.requested = null;
        // The private on flag stops a second request while Start_on stays true.
        select.SendMessage("Update");
        Assert.Null(SceneManager.requested);
    }
}
