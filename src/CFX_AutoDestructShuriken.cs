/*
 * Once enabled, checks the particle system every half second and, when no particles remain (child
 * systems included), deactivates or destroys the object.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{

	public bool OnlyDeactivate;

	void OnEnable()
	{
		StartCoroutine ("CheckIfAlive");
	}

	IEnumerator CheckIfAlive()
	{
		while (true)
		{
			yield return new WaitForSeconds(0.5f);
			if (GetComponent<ParticleSystem>().IsAlive(true) == false)
			{
				if (OnlyDeactivate)
				{
					gameObject.SetActive(false);
				}
				else
					GameObject.Destroy(gameObject);
				break;
			}
		}
	}
}
