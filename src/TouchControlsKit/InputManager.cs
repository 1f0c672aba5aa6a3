using System.Collections.Generic;

namespace TouchControlsKit
{
    /// <summary>
    /// Answers the axes of the controllers by name.
    /// </summary>
    public static class InputManager
    {
        // A level reload's new controller takes its name over from the old one.
        internal static Dictionary<string, TouchController> controllers = new Dictionary<string, TouchController>();

        /// <summary>
        /// "Horizontal" is the controller's axisX, "Vertical" its axisY; 0 when no controller has that name.
        /// </summary>
        public static float GetAxis(string controllerName, string axisName)
        {
            TouchController controller;
            if (!controllers.TryGetValue(controllerName, out controller)) return 0f;
            if (axisName == "Horizontal") return controller.data.axisX;
            if (axisName == "Vertical") return controller.data.axisY;
            return 0f;
        }
    }
}
