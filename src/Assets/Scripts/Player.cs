/// <summary>
/// Drives a wheeled vehicle from the Vertical and Horizontal input axes and endlessly recycles six
/// track segments along the z axis. Start lowers the rigidbody's center of mass and lays track2 to
/// track5 out one track width apart. Each Update derives speed and engine rpm from the rigidbody
/// and the back wheel, lets ShiftGears pick a gear, sets engine pitch and body tilt, applies torque
/// and speed-dependent steering, then calls RepeatTrack. RepeatTrack moves the segment just passed
/// to the front of the line. The onTrack flags hold exactly one true value, marking the current
/// segment in a six-step ring, and trackCounter counts the segments passed.
/// </summary>
public class Player : UnityEngine.MonoBehaviour
{
	public UnityEngine.WheelCollider FrontWheel;

	public UnityEngine.WheelCollider BackWheel;

	public float[] GearRatio;

	public int CurrentGear;

	/// <summary>
	/// Rigidbody speed multiplied by 3. It is compared with the steering thresholds 30, 60, 100 and
	/// 150.
	/// </summary>
	private float CurSpeed;

	/// <summary>
	/// Starts at 0 and is only set after FrontWheel.steerAngle has been applied, so steering uses
	/// the previous frame's limit and the very first frame cannot steer.
	/// </summary>
	private int SteerAngle;

	public float EngineTorque = 380f;

	public float MaxEngineRPM = 3000f;

	public float MinEngineRPM = 1000f;

	private float EngineRPM;

	public UnityEngine.GameObject track1;

	public UnityEngine.GameObject track2;

	public UnityEngine.GameObject track3;

	public UnityEngine.GameObject track4;

	public UnityEngine.GameObject track5;

	public UnityEngine.GameObject track6;

	public UnityEngine.GameObject TrackBottomCollider;

	public bool onTrack1 = true;

	public bool onTrack2;

	public bool onTrack3;

	public bool onTrack4;

	public bool onTrack5;

	public bool onTrack6;

	/// <summary>
	/// The z size of the bottom collider's bounds, truncated to an int, so 99.7 becomes 99. Every
	/// segment spacing and trigger distance is a multiple of it.
	/// </summary>
	public int trackWidth;

	/// <summary>
	/// Number of segment handoffs so far. Segment n's trigger line is n * trackWidth + trackWidth /
	/// 10.
	/// </summary>
	public int trackCounter;

	private int counter = 1;

	public virtual void Start()
	{
		UnityEngine.Vector3 centerOfMass = GetComponent<UnityEngine.Rigidbody>().centerOfMass;
		// A center of mass 0.8 units below the local origin makes the body harder to tip over.
		centerOfMass.y = -0.8f;
		GetComponent<UnityEngine.Rigidbody>().centerOfMass = centerOfMass;
		trackWidth = (int)TrackBottomCollider.GetComponent<UnityEngine.Collider>().bounds.size.z;
		// track2 to track5 go to z = 1, 2, 3 and 4 track widths. track1 keeps its scene position,
		// and track6 is first placed by RepeatTrack on the first handoff.
		UnityEngine.Vector3 position = track2.transform.position;
		position.z = trackWidth;
		track2.transform.position = position;
		UnityEngine.Vector3 position2 = track3.transform.position;
		position2.z = 2 * trackWidth;
		track3.transform.position = position2;
		UnityEngine.Vector3 position3 = track4.transform.position;
		position3.z = 3 * trackWidth;
		track4.transform.position = position3;
		UnityEngine.Vector3 position4 = track5.transform.position;
		position4.z = 4 * trackWidth;
		track5.transform.position = position4;
	}

	public virtual void Update()
	{
		CurSpeed = GetComponent<UnityEngine.Rigidbody>().velocity.magnitude * 3;
		// Drag grows linearly with speed: at 50 units per second it is 0.2.
		GetComponent<UnityEngine.Rigidbody>().drag = GetComponent<UnityEngine.Rigidbody>().velocity.magnitude / 250;
		// Engine rpm is wheel rpm times the current gear ratio. GearRatio must be non-empty, and
		// CurrentGear must be a valid index, or this line throws.
		EngineRPM = BackWheel.rpm * GearRatio[CurrentGear];
		ShiftGears();
		// Pitch is 1 plus the rpm fraction of MaxEngineRPM. For example, 1500 / 3000 gives 1.5.
		// The result is capped at 2 once rpm reaches the maximum.
		GetComponent<UnityEngine.AudioSource>().pitch = UnityEngine.Mathf.Abs(EngineRPM / MaxEngineRPM) + 1;
		if (GetComponent<UnityEngine.AudioSource>().pitch > 2)
		{
			GetComponent<UnityEngine.AudioSource>().pitch = 2;
		}
		// Eases the body's z rotation toward twice the negated back-wheel steer angle. LerpAngle
		// takes the shortest way around 360, at a rate of 5 * deltaTime per frame.
		float z = UnityEngine.Mathf.LerpAngle(transform.rotation.eulerAngles.z, -BackWheel.steerAngle * 2, 5 * UnityEngine.Time.deltaTime);
		UnityEngine.Quaternion rotation = transform.rotation;
		UnityEngine.Vector3 eulerAngles = rotation.eulerAngles;
		eulerAngles.z = z;
		rotation.eulerAngles = eulerAngles;
		transform.rotation = rotation;
		// Torque is divided by the gear ratio, so higher ratios give less torque. With a ratio of
		// 2 and full throttle, 380 / 2 * 1 = 190.
		BackWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * UnityEngine.Input.GetAxis("Vertical");
		FrontWheel.steerAngle = SteerAngle * UnityEngine.Input.GetAxis("Horizontal");
		// The checks run from low to high and each overrides the last, so the highest threshold
		// passed wins. At CurSpeed 120 the value goes 7, then 4, then 2. A speed of exactly 30
		// matches no branch and keeps the previous value.
		if (CurSpeed > 30)
		{
			SteerAngle = 7;
		}
		if (CurSpeed > 60)
		{
			SteerAngle = 4;
		}
		if (CurSpeed > 100)
		{
			SteerAngle = 2;
		}
		if (CurSpeed > 150)
		{
			SteerAngle = 1;
		}
		if (CurSpeed < 30)
		{
			SteerAngle = 10;
		}
		RepeatTrack();
	}

