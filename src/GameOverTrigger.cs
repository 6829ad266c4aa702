/*
 * Flags when this object's trigger collider touches any collider on the game-over layers and keeps
 * the collider that caused the hit. The flag stays set until nothing on those layers touches any
 * more or Reset is called.
 */
using UnityEngine;

public class GameOverTrigger : MonoBehaviour
{
    public LayerMask gameOverLayers;
    [HideInInspector]
    public bool IsTouching;
    [HideInInspector]
    public Collider2D Other;
    
    private void OnTriggerEnter2D(Collider2D other) {
        // The layer test covers the whole collider, not only other, so Other is whichever collider
        // entered while a game-over layer was touching.
        if (other.gameObject != null) {
            var collider = GetComponent<Collider2D>();
            if (collider.IsTouchingLayers(gameOverLayers)) {
                Other = other;
                IsTouching = true;
            }
        }
    }
    
    private void OnTriggerExit2D() {
        // Another collider may leave while a game-over layer still touches.
        if (!GetComponent<Collider2D>().IsTouchingLayers(gameOverLayers)) {
            IsTouching = false;
        }
    }

    public void Reset() {
        IsTouching = false;
        Other = null;
    }
}
