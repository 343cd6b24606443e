using UnityEngine;

public class movingRobo : MonoBehaviour
{
    //Forward speed, raised by speedIncrease at each bridge
    public float speed;

    // Update is called once per frame
    void Update()
    {
        //Moves the player forward
        transform.Translate(0f, 0f, speed * Time.deltaTime);
    }
}
