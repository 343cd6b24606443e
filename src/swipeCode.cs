using UnityEngine;

public class swipeCode : MonoBehaviour
{
    //boolean hasSwiped to keep track of double detection
    //float distance to store the distance between the original touch and the end point of the swipe.
    private float distance;
    private bool hasSwiped;

    //create new touchpoint
    Touch initialTouch = new Touch();

    //Animator
    public Animator anim2;

    public void jump()
    {

    }

    void Update()
    {
        // Every finger shares one initialTouch and hasSwiped, so a second finger's Began replaces
        // the start point.
        foreach (Touch touch in Input.touches)
        {
            //if there's a new touch, reassign touch point for other methods to use
            if (touch.phase == TouchPhase.Began)
            {
                initialTouch = touch;
            }
            else if (touch.phase == TouchPhase.Moved && !hasSwiped)
            {
                //gets the original position - end position
                float deltaX = initialTouch.position.x - touch.position.x;
                float deltaY = initialTouch.position.y - touch.position.y;

                // Straight-line distance in screen pixels; deltas of 30 and 40 give 50, which
                // passes the 40 threshold.
                distance = Mathf.Sqrt(deltaX * deltaX + deltaY * deltaY);

                //determining whether it is a X/Y axis Swipe
                bool swipeSideways = Mathf.Abs(deltaX) > Mathf.Abs(deltaY);

                if (distance > 40f)
                {
                    // deltaX is start minus current, so a positive value means the finger moved
                    // left.
                    if (swipeSideways && deltaX > 0)
                    {
                        //left swipe

                        GetComponent<Rigidbody>().AddForce(new Vector3(300, 0f, 0f));

                    }
                    else if (swipeSideways && deltaX <= 0)
                    {
                        //right swipe

                        GetComponent<Rigidbody>().AddForce(new Vector3(-300, 0f, 0f));
                    }
                    else if (!swipeSideways && deltaY > 0)
                    {
                        //down swipe
                        transform.Rotate(new Vector3(0, 0, 0));
                    }
                    else if (!swipeSideways && deltaY <= 0)
                    {
                        //up swipe

                        anim2.SetTrigger("Jump");
                    }

                    // One drag fires at most one action until its touch ends.
                    hasSwiped = true;
                }
            }
            else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            {
                initialTouch = new Touch();
                // Clearing on Ended or Canceled lets the next touch swipe again.
                hasSwiped = false;
            }

        }
    }
}
