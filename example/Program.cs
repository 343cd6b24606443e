// Does Unity's part: builds the scene, wires the inspector fields and runs one short ride.
using UnityEngine;
using UnityEngine.EventSystems;

var player = new GameObject();
var body = player.AddComponent<Rigidbody>();
var anim = player.AddComponent<Animator>();
var run = player.AddComponent<movingRobo>();
// movingRobo moves the player along z by speed times Time.deltaTime each frame, so 5 × 0.02 gives
// 0.1 per frame and 1 after the first ten frames.
run.speed = 5;
player.AddComponent<speedIncrease>().player = player;
player.AddComponent<swipeCode>().anim2 = anim;
var detector = player.AddComponent<swipeDetector>();
detector.anim2 = anim;
detector.minSwipeDistX = detector.minSwipeDistY = 50;
var tilt = player.AddComponent<leftRight>();
// Host.Frame skips disabled behaviours, so tilt has no effect until something enables leftRight.
tilt.enabled = false;
var kuch = player.AddComponent<kuchBhi>();
var crash = player.AddComponent<trafficCollision>();

var bridge = new GameObject { tag = "bridge" };
bridge.AddComponent<Collider>();
var traffic = new GameObject { tag = "Traffic" };
traffic.AddComponent<Collider>();

var tiltButton = new GameObject();
tiltButton.AddComponent<tiltOn>().low = tilt;
var swipeButton = new GameObject();
swipeButton.AddComponent<swipeOn>().high = tilt;
var wheelie = new GameObject().AddComponent<whellie>();
wheelie.kuchto = kuch;

var youLose = new GameObject();
youLose.AddComponent<youLoseAds>();
// youLose and camera start inactive, and Host.Frame skips every behaviour of an inactive object,
// so youLoseAds does not start yet.
youLose.SetActive(false);
var camera = new GameObject();
camera.SetActive(false);
crash.playerBike = player;
crash.youLose = youLose;
crash.anim = anim;
crash.camera = camera;
PlayerPrefs.SetFloat("Score", 12.7f);

void Show(string step) => System.Console.WriteLine(
    $"{step}: position {player.transform.position}, speed {run.speed}, force {body.force}, " +
    $"Jump {anim.GetBool("Jump")}, booldead {anim.GetBool("booldead")}, leftRight {tilt.enabled}, " +
    $"kuchBhi {kuch.enabled}, player {player.activeSelf}, youLose {youLose.activeSelf}, " +
    $"camera {camera.activeSelf}, timeScale {Time.timeScale}");

// One frame with one touch
void Touch(float x, float y, TouchPhase phase)
{
    Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
    Host.Frame();
    // Clearing the touches afterwards keeps later frames from seeing this touch again.
    Input.touches = new Touch[0];
}

Host.Frames(10);
Show("ride 10 frames");
// Each swipe drags 100 pixels, which is past the 50-pixel minimums set on swipeDetector.
Touch(300, 500, TouchPhase.Began);
Touch(200, 500, TouchPhase.Moved);
Touch(200, 500, TouchPhase.Ended);
Show("swipe left");
Touch(300, 500, TouchPhase.Began);
Touch(300, 600, TouchPhase.Moved);
Touch(300, 600, TouchPhase.Ended);
Show("swipe up");
// SendMessage calls OnTriggerEnter on each player behaviour that has it, passing the bridge's
// collider; behaviours without that method are skipped.
player.SendMessage("OnTriggerEnter", bridge.GetComponent<Collider>());
Host.Frames(10);
Show("bridge, 10 frames");
tiltButton.SendMessage("OnMouseDown");
// With x at -0.5, an enabled leftRight adds -(-0.5) × 10 × 0.02 = 0.1 to x per frame.
Input.acceleration = new Vector3(-0.5f, 0, 0);
Host.Frames(10);
Show("tilt button, tilt left, 10 frames");
swipeButton.SendMessage("OnMouseDown");
Host.Frames(10);
Show("swipe button, 10 frames");
// Host.Frame never sends pointer events, so the handlers are called directly.
wheelie.OnPointerDown(new PointerEventData());
Show($"wheelie down (pressed {whellie.pressed})");
wheelie.OnPointerUp(new PointerEventData());
Show($"wheelie up (pressed {whellie.pressed})");
player.SendMessage("OnTriggerEnter", traffic.GetComponent<Collider>());
Show("traffic");
// At 0.02 seconds a frame, two seconds of game time take 100 frames.
Host.Frames(101);
Show("2 seconds later");
// Behaviours of an object activated during a frame's invokes first run on the next frame, and
// Host.Frame calls Start and Update even when timeScale is 0.
Host.Frame();
Show("lose screen started");
