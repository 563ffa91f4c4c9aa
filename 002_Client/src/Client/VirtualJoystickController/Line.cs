/*
 * Three float coefficients describing a line for the joystick controller.
 */
using Unique;
using UnityEngine;

namespace Client.VirtualJoystickController
{
    struct Line
    {
        public float a;
        public float b;
        public float c;
    }
}
