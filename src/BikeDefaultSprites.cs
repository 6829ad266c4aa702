/*
 * Swaps a bike's body and wheel sprites to match a chosen bike and the popped state of each tyre.
 * Every public call changes one piece of state and then calls UpdateSprites, which reads the same
 * index from the five sprite arrays.
 */
using UnityEngine;

public class BikeDefaultSprites: MonoBehaviour, IBikeSprites
{
    public SpriteRenderer Body;
    public SpriteRenderer Back;
    public SpriteRenderer FrontWheel;
    public SpriteRenderer BackWheel;
    public Sprite[] BodySprites;
    public Sprite[] FrontWheelNormalSprites;
    public Sprite[] FrontWheelPoppedSprites;
    public Sprite[] BackWheelNormalSprites;
    public Sprite[] BackWheelPoppedSprites;
    protected int bikeIndex;
    protected bool poppedFront;
    protected bool poppedBack;

    /// <summary>
    /// Each array needs an entry at bikeIndex. A popped flag picks the popped wheel array over the
    /// normal one for that wheel.
    /// </summary>
    public void UpdateSprites() {
        FrontWheel.sprite = poppedFront ? FrontWheelPoppedSprites[bikeIndex] : FrontWheelNormalSprites[bikeIndex];
        BackWheel.sprite = poppedBack ? BackWheelPoppedSprites[bikeIndex] : BackWheelNormalSprites[bikeIndex];
        Body.sprite = BodySprites[bikeIndex];
    }

    /// <summary>
    /// The bike number is one-based, so BikeNr(1) reads index 0 of every array.
    /// </summary>
    public void BikeNr(int bikeNr) {
        bikeIndex = bikeNr - 1;
        UpdateSprites();
    }

    public void Normal() {
        poppedFront = false;
        poppedBack = false;
        
        UpdateSprites();
    }
    
    /// <summary>
    /// Only the front flag is set; a popped back tyre stays popped until Normal clears both.
    /// </summary>
    public void PoppedFront() {
        poppedFront = true;

        UpdateSprites();
    }
    
    public void PoppedBack() {
        poppedBack = true;

        UpdateSprites();
    }
        
}
