public class Player : UnityEngine.MonoBehaviour
{
	public UnityEngine.WheelCollider FrontWheel;

	public UnityEngine.WheelCollider BackWheel;

	public float[] GearRatio;

	public int CurrentGear;

	private float CurSpeed;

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

	public int trackWidth;

	public int trackCounter;

	private int counter = 1;

	public virtual void Start()
	{
		UnityEngine.Vector3 centerOfMass = GetComponent<UnityEngine.Rigidbody>().centerOfMass;
		centerOfMass.y = -0.8f;
		GetComponent<UnityEngine.Rigidbody>().centerOfMass = centerOfMass;
		trackWidth = (int)TrackBottomCollider.GetComponent<UnityEngine.Collider>().bounds.size.z;
		int num = trackWidth;
		UnityEngine.Vector3 position = track2.transform.position;
		float z = position.z = num;
		UnityEngine.Vector3 vector = track2.transform.position = position;
		int num2 = 2 * trackWidth;
		UnityEngine.Vector3 position2 = track3.transform.position;
		float z2 = position2.z = num2;
		UnityEngine.Vector3 vector2 = track3.transform.position = position2;
		int num3 = 3 * trackWidth;
		UnityEngine.Vector3 position3 = track4.transform.position;
		float z3 = position3.z = num3;
		UnityEngine.Vector3 vector3 = track4.transform.position = position3;
		int num4 = 4 * trackWidth;
		UnityEngine.Vector3 position4 = track5.transform.position;
		float z4 = position4.z = num4;
		UnityEngine.Vector3 vector4 = track5.transform.position = position4;
	}

	public virtual void Update()
	{
		CurSpeed = GetComponent<UnityEngine.Rigidbody>().velocity.magnitude * 3;
		GetComponent<UnityEngine.Rigidbody>().drag = GetComponent<UnityEngine.Rigidbody>().velocity.magnitude / 250;
		EngineRPM = BackWheel.rpm * GearRatio[CurrentGear];
		ShiftGears();
		GetComponent<UnityEngine.AudioSource>().pitch = UnityEngine.Mathf.Abs(EngineRPM / MaxEngineRPM) + 1;
		if (GetComponent<UnityEngine.AudioSource>().pitch > 2)
		{
			GetComponent<UnityEngine.AudioSource>().pitch = 2;
		}
		float z = UnityEngine.Mathf.LerpAngle(transform.rotation.eulerAngles.z, -BackWheel.steerAngle * 2, 5 * UnityEngine.Time.deltaTime);
		UnityEngine.Quaternion rotation = transform.rotation;
		UnityEngine.Vector3 eulerAngles = rotation.eulerAngles;
		float z2 = eulerAngles.z = z;
		UnityEngine.Vector3 vector = rotation.eulerAngles = eulerAngles;
		UnityEngine.Quaternion quaternion = transform.rotation = rotation;
		BackWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * UnityEngine.Input.GetAxis("Vertical");
		FrontWheel.steerAngle = SteerAngle * UnityEngine.Input.GetAxis("Horizontal");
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

	public virtual void ShiftGears()
	{
		if (EngineRPM >= MaxEngineRPM)
		{
			int num = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i++)
			{
				if (BackWheel.rpm * GearRatio[i] < MaxEngineRPM)
				{
					num = i;
					break;
				}
			}
			CurrentGear = num;
		}
		if (EngineRPM <= MinEngineRPM)
		{
			int num2 = CurrentGear;
			for (int num3 = GearRatio.Length - 1; num3 >= 0; num3--)
			{
				if (BackWheel.rpm * GearRatio[num3] > MinEngineRPM)
				{
					num2 = num3;
					break;
				}
			}
			CurrentGear = num2;
		}
	}

	public virtual void RepeatTrack()
	{
		if (onTrack1 && transform.position.z >= trackCounter * trackWidth + trackWidth / 10)
		{
			int num = (trackCounter + 4) * trackWidth + trackWidth;
			UnityEngine.Vector3 position = track6.transform.position;
			float z = position.z = num;
			UnityEngine.Vector3 vector = track6.transform.position = position;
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
			int num2 = (trackCounter + 4) * trackWidth + trackWidth;
			UnityEngine.Vector3 position2 = track1.transform.position;
			float z2 = position2.z = num2;
			UnityEngine.Vector3 vector2 = track1.transform.position = position2;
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
			int num3 = (trackCounter + 4) * trackWidth + trackWidth;
			UnityEngine.Vector3 position3 = track2.transform.position;
			float z3 = position3.z = num3;
			UnityEngine.Vector3 vector3 = track2.transform.position = position3;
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
			int num4 = (trackCounter + 4) * trackWidth + trackWidth;
			UnityEngine.Vector3 position4 = track3.transform.position;
			float z4 = position4.z = num4;
			UnityEngine.Vector3 vector4 = track3.transform.position = position4;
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
			int num5 = (trackCounter + 4) * trackWidth + trackWidth;
			UnityEngine.Vector3 position5 = track4.transform.position;
			float z5 = position5.z = num5;
			UnityEngine.Vector3 vector5 = track4.transform.position = position5;
			onTrack1 = false;
			onTrack2 = false;
			onTrack3 = false;
			onTrack4 = false;
			onTrack5 = false;
			onTrack6 = true;
			trackCounter++;
			return;
		}
		if (onTrack6 && transform.position.z >= trackCounter * trackWidth + trackWidth / 10)
		{
			int num6 = (trackCounter + 4) * trackWidth + trackWidth;
			UnityEngine.Vector3 position6 = track5.transform.position;
			float z6 = position6.z = num6;
			UnityEngine.Vector3 vector6 = track5.transform.position = position6;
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
