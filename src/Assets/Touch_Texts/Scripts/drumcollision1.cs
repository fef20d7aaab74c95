/*
 * When a collision contact touches a collider tagged "trafic", logs that collider's name, sets the
 * static PlayerCar_Script.isCrashed flag and disables this component. Start loads an audio clip
 * into drumsound.
 */
using System;

public class drumcollision1 : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip drumsound;

	public virtual void Start()
	{
		drumsound = (UnityEngine.AudioClip)UnityEngine.Resources.Load("MetalBarrelHit");
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		UnityEngine.ContactPoint[] contacts = collision.contacts;
		for (int i = 0; i < contacts.Length; i++)
		{
			// Every contact is checked, so one collision with several matching contacts sets the
			// flag several times, with no added effect.
			if (contacts[i].otherCollider.tag.Equals("trafic"))
			{
				print(contacts[i].otherCollider.name);
				PlayerCar_Script.isCrashed = true;
				GetComponent<drumcollision1>().enabled = false;
			}
		}
	}
}
