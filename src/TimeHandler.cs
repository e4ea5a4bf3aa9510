/*
 * Holds minute, second and millisecond fields and caches the tk2dTextMesh on this object at Start.
 */
using UnityEngine;

public class TimeHandler : MonoBehaviour {

	tk2dTextMesh timer;
	public float f_Munites = 0.0f;
	public float f_Miliseconds = 0.0f;
	public float f_Seconds = 50;



	void Start()
	{
		timer = gameObject.GetComponent<tk2dTextMesh>();
	}

	void Update () 
	{
	}
}
