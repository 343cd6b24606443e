using UnityEngine;

public class tiltOn : MonoBehaviour
{
    public leftRight low;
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
        // Tapping this object's collider enables the assigned leftRight component.
        low.enabled = true;
    }
}
