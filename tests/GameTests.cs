/*
 * Drives the game scene's scripts on fresh GameObjects, as the example does, and checks their
 * effects through the shared statics, PlayerPrefs, SceneManager.requested and
 * Advertisement.showing. The constructor clears those statics and sends Start. Frame then stands
 * in for the engine's frames. Each test acts through OnClick or a static flag and ends any ad with
 * Advertisement.End, since only End calls the result callback.
 */
using AnimationOrTween;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The game scene's buttons and ads, through the real scripts on GameObjects.
/// </summary>
public class GameTests
{
    private readonly GameObject game = new GameObject("Game");
    private readonly GameObject ads = new GameObject("UnityAdsExample");
    private readonly GameObject video = new GameObject("video");

    public GameTests()
    {
        // xUnit makes a new instance per test, but these values are static and outlive it; an ad
        // left on screen by an earlier test would keep IsReady false.
        PlayerPrefs.DeleteAll();
        SceneManager.requested = null;
        Advertisement.showing = null;
        game.AddComponent<Game>();
        game.AddComponent<Player>();
        ads.AddComponent<UnityAdsExample>();
        video.AddComponent<UIButton>();
        video.AddComponent<UI_video_button>();
        foreach (var o in new[] { game, ads, video })
        {
            o.SendMessage("Start");
        }
    }

    /// <summary>
    /// Unlike Program.Frames, each object gets Update and then LateUpdate before the next object is
    /// run, and Time.deltaTime is left as it was.
    /// </summary>
    private void Frame()
    {
        foreach (var o in new[] { game, ads, video })
        {
            o.SendMessage("Update");
            o.SendMessage("LateUpdate");
        }
    }

    [Fact]
    public void Start_button_starts_play_once()
    {
        var start = new GameObject("start");
        start.AddComponent<UI_start_button>();
        start.SendMessage("Start");
        start.SendMessage("OnClick");
        Assert.True(Game.Game_start);
        Assert.True(Player.Start_An);

        // A second Start on Game, as a reloaded scene would send, clears both flags; the button's
        // second click is then expected to start nothing.
        game.SendMessage("Start");
        Assert.False(Game.Game_start);
        Assert.False(Player.Start_An);
        start.SendMessage("OnClick");
        Assert.False(Game.Game_start);
    }

    [Fact]
    public void Pause_and_resume_swap_which_button_is_shown()
    {
        var pause = new GameObject("pause");
        var resume = new GameObject("resume");
        foreach (var o in new[] { pause, resume })
        {
            o.AddComponent<UIButton>();
            o.AddComponent<TweenPosition>();
        }
        pause.AddComponent<UI_stop_button>().Num = 0;
        resume.AddComponent<UI_stop_button>().Num = 1;

        // Each tuple is (clicked, expected shown, expected hidden). Pause is clicked first and
        // resume second, so the pair swaps and then swaps back, with Game_stop true only after
        // pause.
        foreach (var (click, shown, hidden) in new[] { (pause, resume, pause), (resume, pause, resume) })
        {
            click.SendMessage("OnClick");
            // Both buttons get LateUpdate before their states are checked.
            pause.SendMessage("LateUpdate");
            resume.SendMessage("LateUpdate");
            Assert.Equal(click == pause, Game.Game_stop);
            Assert.True(shown.GetComponent<UIButton>().isEnabled);
            Assert.Equal(Direction.Forward, shown.GetComponent<TweenPosition>().direction);
            Assert.False(hidden.GetComponent<UIButton>().isEnabled);
            Assert.Equal(Direction.Reverse, hidden.GetComponent<TweenPosition>().direction);
        }
    }

    [Fact]
    public void Restart_and_level_buttons_load_their_scene_once()
    {
        var restart = new GameObject("restart");
        restart.AddComponent<UI_restart_button>();
        var level = new GameObject("level");
        level.AddComponent<UI_level_button>();
        // Restart asks for the "restart" scene and level asks for "start". Clearing requested
        // between clicks shows that the second click asks for nothing.
        foreach (var (button, scene) in new[] { (restart, "restart"), (level, "start") })
        {
            button.SendMessage("Start");
            button.SendMessage("OnClick");
            Assert.Equal(scene, SceneManager.requested);
            SceneManager.requested = null;
            button.SendMessage("OnClick");
            Assert.Null(SceneManager.requested);
        }
    }

    [Fact]
    public void Watched_rewarded_video_pays_100_gold_once()
    {
        // The saved 50 plus the 100 reward gives the 150 expected in both PlayerPrefs and
        // UI_Scene_start.Gold.
        PlayerPrefs.SetInt("Gold", 50);
        Frame();
        Assert.True(video.GetComponent<UIButton>().isEnabled);
        video.SendMessage("OnClick");
        Frame();
        Assert.Equal("rewardedVideo", Advertisement.showing);
        Assert.True(Game.Game_stop);
        Assert.False(video.GetComponent<UIButton>().isEnabled);

        Advertisement.End(ShowResult.Finished);
        Assert.Equal(150, PlayerPrefs.GetInt("Gold"));
        Assert.Equal(150, UI_Scene_start.Gold);
        Assert.False(Game.Game_stop);
        Assert.False(UnityAdsExample.on);
        // Even after the ad has ended and play is unpaused, the button is expected to stay
        // disabled a frame later.
        Frame();
        Assert.False(video.GetComponent<UIButton>().isEnabled);
    }

    [Theory]
    [InlineData(1, "rewardedVideo", ShowResult.Skipped)]
    [InlineData(0, "video", ShowResult.Finished)]
    public void Ad_pays_nothing_unless_a_watched_rewarded_video(int num, string placement, ShowResult result)
    {
        // Setting Num and on directly stands for a click. Num 1 shows "rewardedVideo" and Num 0
        // shows "video". Only a finished rewarded video pays, so both cases leave gold at 0 and
        // play unpaused.
        UnityAdsExample.Num = num;
        UnityAdsExample.on = true;
        Frame();
        Assert.Equal(placement, Advertisement.showing);
        Advertisement.End(result);
        Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
        Assert.False(Game.Game_stop);
    }

    [Fact]
    public void Request_with_no_ad_ready_stays_pending_until_one_is()
    {
        // An ad already on screen makes IsReady false. The click's request is expected to wait,
        // with on still set and no pause, until the first frame after End shows it.
        Advertisement.Show("video", new ShowOptions());
        video.SendMessage("OnClick");
        Frame();
        Assert.Equal("video", Advertisement.showing);
        Assert.False(Game.Game_stop);
        Assert.True(UnityAdsExample.on);
        Assert.False(video.GetComponent<UIButton>().isEnabled);

        Advertisement.End(ShowResult.Finished);
        Frame();
        Assert.Equal("rewardedVideo", Advertisement.showing);
        Assert.True(Game.Game_stop);
    }
}
