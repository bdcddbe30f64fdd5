/*
 * Declares two marker attributes that can be placed only on classes and carry no data.
 */
using MelriTec;
using System;

namespace RogueData
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SaveGameIgnoreAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class EcsManagerTrackAttribute : Attribute
    {
    }
}
