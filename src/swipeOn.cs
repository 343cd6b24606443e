using UnityEngine;

public class swipeOn : MonoBehaviour
{
    public leftRight high;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnMouseDown()
    {
        // Tapping this object's collider disables the assigned leftRight component.
        high.enabled = false;
    }
}
