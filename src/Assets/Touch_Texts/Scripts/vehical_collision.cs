/*
 * Sets the static PlayerCar_Script.isCrashed flag whenever any collision contact touches a
 * collider tagged "trafic". Start loads an audio clip into drumsound.
 */
using System;

public class vehical_collision : UnityEngine.MonoBehaviour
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
			if (contacts[i].otherCollider.tag.Equals("trafic"))
			{
				PlayerCar_Script.isCrashed = true;
			}
		}
	}
}
