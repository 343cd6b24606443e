using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Both methods are empty, so attaching this component has no runtime effect.
/// </summary>
public class youWonAds : MonoBehaviour

{

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
