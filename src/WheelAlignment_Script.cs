/*
 * Keeps a visible wheel matched to its WheelCollider each frame. It casts a ray down from the
 * collider centre over the suspension travel plus the radius. On a hit the wheel sits one radius
 * above the contact point; otherwise it hangs at full suspension extension. The rotation combines
 * the collider's orientation, the steer angle and the accumulated spin, and a slip prefab is
 * spawned when sideways slip exceeds 2.
 */
using System;
using UnityEngine;

[Serializable]
public class WheelAlignment_Script : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;

	public GameObject SlipPrefab;

	private float RotationValue;

	public virtual void Update()
	{
		RaycastHit hit;
		Vector3 colliderCenter = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		if (Physics.Raycast(colliderCenter, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
			transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
		else
			transform.position = colliderCenter - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;

		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0f);
		// rpm times 6 gives degrees per second (360 / 60), so 100 rpm over a 0.02 s frame adds 12
		// degrees of spin.
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;

		WheelHit groundHit;
		CorrespondingCollider.GetGroundHit(out groundHit);
		if (Mathf.Abs(groundHit.sidewaysSlip) > 2f && SlipPrefab)
			Instantiate(SlipPrefab, groundHit.point, Quaternion.identity);
	}

}
