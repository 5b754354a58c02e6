/*
 * Options screen whose PointerDown loads the TestingAnimationOfMenu scene.
 */
using UnityEngine;

public class UIOption : MonoBehaviour {
	
	void Start () {}
	void Update () {}
	public void PointerDown()
	{
		Application.LoadLevel("TestingAnimationOfMenu");
	}
}
