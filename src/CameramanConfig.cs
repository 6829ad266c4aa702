/*
 * Holds the camera tuning values as an asset that can be created from the Configs menu, grouped
 * under inspector headers for movement, position, focus area, distance limits and extra distance.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "CameramanConfig", menuName = "Configs/CameramanConfig", order = 3)]
public class CameramanConfig : ScriptableObject
{
    /// <summary>
    /// Range attributes only bound the inspector sliders; values set from code are not clamped.
    /// </summary>
    [Header("Camera Movement")] 
    [Range(0f, 200f)] public float FollowSpeedPosition = 8;
    /// <summary>
    /// This field has no Range, so the inspector accepts any value.
    /// </summary>
    public float MaxFollowSpeedPosition = 200;
    [Range(0f, 20f)] public float FollowSpeedZoom = 8;
    [Range(0f, 6f)]public float FollowSpeedChangeRevertDuration = 1;
    public Vector2 SafeZoneMargins = new Vector2(0.2f, 0.2f);
    
    [Header("Position")]
    [Range(0f, 4f)]public float PositionVelocityAvgSec = 1;
    [Range(0f, 2f)]public float PositionVelocityMultiplier = 0.4f;
    [Range(0f, 4f)]public float PositionDirectionAvgSec = 1;
    [Range(0f, 20f)]public float PositionDirectionMultiplier = 7;
    [Range(0f, 6f)]public float PositionDistanceToGroundAvgSec = 1;
    
    [Header("Focus Area")]
    [Range(0f, 4f)]public float FocusVelocityAvgSec = 1;
    [Range(0f, 2f)]public float FocusVelocityMultipler = 1;
    [Range(0f, 4f)]public float FocusDirectionAvgSec = 1;
    [Range(0f, 10f)]public float FocusDirectionMultipler = 7;
    [Range(0f, 4f)]public float FocusDistanceToGroundAvgSec = 0.5f;
    
    [Header("Min /Max")]
    [Range(0f, 15f)]public float MinDistance = 10;
    [Range(15f, 55f)]public float MaxDistance = 25;
    [Range(0f, 200f)]public float GliderMaxDistanceIncrease = 15;
    
    [Header("ExtraDistance")]
    [Range(0f, 30f)]public float ExtraDistance = 3;
    
}
