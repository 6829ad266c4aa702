/*
 * Shows an average frame rate in a text field, refreshed every UpdateInterval seconds of unscaled
 * time. Each frame adds 1 / unscaledDeltaTime to a sum. When the interval runs out, the sum is
 * divided by the frame count and then reset. A coroutine per frame also sums the reciprocal of the
 * time from Update to the end of that frame.
 */
using System.Collections;
using TMPro;
using UnityEngine;

public class FpsCounter : MonoBehaviour
{
    public TextMeshProUGUI Target;
    public float UpdateInterval = 0.3f;
    
    private float accumfps;
    private int framesSampled;
    private float timeleft;
    private float updateStartTime;
    private float cpuAccum;
    private float tmpFps;
    private float tmpCpuFps;
    private WaitForEndOfFrame WaitEOF;
    private IEnumerator GetUpdateTimeEnumerator;

    private void Start() {
        timeleft = UpdateInterval;

        WaitEOF = new WaitForEndOfFrame();
    }

    private void Update() {
        updateStartTime = Time.realtimeSinceStartup;

        // A finished enumerator does not run again, so each frame starts a new one.
        GetUpdateTimeEnumerator = GetUpdateTime();
        StartCoroutine(GetUpdateTimeEnumerator);

        timeleft -= Time.unscaledDeltaTime;
        // At 60 frames a second this adds about 60 per frame, so 18 frames in 0.3 seconds sum to
        // about 1080 and average to 60.
        accumfps += 1.0f / Time.unscaledDeltaTime;
        ++framesSampled;

        if (timeleft <= 0.0) {
            tmpFps = accumfps / framesSampled;
            tmpCpuFps = cpuAccum / framesSampled;
                
            Target.text = string.Format("{0} FPS", Mathf.RoundToInt(tmpFps));

            // Every sum restarts so the next shown value covers only the next interval.
            timeleft = UpdateInterval;
            accumfps = 0.0f;
            cpuAccum = 0;
            framesSampled = 0;
        }
    }
    
    /// <summary>
    /// Runs after rendering, so the time measured covers the rest of this frame after Update began.
    /// </summary>
    private IEnumerator GetUpdateTime() {
        yield return WaitEOF;

        cpuAccum += 1.0f / (Time.realtimeSinceStartup - updateStartTime);
    }
}
