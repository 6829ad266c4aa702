// Stand-in for Unity's UnityEngine.Serialization namespace: the attribute that keeps a renamed field's saved value.
using System;

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public string oldName { get; }

        public FormerlySerializedAsAttribute(string oldName) { this.oldName = oldName; }
    }
}
