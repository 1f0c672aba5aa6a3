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
}
