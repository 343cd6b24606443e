/*
 * Runs xUnit tests that drive the game behaviours through the stub host. Each test builds objects,
 * feeds in touches, collisions, button messages or frames, and then checks positions, the summed
 * Rigidbody force, animator values, active flags and the counters kept by the ad and leaderboard
 * stubs. The stubs keep their state in static fields, so the constructor, which xUnit runs before
 * each test, resets that state. Expected positions follow from Time.deltaTime being 0.02 per
 * frame, and Touch leaves its touch set for later frames.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using Xunit;

// One class, so the tests run one after another on the stand-ins' static state
public class gameTests
{
    public gameTests()
    {
        Host.Reset();
        // whellie.pressed is static too, so a press left over from one test would carry into the
        // next.
        admob.Admob.ready = AppLovin.preloaded = whellie.pressed = false;
        admob.Admob.shown = AppLovin.shown = Advertisement.shown = 0;
        // The score test compares Social.reported as a whole, so it must start empty.
        Social.reported.Clear();
    }

    /// <summary>
    /// Builds a bare player with the Rigidbody and Animator whose force and values the tests read.
    /// </summary>
    static GameObject Player()
    {
        var player = new GameObject();
        player.AddComponent<Rigidbody>();
        player.AddComponent<Animator>();
        return player;
    }

    /// <summary>
    /// The tagged object joins Host.objects but has no behaviours, so frames do nothing with it;
    /// only its collider is passed on.
    /// </summary>
    static Collider Tagged(string tag) => new GameObject { tag = tag }.AddComponent<Collider>();

    static void Touch(float x, float y, TouchPhase phase)
    {
        Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
        // Unlike the example's helper, this one does not clear the touch, so it stays set until
        // the next call replaces it.
        Host.Frame();
    }

    [Fact]
    public void Bridge_raises_speed_and_the_player_then_moves_further()
    {
        var player = Player();
        var run = player.AddComponent<movingRobo>();
        run.speed = 5;
        player.AddComponent<speedIncrease>();
        // The first frame runs Start on each behaviour before any position is read.
        Host.Frame();
        float before = player.transform.position.z;
        // A tag other than bridge must leave the speed at 5.
        player.SendMessage("OnTriggerEnter", Tagged("road"));
        Assert.Equal(5, run.speed);
        player.SendMessage("OnTriggerEnter", Tagged("bridge"));
        Assert.Equal(6, run.speed);
        Host.Frame();
        // One frame at speed 6 moves 6 × 0.02 = 0.12 along z, checked to 4 decimal places.
        Assert.Equal(6 * Time.deltaTime, player.transform.position.z - before, 4);
    }

    [Fact]
    public void SwipeCode_acts_once_a_drag_past_40_pixels()
    {
        var player = Player();
        var body = player.GetComponent<Rigidbody>();
        player.AddComponent<swipeCode>().anim2 = player.GetComponent<Animator>();
        Touch(100, 100, TouchPhase.Began);
        // A 30-pixel drag from x 100 to x 70 is under 40 and must add no force.
        Touch(70, 100, TouchPhase.Moved);
        Assert.Equal(0, body.force.x);
        Touch(50, 100, TouchPhase.Moved);
        Touch(0, 100, TouchPhase.Moved);
        // Force is a running sum, taken here over both drags past 40 pixels, first 50 and then
        // 100.
        Assert.Equal(300, body.force.x);
        Touch(0, 100, TouchPhase.Ended);
        Touch(100, 100, TouchPhase.Began);
        Touch(150, 100, TouchPhase.Moved);
        // A 50-pixel drag to the right must bring the sum back to 0 after the earlier 300.
        Assert.Equal(0, body.force.x);
        Touch(150, 100, TouchPhase.Canceled);
        // After a Canceled touch, a new Began followed by a 50-pixel upward drag must set Jump.
        Touch(100, 100, TouchPhase.Began);
        Assert.False(player.GetComponent<Animator>().GetBool("Jump"));
        Touch(100, 150, TouchPhase.Moved);
        Assert.True(player.GetComponent<Animator>().GetBool("Jump"));
    }

    [Fact]
    public void SwipeDetector_acts_on_release_past_each_minimum()
    {
        var player = Player();
        var body = player.GetComponent<Rigidbody>();
        var detector = player.AddComponent<swipeDetector>();
        detector.anim2 = player.GetComponent<Animator>();
        detector.minSwipeDistX = detector.minSwipeDistY = 50;
        Touch(100, 100, TouchPhase.Began);
        // A 40-pixel move on each axis is under both 50-pixel minimums, so the release must do
        // nothing.
        Touch(140, 140, TouchPhase.Ended);
        Assert.Equal(0, body.force.x);
        Assert.False(detector.anim2.GetBool("Jump"));
        Touch(100, 100, TouchPhase.Began);
        Touch(200, 100, TouchPhase.Ended);
        // A 100-pixel move to the right must give -300 in x.
        Assert.Equal(-300, body.force.x);
        Touch(100, 100, TouchPhase.Began);
        Touch(0, 100, TouchPhase.Ended);
        // A 100-pixel move to the left must add the opposite push, bringing the sum back to 0.
        Assert.Equal(0, body.force.x);
        Touch(100, 100, TouchPhase.Began);
        Touch(100, 200, TouchPhase.Ended);
        Assert.True(detector.anim2.GetBool("Jump"));
    }

    [Fact]
    public void Tilt_and_swipe_buttons_switch_tilt_steering()
    {
        var player = Player();
        var tilt = player.AddComponent<leftRight>();
        tilt.enabled = false;
        var tiltButton = new GameObject();
        tiltButton.AddComponent<tiltOn>().low = tilt;
        var swipeButton = new GameObject();
        swipeButton.AddComponent<swipeOn>().high = tilt;
        Input.acceleration = new Vector3(-0.5f, 0, 0);
        Host.Frame();
        // While leftRight is disabled, the tilt of -0.5 must leave x at 0.
        Assert.Equal(0, player.transform.position.x);
        tiltButton.SendMessage("OnMouseDown");
        Host.Frame();
        float x = player.transform.position.x;
        // Once leftRight is enabled, one frame adds 0.5 × 10 × 0.02 = 0.1 to x.
        Assert.True(x > 0);
        swipeButton.SendMessage("OnMouseDown");
        Host.Frame();
        // After the swipe button, x must not change any more.
        Assert.Equal(x, player.transform.position.x);
    }

    [Fact]
    public void Traffic_plays_death_then_shows_and_starts_lose_screen_after_2_seconds()
    {
        var player = Player();
        var crash = player.AddComponent<trafficCollision>();
        crash.playerBike = player;
        crash.anim = player.GetComponent<Animator>();
        crash.youLose = new GameObject();
        crash.youLose.AddComponent<youLoseAds>();
        crash.youLose.SetActive(false);
        crash.camera = new GameObject();
        crash.camera.SetActive(false);
        player.SendMessage("OnTriggerEnter", Tagged("bridge"));
        // 110 frames, or 2.2 seconds, after a bridge hit must bring neither the death animation
        // nor the lose screen.
        Host.Frames(110);
        Assert.False(crash.anim.GetBool("booldead"));
        Assert.False(crash.youLose.activeSelf);
        player.SendMessage("OnTriggerEnter", Tagged("Traffic"));
        Assert.True(crash.anim.GetBool("booldead"));
        // 99 frames is about 1.98 seconds, short of the 2-second delay, so nothing may be shown
        // yet.
        Host.Frames(99);
        Assert.False(crash.youLose.activeSelf);
        Assert.Equal(0, Advertisement.shown);
        // Two more frames pass the 2-second mark, and a due Invoke runs at the end of a frame.
        Host.Frames(2);
        Assert.True(crash.youLose.activeSelf);
        Assert.False(player.activeSelf);
        Assert.True(crash.camera.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // youLose was inactive until the last frame, so its behaviours' Start runs only now, and
        // Host.Frame runs it even though timeScale is 0.
        Host.Frame();
        Assert.Equal(1, Advertisement.shown);
    }

    [Fact]
    public void Wheelie_disables_kuchto_while_pressed()
    {
        // pressed is static, so the test reads it through the class.
        var button = new GameObject().AddComponent<whellie>();
        button.kuchto = Player().AddComponent<kuchBhi>();
        button.OnPointerDown(new PointerEventData());
        Assert.True(whellie.pressed);
        Assert.False(button.kuchto.enabled);
        button.OnPointerUp(new PointerEventData());
        Assert.False(whellie.pressed);
        Assert.True(button.kuchto.enabled);
    }

    [Theory]
    [InlineData(true, true, 1, 0, 0)]
    [InlineData(false, true, 0, 1, 0)]
    [InlineData(false, false, 0, 0, 1)]
    public void Lose_screen_shows_exactly_one_ad_in_order(bool admobReady, bool appLovinPreloaded, int admobShown, int appLovinShown, int unityShown)
    {
        admob.Admob.ready = admobReady;
        AppLovin.preloaded = appLovinPreloaded;
        new GameObject().AddComponent<youLoseAds>();
        // One frame runs the Start and Update of youLoseAds; each row allows exactly one network's
        // counter to rise, with AdMob tried first, then AppLovin, then Unity Ads.
        Host.Frame();
        Assert.Equal((admobShown, appLovinShown, unityShown), (admob.Admob.shown, AppLovin.shown, Advertisement.shown));
    }

    [Theory]
    [InlineData(5f, 5L)]
    [InlineData(4.9f, null)]
    [InlineData(null, null)]
    public void Lose_screen_reports_a_best_score_of_5_or_more(float? best, long? expected)
    {
        // With no key set, the stub's GetFloat gives 0, which is below 5.
        if (best != null) PlayerPrefs.SetFloat("Score", best.Value);
        new GameObject().AddComponent<youLoseAds>();
        Host.Frame();
        // Only a best score of 5 or more is expected on the leaderboard named by
        // leader.leaderboard_top_score; a best of 4.9 or a missing score must give no report.
        Assert.Equal(expected == null ? new (long, string)[0] : new[] { (expected.Value, leader.leaderboard_top_score) }, Social.reported);
    }
}
