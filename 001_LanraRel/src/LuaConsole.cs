/*
 * Declares LuaConsole, a Unity MonoBehaviour component with no fields or methods.
 */
using UnityEngine;
using LuaInterface;

public class LuaConsole : MonoBehaviour
{
}
