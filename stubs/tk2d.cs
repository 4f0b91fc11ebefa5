// Stand-in for the 2D Toolkit, not the real one: its camera and anchor as plain components.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
}

public class tk2dCameraAnchor : MonoBehaviour
{
}
