using UnityEngine;

public class trafficCollision : MonoBehaviour
{
    //Declaring Variables
    public GameObject playerBike;
    public GameObject youLose;
    public Animator anim;
    public GameObject camera;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider col)
    {
        //If collides with Traffic, plays the death animation and shows the lose screen after 2 seconds
        if (col.gameObject.tag == "Traffic")
        {
            anim.SetBool("booldead", true);
            // Invoke uses scaled time, so the two second delay runs while the death animation
            // plays; time freezes only afterward.
            Invoke("InstantiateLose", 2f);
        }
    }
    void timeStop()
    {
        Time.timeScale = 0;
    }

    void InstantiateLose()
    {
        youLose.SetActive(true);
        playerBike.SetActive(false);
        // Play stays frozen until something sets Time.timeScale back above zero.
        Time.timeScale = 0f;
        camera.SetActive(true);

    }
}
