using UnityEngine;

public class leftRight : MonoBehaviour
{
    // Update is called once per frame, while tiltOn has enabled this
    void Update()
    {
        //Tilting left (negative x) moves the player left, which is +x as in swipeCode
        transform.Translate(-Input.acceleration.x * 10f * Time.deltaTime, 0f, 0f);
    }
}
