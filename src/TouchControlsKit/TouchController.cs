using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TouchControlsKit
{
    /// <summary>
    /// Touch Controls Kit controller anchors in display coordinates
    /// </summary>
    public enum ControllerAnchor : byte
    {
        /// <summary>
        /// The first six anchors are screen positions; the last three name control roles.
        /// </summary>
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        Aim,
        shoot,
        zoom
    }

    /// <summary>
    /// Sending modes - how send OnControllerChange event
    /// </summary>
    public enum SendingModes : byte
    {
        /// <summary>
        /// These pick which Unity messaging call carries OnControllerChange.
        /// </summary>
        SendMessage,
        SendMessageUpwards,
        BroadcastMessage
    }

    /// <summary>
    /// Controller data
    /// </summary>
    public struct ControllerData
    {
        /// <summary>
        /// Only code in this assembly can read the controller name and axis values.
        /// </summary>
        internal string myName;
        internal float axisX, axisY;
    }

    /// <summary>
    /// Touchpad controller: each frame its axes are the sum of the frame's touch moves times sensitivity.
    /// </summary>
    public class TouchController : MonoBehaviour
    {
        // 0.1: a 10-pixel move is axis 1.
        public float sensitivity = 0.1f;
        internal ControllerData data;

        void Awake()
        {
            data.myName = gameObject.name;
            InputManager.controllers[data.myName] = this;
        }

        void Update()
        {
            data.axisX = 0f;
            data.axisY = 0f;
            foreach (Touch touch in Input.touches)
            {
                data.axisX += touch.deltaPosition.x * sensitivity;
                data.axisY += touch.deltaPosition.y * sensitivity;
            }
        }
    }
}