	/// <summary>
	/// Picks a new gear only when rpm leaves the Min to Max band. Above the band, it takes the
	/// lowest index whose ratio brings rpm under the maximum. Below the band, it takes the highest
	/// index whose ratio lifts rpm over the minimum. If no ratio qualifies, the gear stays. Example
	/// with ratios [4, 2, 1] and wheel rpm 1000 in gear 0: 4000 &gt;= 3000, index 0 gives 4000 and
	/// index 1 gives 2000 &lt; 3000, so gear 1. Both checks read EngineRPM as computed before the
	/// first shift.
	/// </summary>
	public virtual void ShiftGears()
	{
		if (EngineRPM >= MaxEngineRPM)
		{
			int gear = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i++)
			{
				if (BackWheel.rpm * GearRatio[i] < MaxEngineRPM)
				{
					gear = i;
					break;
				}
			}
			CurrentGear = gear;
		}
		if (EngineRPM <= MinEngineRPM)
		{
			int gear = CurrentGear;
			for (int i = GearRatio.Length - 1; i >= 0; i--)
			{
				if (BackWheel.rpm * GearRatio[i] > MinEngineRPM)
				{
					gear = i;
					break;
				}
			}
			CurrentGear = gear;
		}
	}

	/// <summary>
	/// Hands off at most one segment per call, because each branch returns. The segment before the
	/// current one in the ring jumps to (trackCounter + 5) * trackWidth. Example with width 100: at
	/// z &gt;= 10, track6 moves to 500 and the counter becomes 1. At z &gt;= 110, track1 moves to
	/// 600. trackWidth / 10 is integer division, so widths under 10 give no margin.
	/// </summary>
	public virtual void RepeatTrack()
	{
		if (onTrack1 && transform.position.z >= trackCounter * trackWidth + trackWidth / 10)
		{
			UnityEngine.Vector3 position = track6.transform.position;
			position.z = (trackCounter + 4) * trackWidth + trackWidth;
			track6.transform.position = position;
			onTrack1 = false;
			onTrack2 = true;
			onTrack3 = false;
			onTrack4 = false;
			onTrack5 = false;
			onTrack6 = false;
			trackCounter++;
			return;
		}
		if (onTrack2 && transform.position.z >= trackCounter * trackWidth + trackWidth / 10)
		{
			UnityEngine.Vector3 position2 = track1.transform.position;
			position2.z = (trackCounter + 4) * trackWidth + trackWidth;
			track1.transform.position = position2;
			onTrack1 = false;
			onTrack2 = false;
			onTrack3 = true;
			onTrack4 = false;
			onTrack5 = false;
			onTrack6 = false;
			trackCounter++;
			return;
		}
		if (onTrack3 && transform.position.z >= trackCounter * trackWidth + trackWidth / 10)
		{
			UnityEngine.Vector3 position3 = track2.transform.position;
			position3.z = (trackCounter + 4) * trackWidth + trackWidth;
			track2.transform.position = position3;
			onTrack1 = false;
			onTrack2 = false;
			onTrack3 = false;
			onTrack4 = true;
			onTrack5 = false;
			onTrack6 = false;
			trackCounter++;
			return;
		}
		if (onTrack4 && transform.position.z >= trackCounter * trackWidth + trackWidth / 10)
		{
			UnityEngine.Vector3 position4 = track3.transform.position;
			position4.z = (trackCounter + 4) * trackWidth + trackWidth;
			track3.transform.position = position4;
			onTrack1 = false;
			onTrack2 = false;
			onTrack3 = false;
			onTrack4 = false;
			onTrack5 = true;
			onTrack6 = false;
			trackCounter++;
			return;
		}
		if (onTrack5 && transform.position.z >= trackCounter * trackWidth + trackWidth / 10)
		{
			UnityEngine.Vector3 position5 = track4.transform.position;
			position5.z = (trackCounter + 4) * trackWidth + trackWidth;
			track4.transform.position = position5;
			onTrack1 = false;
			onTrack2 = false;
			onTrack3 = false;
			onTrack4 = false;
			onTrack5 = false;
			onTrack6 = true;
			trackCounter++;
			return;
		}
		// Closes the ring: leaving track6 makes track1 current again and sends track5 forward. No
		// return is needed because this is the last branch.
		if (onTrack6 && transform.position.z >= trackCounter * trackWidth + trackWidth / 10)
		{
			UnityEngine.Vector3 position6 = track5.transform.position;
			position6.z = (trackCounter + 4) * trackWidth + trackWidth;
			track5.transform.position = position6;
			onTrack1 = true;
			onTrack2 = false;
			onTrack3 = false;
			onTrack4 = false;
			onTrack5 = false;
			onTrack6 = false;
			trackCounter++;
		}
	}
}
