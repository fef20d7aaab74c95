/*
 * Sets the static PlayerCar_Script.isCrashed flag whenever any collision contact touches a
 * collider tagged "ground".
 */
using System;

public class woodcollision : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		UnityEngine.ContactPoint[] contacts = collision.contacts;
		for (int i = 0; i < contacts.Length; i++)
		{
			if (contacts[i].otherCollider.tag.Equals("ground"))
			{
				PlayerCar_Script.isCrashed = true;
			}
		}
	}
}
