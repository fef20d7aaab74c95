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
		int num = 0;
		UnityEngine.ContactPoint[] contacts = collision.contacts;
		for (int length = ((global::System.Array)contacts).Length; num < length; num++)
		{
			if (contacts[num].otherCollider.tag.Equals("ground"))
			{
				PlayerCar_Script.isCrashed = true;
			}
		}
	}
}
