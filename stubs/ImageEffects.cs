// Stand-ins for the camera's image effects, a renderer's work: only their enabled switch is used.
using UnityEngine;

public class AmplifyColorEffect : MonoBehaviour { }

public class MobileBloom : MonoBehaviour { }
