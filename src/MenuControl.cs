/*
 * Tints this object's material red while the mouse hovers over it and white when it leaves. A
 * click quits or loads scene index 1, depending on isQuit.
 */
using UnityEngine;

[System.Serializable]
public class MenuControl : MonoBehaviour
{
	public bool isQuit;
	public void OnMouseEnter ()
	{
				GetComponent<Renderer>().material.color = Color.red;
	}
	
	public void OnMouseExit ()
	{

				GetComponent<Renderer>().material.color = Color.white;
	}
	
	public void OnMouseDown ()
	{
		if (isQuit)
						Application.Quit ();
				else
						Application.LoadLevel(1);
	}
	
	

}
