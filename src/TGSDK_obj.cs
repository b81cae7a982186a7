using UnityEngine;

/// <summary>
/// The other ad system; on is set while it is busy, so the video button stays disabled.
/// </summary>
public class TGSDK_obj : MonoBehaviour
{
    public static bool on;
}
