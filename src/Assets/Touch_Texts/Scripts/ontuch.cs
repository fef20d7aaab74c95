/*
 * Drags a touched object across the horizontal plane using the Camera component on this same
 * object. While the first touch is moving and nothing is held, a ray from the touch picks the hit
 * transform and records its offset from the ray origin. While an object is held, its x and z
 * follow the ray origin plus that offset, and y is kept. When the first touch ends, the object is
 * released.
 */
using System;

public class ontuch : UnityEngine.MonoBehaviour
{
	private UnityEngine.Transform @object;

	private UnityEngine.Vector3 offSet;

	public virtual void Update()
	{
		UnityEngine.Touch[] touches = UnityEngine.Input.touches;
		for (int i = 0; i < touches.Length; i++)
		{
			UnityEngine.Ray ray = GetComponent<UnityEngine.Camera>().ScreenPointToRay(touches[i].position);
			// The phase tests use touch 0, whatever index i is. The ray, however, comes from touch
			// i.
			if (UnityEngine.Input.touchCount > 0 && UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved)
			{
				if (!@object)
				{
					UnityEngine.RaycastHit hitInfo;
					if (UnityEngine.Physics.Raycast(ray, out hitInfo, float.PositiveInfinity))
					{
						@object = hitInfo.transform;
						// The offset is kept so the object does not jump to the ray origin. It is
						// measured from the camera-side ray origin, not from the hit point.
						offSet = @object.position - ray.origin;
					}
				}
			}
			else if (UnityEngine.Input.touchCount > 0 && UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended)
			{
				@object = null;
			}
			if (@object)
			{
				@object.position = new UnityEngine.Vector3(ray.origin.x + offSet.x, @object.position.y, ray.origin.z + offSet.z);
			}
		}
	}
}
