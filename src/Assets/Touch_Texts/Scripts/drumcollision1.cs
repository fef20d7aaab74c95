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
		int num = 0;
		UnityEngine.ContactPoint[] contacts = collision.contacts;
		for (int length = ((global::System.Array)contacts).Length; num < length; num++)
		{
			if (contacts[num].otherCollider.tag.Equals("trafic"))
			{
				print(contacts[num].otherCollider.name);
				PlayerCar_Script.isCrashed = true;
				((UnityEngine.Behaviour)(drumcollision1)GetComponent(typeof(drumcollision1))).enabled = false;
			}
		}
	}
}
