/*
 * Turns this object from the Touchpad controller's axes each frame: horizontal input yaws it and
 * vertical input pitches it within fixed limits. Awake must cache the transform before Update
 * reads the axes.
 */
using UnityEngine;
using UnityEngine.UI;
using TouchControlsKit;

namespace Examples
{
    public class FirstPersonExample : MonoBehaviour
    {
        Transform myTransform;
        Transform cameraTransform;
        CharacterController controller;
        float rotation;

        void Awake()
        {
            myTransform = transform;
            cameraTransform = Camera.main.transform;
            controller = GetComponent<CharacterController>();
        }

        void Update()
        {
            float _moveHorizontal = TouchControlsKit.InputManager.GetAxis("Touchpad", "Horizontal");
            float _moveVertical = TouchControlsKit.InputManager.GetAxis("Touchpad", "Vertical");
            // player rotation
            PlayerRotation(_moveHorizontal, _moveVertical);
        }

        void PlayerRotation(float horizontal, float vertical)
        {
            myTransform.Rotate(0f, horizontal * 12f, 0f);
            // Pitch accumulates at 12 degrees per unit of axis and is clamped to plus or minus 60.
            // For example, 55 plus an axis of 1 gives 67, which is clamped to 60 and applied as an
            // X angle of -60.
            rotation = rotation + (vertical * 12);
            rotation = Mathf.Clamp(rotation, -60f, 60f);
            myTransform.localEulerAngles = new Vector3(-rotation, myTransform.localEulerAngles.y, 0);
        }
    }
}
