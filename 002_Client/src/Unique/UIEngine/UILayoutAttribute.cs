/*
 * Attribute carrying no data that can be put on a class more than once.
 */
using System;
namespace Unique.UIEngine
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class UILayoutAttribute : Attribute
    {
        public UILayoutAttribute()
        {
        }
    }
}
