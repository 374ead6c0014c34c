/*
 * Turns scene fog on with this trigger's colour and density while a Player-tagged collider is
 * inside it, and turns fog off when that collider leaves.
 */
using UnityEngine;

public class FogTrigger : MonoBehaviour {
    public Color fogColor;
    public float density;
	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            RenderSettings.fog = true;
            RenderSettings.fogColor = fogColor;
            RenderSettings.fogDensity = density;
        }
    }

    void OnTriggerExit(Collider c)
    {
        if (c.tag == "Player")
        {
            RenderSettings.fog = false;
        }
    }
}
