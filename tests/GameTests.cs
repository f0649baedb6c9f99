/*
 * Checks the game's scripts against the stub engine, rebuilding the scene before each test so
 * objects and coroutines start fresh. Build does not clear PlayerPrefs or unlocked achievements,
 * and Engine and Scene are static, so parallel runs are turned off and an achievement checked as
 * locked must not be unlocked by an earlier test. Most tests advance time with Run and deliver
 * physics and pointer events by calling the handlers directly.
 */
using System.Linq;
using RootMotion.Dynamics;
using Steamworks.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static Scene;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests() => Build();

    [Fact]
    public void Button_sinks_downDistance_however_often_entered_and_returns_on_exit()
    {
        // One frame first, so the button's Start runs before any trigger message, since
        // Engine.Frame starts scripts only inside a frame.
        Run(0.02f);
        button.SendMessage("OnTriggerEnter", feet);
        button.SendMessage("OnTriggerExit", feet);
        Run(0.1f);
        button.SendMessage("OnTriggerEnter", feet);
        Run(0.3f);
        // Entered twice, the button still sits exactly downDistance, 0.1, below where it started.
        Assert.Equal(-0.1f, button.transform.position.y);
        button.SendMessage("OnTriggerExit", feet);
        Run(0.3f);
        Assert.Equal(0f, button.transform.position.y, 4);
    }

    [Fact]
    public void Wall_waits_out_its_delay_then_turns_at_xMax_and_xMin()
    {
        // The checkpoints fall at 1.9, 2.6 and 5.2 seconds of total play.
        Run(1.9f);
        Assert.Equal(0f, wall.transform.position.x);
        Run(0.7f);
        Assert.InRange(wall.transform.position.x, 4.5f, 5.2f);
        Run(2.6f);
        Assert.InRange(wall.transform.position.x, 0.01f, 2f);
    }

    [Fact]
    public void Phone_shows_when_it_rings_and_hides_after_8_seconds()
    {
        // 395 frames, then 10 more, so the two checks land at 7.9 and 8.1 seconds.
        Run(7.9f);
        Assert.True(ringing.activeSelf);
        Run(0.2f);
        Assert.False(ringing.activeSelf);
    }

    [Fact]
    public void Only_an_object_tagged_Seagull_unlocks_its_achievement()
    {
        Collision hit = new Collision { gameObject = player };
        seagull.tag = "Untagged";
        seagull.SendMessage("OnCollisionEnter", hit);
        Assert.False(new Achievement("SEAGULL").State);
        seagull.tag = "Seagull";
        seagull.SendMessage("OnCollisionEnter", hit);
        Assert.True(new Achievement("SEAGULL").State);
    }

    [Fact]
    public void Cliff_kills_the_puppet_tagged_Crash_instead_of_the_assigned_one()
    {
        PuppetMaster assigned = new GameObject("Assigned").AddComponent<PuppetMaster>();
        cliff.GetComponent<push_cliff>().Set("puppetM", assigned);
        Run(0.02f);
        cliff.SendMessage("OnCollisionEnter", new Collision { gameObject = player });
        Assert.Equal(PuppetMaster.State.Dead, puppet.state);
        Assert.Equal(PuppetMaster.State.Alive, assigned.state);
    }

    [Fact]
    public void Menu_grows_on_click_and_hover_and_shrinks_back_on_exit()
    {
        Run(0.02f);
        tween.uiScale();
        item.GetComponent<IPointerEnterHandler>().OnPointerEnter(null);
        Run(0.5f);
        // Hovering scales the item to 1.3 and plays its one clip, while the Play button keeps its
        // own 1.2.
        Assert.Equal(1.3f, item.transform.localScale.x, 3);
        Assert.Single(audio.played);
        item.GetComponent<IPointerExitHandler>().OnPointerExit(null);
        Run(0.5f);
        Assert.Equal(1f, item.transform.localScale.x, 3);
        Assert.Equal(1.2f, tween.transform.localScale.x, 3);
    }

    [Fact]
    public void Back_doors_show_only_while_backD_is_1_and_reset_deletes_it()
    {
        PlayerPrefs.SetInt("backD", 1);
        Run(0.02f);
        Assert.True(doors.activeSelf);
        // Build keeps PlayerPrefs, so the second scene sees only what DelPref left.
        reset.DelPref();
        Build();
        Run(0.02f);
        Assert.False(doors.activeSelf);
    }

    [Fact]
    public void End_screen_shows_the_time_played_and_unlocks_only_a_good_run()
    {
        save.failed = true;
        // 90061 seconds is 25 h, 1 min and 1 s, shown as 25:01:01 with hours running past 24.
        save.timePlayed = 90061;
        end.SetActive(true);
        Run(0.02f);
        Assert.True(!good.enabled && bad.enabled && !new Achievement("FINISHED").State);
        Assert.Equal("25:01:01", time.text);
        Build();
        // About 2.5 seconds pass before the end screen opens, shown as 00:00:02.
        Run(2.5f);
        end.SetActive(true);
        Run(0.02f);
        Assert.True(good.enabled && !bad.enabled && new Achievement("FINISHED").State);
        Assert.Equal("00:00:02", time.text);
    }

    [Fact]
    public void Island_fills_its_terrain_with_noise_heights_of_the_configured_size()
    {
        Run(0.02f);
        float[] inside = terrain.terrainData.GetHeights(0, 0, 256, 256).Cast<float>().ToArray();
        Assert.True(inside.Distinct().Count() > 1 && inside.All(h => h > 0 && h <= 1.75f));
        // The stub's GetHeights gives 0 for points never set, so a zero just past column 255 shows
        // nothing was written beyond the 256-wide area.
        Assert.Equal(0f, terrain.terrainData.GetHeights(256, 255, 1, 1)[0, 0]);
    }
}
