/*
 * For every touch that begins or moves over a collider within 100 units of the main camera, puts
 * the assigned object under the finger, half a unit nearer the camera than the hit. When several
 * touches qualify in one frame, the last one processed sets the final position.
 */
using System;

public class TouchMove : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject @object;

	public virtual void Update()
	{
		UnityEngine.Touch[] touches = UnityEngine.Input.touches;
		for (int i = 0; i < touches.Length; i++)
		{
			UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(touches[i].position);
			UnityEngine.RaycastHit hitInfo;
			if (UnityEngine.Physics.Raycast(ray, out hitInfo, 100f))
			{
				if (touches[i].phase == UnityEngine.TouchPhase.Began || touches[i].phase == UnityEngine.TouchPhase.Moved)
				{
					// Converting the hit into camera-local space makes v.z its depth along the
					// view axis. ScreenToWorldPoint then places the object at that depth minus 0.5
					// under the touch position.
					UnityEngine.Vector3 v = UnityEngine.Camera.main.transform.InverseTransformPoint(hitInfo.point);
					@object.transform.position = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(touches[i].position.x, touches[i].position.y, v.z - 0.5f));
				}
			}
		}
	}
}
