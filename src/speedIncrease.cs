using UnityEngine;

public class speedIncrease : MonoBehaviour
{
    //Declaring Variables
    movingRobo speedBarhao;
    public GameObject player;

    // Use this for initialization
    void Start()
    {
        //Getting the movingRobo component from the character
        speedBarhao = GetComponent<movingRobo>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider col)
    {
        //If collides with a bridge, speed increases by 1 unit
        if (col.gameObject.tag == "bridge")
        {
            // Each bridge trigger adds one, with no upper limit; movingRobo must sit on this same
            // GameObject.
            speedBarhao.speed++;
        }
    }
}
