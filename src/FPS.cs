/*
 * Shows the frame time in seconds, not frames per second, smoothed by a moving average and written
 * to a UI text every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class FPS : MonoBehaviour {
    private float deltaTime = 0.0f;
    public Text t;
    void Update()
    {
        // Each frame closes a tenth of the gap, so from 0 a steady 0.02 gives 0.002 first.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        t.text = deltaTime.ToString();
    }
}
