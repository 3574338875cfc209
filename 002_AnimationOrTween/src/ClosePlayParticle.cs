/*
 * Plays the ParticleSystem on the scene object named CloseParticle.
 */
using UnityEngine;

public class ClosePlayParticle : MonoBehaviour
{
	public void PlayParticle()
	{
        GameObject.Find("CloseParticle").GetComponent<ParticleSystem>().Play();
	}
}
