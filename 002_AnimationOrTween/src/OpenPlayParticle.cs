/*
 * Starts the scene's StarGate particle system a quarter second after Start runs.
 */
using UnityEngine;

public class OpenPlayParticle : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("PlayParticle", 0.25f);
	}
	
    void PlayParticle()
    {
        GameObject.Find("StarGate").GetComponent<ParticleSystem>().Play();
    }
}
