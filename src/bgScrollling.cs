using UnityEngine;

/// <summary>
/// Scrolls the main texture horizontally and starts two particle systems when it starts.
/// </summary>
public class bgScrollling : MonoBehaviour 
{
	//speed of texture movement
	public float speed;
	
	/// <summary>
	/// The offset is written to the shared material, so it changes every renderer using that
	/// material. It is kept here so OnDisable can restore it.
	/// </summary>
	private Vector2 savedOffset;
	// Use this for initialization
	void Start () 
	{
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
		// Sorting order 50 draws the particles above the background.
		GameObject.Find ("collision").GetComponent<ParticleSystem> ().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("collision").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("partical1").GetComponent<ParticleSystem> ().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("partical1").GetComponent<ParticleSystem>().Play ();
		
		
	}
	// Update is called once per frame
	void Update () 
	{
		//calculate the offset to move the texture
		
		float x1 = Mathf.Repeat(Time.time * speed, 1);
		// Mathf.Repeat wraps the offset into 0 to 1. For example, with a speed of 0.1 at 12
		// seconds, 1.2 becomes 0.2.
		Debug.Log("X1 :"+x1);
		
		Vector2 offset = new Vector2(x1, 0);
		
		//roll the texture
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
		
	}

	/// <summary>
	/// Restores the shared material, because otherwise the changed offset would stay on it.
	/// </summary>
	void OnDisable(){
		
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
		
	}

}
