using UnityEngine;

// Disabled by whellie while the wheelie button is held
public class kuchBhi : MonoBehaviour
{
}
