/*
 * Sweeps the light's intensity between 0.3 and 0.6 at 0.1 per second, reversing at each bound, so
 * one sweep takes about 3 s.
 */
using System;
using UnityEngine;

[Serializable]
public class LightOscillation : MonoBehaviour
{
	private bool pingPongswitch;

	public virtual void Update()
	{
		if (pingPongswitch == true)
		{
			if (!(light.intensity >= 0.6F))
			{
				light.intensity = light.intensity + 0.1F * Time.deltaTime;
			}
			else
			{
				pingPongswitch = false;
			}
		}
		else if (!(light.intensity <= 0.3F))
		{
			light.intensity = light.intensity - 0.1F * Time.deltaTime;
		}
		else
		{
			pingPongswitch = true;
		}
	}
}
