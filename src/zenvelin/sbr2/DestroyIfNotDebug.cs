using UnityEngine;

namespace zenvelin.sbr2
{
    public class DestroyIfNotDebug : MonoBehaviour
    {
        public enum ActionIfNotDebug { Destroy, Deactive };

        public ActionIfNotDebug Action;

        /// <summary>
        /// Acts only outside a debug build (a development build or the editor keeps the object).
        /// Destroy takes effect at frame end, while Deactive applies immediately.
        /// </summary>
        public void Awake()
        {
            if (Debug.isDebugBuild)
                return;

            if (Action == ActionIfNotDebug.Destroy)
            {
                Destroy(gameObject);
            }

            if (Action == ActionIfNotDebug.Deactive)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
