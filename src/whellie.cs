using UnityEngine;
using UnityEngine.EventSystems;

public class whellie : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
    /// <summary>
    /// Static, so every instance shares one flag, which stays true until a pointer-up arrives.
    /// </summary>
    public static bool pressed = false;
    public kuchBhi kuchto;

    void Start()
    {
    }

    // Change the bool to true when button is pressed
    public void OnPointerDown(PointerEventData eventData)
    {
        pressed = true;
        // kuchto stays disabled for the whole press and is enabled again on release.
        kuchto.enabled = false;
    }

    // Change the bool to false when you stop clicking the button
    public void OnPointerUp(PointerEventData eventData)
    {
        pressed = false;
        kuchto.enabled = true;
    }

    void Update()
    {
        if (pressed == false)
        {
            return;
        }
    }
}
