/*
 * Runs a minigame in which a coroutine drops a random prefab from the top at one of five x
 * positions about once a second, giving each a weak 2D gravity and a constant spin. Update waits
 * for the static minigame counter to reach 10. It then clears every dropped object, stops
 * spawning, slides in the home, retry and rate buttons, and disables the bucket's trigger. The
 * buttons stay disabled from Start until the last of their tweens completes and calls
 * finalbtneffect.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DiamondMinigame : MonoBehaviour {

	/// <summary>
	/// Prefabs to drop; each spawn picks one uniformly, so the array must not be empty.
	/// </summary>
	public GameObject[] prefabs;
	public static int minigame;
	public int positionIndex;
	public int spawnLane;
	/// <summary>
	/// Spawn x positions, indexed by positionIndex from 0 to 4.
	/// </summary>
	private  float[] pos = { -3.93f, -2.35f , -0.45f , 1.63f , 3.21f  };
	/// <summary>
	/// Gives each dropped object a unique name, samples0, samples1 and so on, so Update can find
	/// and destroy every one by name.
	/// </summary>
	private int samplecounter;
	private bool onetime;
	private bool stopCo;

	void Start () {

		GameObject.Find("home").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("retry").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("rateus").GetComponent<tk2dButton>().enabled = false;
		GameManager.Instance.endminigame = false;
		minigame = 0;
		samplecounter = 0;
		StartCoroutine(Diamonds());
		// Only sceneselect values 1 to 4 change the "sample" sprite; any other value keeps the
		// sprite set in the scene.
		if(SceneSelection.sceneselect == 1){
			GameObject.Find("sample").GetComponent < tk2dSprite > ().SetSprite(GameObject.Find("sample").GetComponent < tk2dSprite > ().Collection.GetSpriteIdByName("Vector Smart Object copy 11"));
		}
		if(SceneSelection.sceneselect == 2){
			GameObject.Find("sample").GetComponent < tk2dSprite > ().SetSprite(GameObject.Find("sample").GetComponent < tk2dSprite > ().Collection.GetSpriteIdByName("Vector Smart Object copy 7 1"));
			GameObject.Find("sample").transform.localScale  =  new Vector2(0.7f,0.7f);
		}
		if(SceneSelection.sceneselect == 3){
			GameObject.Find("sample").GetComponent < tk2dSprite > ().SetSprite(GameObject.Find("sample").GetComponent < tk2dSprite > ().Collection.GetSpriteIdByName("Layer 2 1"));
		}
		if(SceneSelection.sceneselect == 4){
			GameObject.Find("sample").GetComponent < tk2dSprite > ().SetSprite(GameObject.Find("sample").GetComponent < tk2dSprite > ().Collection.GetSpriteIdByName("Vector Smart Object copy 6"));
		}
	}
	/// <summary>
	/// Each pass waits 0.5 s, tries one spawn, waits another 0.5 s and starts a fresh copy of
	/// itself, giving one spawn attempt per second until StopAllCoroutines ends the chain.
	/// </summary>
	IEnumerator Diamonds()
	{
		yield return  new WaitForSeconds(0.5f);
		if (!stopCo) {
			positionIndex = Random.Range (0, 5);
			// Index 1 spawns nothing, so about one attempt in five drops no object.
			if (positionIndex == 0 || positionIndex == 2 || positionIndex == 3 || positionIndex == 4) {
			
					GameObject temp = Instantiate (prefabs [Random.Range (0, prefabs.Length)], new Vector3 (pos [positionIndex], 3.7f, 0), Quaternion.identity) as GameObject;
					temp.name = "samples" + samplecounter;
					GameObject.Find ("samples" + samplecounter).AddComponent<Rigidbody2D> ();
					// A gravity scale of 0.1 gives a slow fall.
					GameObject.Find ("samples" + samplecounter).GetComponent<Rigidbody2D> ().gravityScale = 0.1f;
					// Turns 1080 degrees (three turns) each second on a looping linear tween, so
					// the object spins continuously.
					iTween.RotateTo(GameObject.Find("samples"+samplecounter), iTween.Hash ("z",1080f,"time", 1.0f, "easetype", iTween.EaseType.linear,"loopType",iTween.LoopType.loop));
					samplecounter++;
			}
	}
		yield return new WaitForSeconds (0.5f);
		StartCoroutine(Diamonds());
	}
	void finalbtneffect(){
		GameObject.Find("home").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("retry").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rateus").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("home").AddComponent<ScaleBtnEffect>();
		GameObject.Find("retry").AddComponent<ScaleBtnEffect>();
		GameObject.Find("rateus").AddComponent<ScaleBtnEffect>();
		TsAdsManager.ShowChartboost();
	}
	void home(){
		Application.LoadLevel("Scene1");
	}
	void retry(){
		Application.LoadLevel("Scene2");
	}
	void rateus(){
		TsAdsManager.RateUs();
	}
	// Update is called once per frame
	void Update () {
		// The endminigame check makes this block run on a single frame, because the flag is set
		// true at its end and is only cleared in Start.
		if(minigame == 10 &&  GameManager.Instance.endminigame == false ){
			for(int i=0;i<=samplecounter;i++){
				Destroy(GameObject.Find("samples"+i));
		}
			Destroy(GameObject.Find("sample"));
			StopAllCoroutines();
			iTween.MoveTo (GameObject.Find("home"), iTween.Hash ("x",-1.64317f,"y",-0.04564357f, "time", 1.0f,"delay",0.3f, "easetype", iTween.EaseType.easeOutBounce));  
			iTween.MoveTo (GameObject.Find("retry"), iTween.Hash ("x",0.13f,"y",-0.04564357f, "time", 1.0f,"delay",0.5f, "easetype", iTween.EaseType.easeOutBounce));  
			// Delays of 0.3, 0.5 and 0.7 s stagger the buttons. Only the last tween's completion
			// calls finalbtneffect, which re-enables all three.
			iTween.MoveTo (GameObject.Find("rateus"), iTween.Hash ("x",1.91f,"y",-0.04564357f, "time", 1.0f,"delay",0.7f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "finalbtneffect","oncompletetarget",gameObject));
			iTween.MoveTo (GameObject.Find("bucket"), iTween.Hash ("x",-6.86f,"y",-2.29f, "time", 1.0f, "easetype", iTween.EaseType.linear));
			// Removing the trigger and collider stops the bucket reacting to anything still in
			// flight.
			Destroy(GameObject.Find("bucket").GetComponent<ObjectTrigger>());
			Destroy(GameObject.Find("bucket").GetComponent<BoxCollider>());
			GameObject.Find("task3").GetComponent<AudioSource>().Play();
			GameObject.Find("task4").GetComponent<AudioSource>().Play();
			GameObject.Find("finalpar").GetComponent<ParticleSystem>().Play();
			GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();

			GameManager.Instance.endminigame = true;
		}
	}
}
