/// <summary>
/// Does nothing: Start, Update and Main all have empty bodies.
/// </summary>
public class NewBehaviourScript : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
