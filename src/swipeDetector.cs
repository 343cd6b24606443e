/*
 * Turns a one-finger swipe into player actions: it records where the touch starts and, on release,
 * measures vertical and horizontal travel separately. Upward travel triggers the jump animation
 * and downward travel calls Shrink. Sideways travel pushes the Rigidbody left or right.
 */
using UnityEngine;

public class swipeDetector : MonoBehaviour
{
    /// <summary>
    /// Minimum travel, in screen pixels, that a swipe must exceed on each axis; set in the
    /// Inspector.
    /// </summary>
    public float minSwipeDistY;
    public float minSwipeDistX;

    private Vector2 startPos;

    public Animator anim2;

    void Jump()
    {
        anim2.SetTrigger("Jump");
    }
    void MoveRight()
    {
        // A right swipe pushes along negative x, the opposite of MoveLeft.
        GetComponent<Rigidbody>().AddForce(new Vector3(-300f, 0f, 0f));
    }

    void MoveLeft()
    {
        GetComponent<Rigidbody>().AddForce(new Vector3(300f, 0f, 0f));
    }
    void Shrink()
    {

    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            // Only the first touch is read, so extra fingers are ignored.
            Touch touch = Input.touches[0];

            switch (touch.phase)
            {
                case TouchPhase.Began:
                    startPos = touch.position;
                    break;

                case TouchPhase.Ended:
                    // Zeroing the other axes leaves the absolute vertical travel, e.g. start y 100
                    // and end y 180 give 80.
                    float swipeDistVertical = (new Vector3(0, touch.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;

                    if (swipeDistVertical > minSwipeDistY)
                    {
                        // With minSwipeDistY at 50, that travel of 80 passes, and the positive
                        // sign leads to Jump.
                        float swipeValue = Mathf.Sign(touch.position.y - startPos.y);

                        if (swipeValue > 0)
                        {
                            Jump();

                        }
                        else if (swipeValue < 0)
                        {
                            Shrink();

                        }
                    }

                    // Horizontal travel is checked independently of vertical, so a diagonal swipe
                    // can both jump and push sideways.
                    float swipeDistHorizontal = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;

                    if (swipeDistHorizontal > minSwipeDistX)
                    {
                        float swipeValue = Mathf.Sign(touch.position.x - startPos.x);

                        if (swipeValue > 0)
                        {
                            MoveRight();
                        }
                        else if (swipeValue < 0)
                        {
                            MoveLeft();
                        }

                    }

                    break;
            }
        }
    }

}
