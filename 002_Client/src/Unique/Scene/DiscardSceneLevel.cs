/*
 * Three ordered scene discard levels: Low 0, Mid 1, High 2.
 */
using UnityEngine;
using Lua;
using Unique;
using Unique.Simulator;
using Unique.Web;

namespace Unique.Scene
{
    public enum DiscardSceneLevel
    {
        Low,
        Mid,
        High,
    }
}
