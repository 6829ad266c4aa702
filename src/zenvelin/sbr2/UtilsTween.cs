using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

namespace zenvelin.sbr2
{

    public class UtilsTween
    {
        /**
         * Kills the specified tween if it's active and then returns it's active state before the kill.
         * If the passed tween object is null then false will be returned.
         */
        public static bool KillIfActive(Tween tween)
        {
            // The state is read before Kill, since a killed tween reports inactive.
            bool wasActive = IsActive(tween);
            if (IsActive(tween))
            {
                tween.Kill();
            }
            return wasActive;
        }

        /// <summary>
        /// Null counts as inactive, so callers can pass unset tweens.
        /// </summary>
        public static bool IsActive(Tween tween)
        {
            return tween != null && tween.IsActive(); 
        }

        /**
         * Kills the specified sequence if it's active and then returns it's active state before the kill.
         * If the passed sequence object is null then false will be returned.
         */
        public static bool KillIfActive(Sequence sequence)
        {
            bool wasActive = IsActive(sequence);
            if (IsActive(sequence))
            {
                sequence.Kill();
            }
            return wasActive;
        }

        public static bool IsActive(Sequence sequence)
        {
            return sequence != null && sequence.IsActive();
        }

        /// <summary>
        /// Creates a delayed "move up (in Y)" animation for the game objects in the list. (game items must be in a VerticalLayoutGroup)
        /// </summary>
        public static Sequence CreateTweenUpWithDelay(IList<GameObject> items, float deltaY, float animationDurationInSec = 0.3f, float delayInSec = 0f, float delayBetweenItems = 0.05f)
        {
            if (items == null || items.Count == 0)
            {
                // Callers get null for an empty list; the IsActive and KillIfActive overloads
                // accept that.
                return null;
            }

            Sequence sequence = DOTween.Sequence();
            int counter = 0;
            for (int i = 0; i < items.Count; i++)
            {
                // Inactive items are skipped and use no delay slot. With delay 0.2 and spacing
                // 0.05, the third active item starts at 0.3.
                if (items[i].activeInHierarchy)
                {
                    // From(true) makes deltaY relative: each item starts offset by deltaY and
                    // moves back to its current local Y.
                    var delayedTween = items[i].transform.DOLocalMoveY(deltaY, animationDurationInSec).From(true).SetEase(Ease.OutQuad);
                    sequence.Insert(delayInSec + counter * delayBetweenItems, delayedTween);
                    counter++;
                }
            }

            return sequence;
        }
    }
}
