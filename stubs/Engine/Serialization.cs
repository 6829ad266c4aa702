// Stand-in for Unity's UnityEngine.Serialization namespace, which a script imports: its attribute for a renamed field's saved value, which no script applies.
using System;

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : Attribute
    {
    }
}
