/// <summary>
/// Placeholder behaviour: Start and Update have empty bodies.
/// </summary>
public class ontrigarEnter : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
