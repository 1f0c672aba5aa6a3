// Stand-in for Standard Assets' first-person input script: src/ only turns it on and off.
using UnityEngine;

public class FPSInputController : MonoBehaviour {
}
