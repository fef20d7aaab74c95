using System;

public class TouchMove : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject @object;

	public virtual void Update()
	{
		int num = 0;
		UnityEngine.Touch[] touches = UnityEngine.Input.touches;
		for (int length = ((global::System.Array)touches).Length; num < length; num++)
		{
			UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(touches[num].position);
			UnityEngine.RaycastHit hitInfo = default(UnityEngine.RaycastHit);
			if (UnityEngine.Physics.Raycast(ray, out hitInfo, 100f))
			{
				if (touches[num].phase == UnityEngine.TouchPhase.Began || touches[num].phase == UnityEngine.TouchPhase.Moved)
				{
					UnityEngine.Vector3 v = UnityEngine.Camera.main.transform.InverseTransformPoint(hitInfo.point);
					@object.transform.position = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(touches[num].position.x, touches[num].position.y, v.z - 0.5f));
				}
			}
		}
	}
}
