/*
 * Moves this object to the target's position each physics step, and copies its rotation when
 * asked.
 */
using UnityEngine;

public class MatchPosition : MonoBehaviour
{
    public Transform transformToMatch;
    public bool MatchRotation;
    
    void FixedUpdate()
    {
        transform.position = transformToMatch.position;
        if(MatchRotation)
        {
            transform.rotation = transformToMatch.rotation;
        }
    }
}
