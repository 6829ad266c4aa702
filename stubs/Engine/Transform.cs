// Stand-in for UnityEngine.Transform: hierarchy and local/world position, rotation and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds each transform's local position, rotation and scale, its parent link and its child
    /// list, and derives world values by walking up the parent chain. Each local setter marks this
    /// transform and all of its descendants as changed. SetParent moves the transform between child
    /// lists, keeps its world pose when asked, and tells the game object when its
    /// active-in-hierarchy state flips.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        private Vector3 localPos = Vector3.zero;
        private Quaternion localRot = Quaternion.identity;
        private Vector3 localScl = Vector3.one;
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform() { }

        /// <summary>Set on every change of this transform or a parent; only user code clears it.</summary>
        public bool hasChanged { get; set; } = true;

        public Transform parent => parentTransform;

        public Vector3 localPosition
        {
            get => localPos;
            set { localPos = value; MarkChanged(); }
        }

        public Quaternion localRotation
        {
            get => localRot;
            set { localRot = value; MarkChanged(); }
        }

        public Vector3 localScale
        {
            get => localScl;
            set { localScl = value; MarkChanged(); }
        }

        public Vector3 localEulerAngles
        {
            get => localRot.eulerAngles;
            set => localRotation = Quaternion.Euler(value);
        }

        public Vector3 position
        {
            get => parentTransform == null ? localPos : parentTransform.TransformPoint(localPos);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRot : parentTransform.rotation * localRot;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        public Vector3 lossyScale => parentTransform == null ? localScl : Vector3.Scale(parentTransform.lossyScale, localScl);

        public Vector3 up => rotation * Vector3.up;

        public Vector3 TransformPoint(Vector3 point)
        {
            var inParent = localPos + localRot * Vector3.Scale(localScl, point);
            return parentTransform == null ? inParent : parentTransform.TransformPoint(inParent);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            var inParent = parentTransform == null ? point : parentTransform.InverseTransformPoint(point);
            var unrotated = Quaternion.Inverse(localRot) * (inParent - localPos);
            return new Vector3(unrotated.x / localScl.x, unrotated.y / localScl.y, unrotated.z / localScl.z);
        }

        /// <summary>Rotation and scale without the position.</summary>
        public Vector3 TransformVector(Vector3 vector)
        {
            var inParent = localRot * Vector3.Scale(localScl, vector);
            return parentTransform == null ? inParent : parentTransform.TransformVector(inParent);
        }

        /// <summary>Turns by the Euler angles (z, then x, then y) around the local axes (Space.Self, the only space the scripts use).</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) =>
            localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        /// <summary>A child by name, or by a path of names separated by '/'.</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (var part in path.Split('/'))
            {
                Transform next = null;
                foreach (var child in current.children)
                {
                    if (child.gameObject.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                    return null;
                current = next;
            }
            return current;
        }

        /// <summary>True for this transform itself and for any descendant of parent.</summary>
        public bool IsChildOf(Transform parent)
        {
            for (var t = this; t != null; t = t.parentTransform)
            {
                if (t == parent)
                    return true;
            }
            return false;
        }

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == parentTransform)
                return;
            var worldPos = position;
            var worldRot = rotation;
            var worldScale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;

            DetachFromParent();
            parentTransform = parent;
            parent?.children.Add(this);

            if (worldPositionStays)
            {
                position = worldPos;
                rotation = worldRot;
                var parentScale = parent == null ? Vector3.one : parent.lossyScale;
                localScale = new Vector3(worldScale.x / parentScale.x, worldScale.y / parentScale.y, worldScale.z / parentScale.z);
            }
            MarkChanged();

            if (wasActive != gameObject.activeInHierarchy && gameObject.activeSelf)
                gameObject.HierarchyActivationChanged(!wasActive);
        }

        internal void DetachFromParent()
        {
            parentTransform?.children.Remove(this);
            parentTransform = null;
        }

        private void MarkChanged()
        {
            hasChanged = true;
            foreach (var child in children)
                child.MarkChanged();
        }

        internal override void DestroyNow()
        {
            Debug.LogError("Destroying the transform component is not allowed.");
        }
    }

    public enum Space
    {
        /// <summary>
        /// Unity's Space also has World (0), which turns about the world axes; this stub has only
        /// Self, and Rotate ignores relativeTo.
        /// </summary>
        Self = 1
    }
}
