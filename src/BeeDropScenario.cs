/*
 * Runs a three-round sequence that moves the GameObject named "object" between fixed points with
 * iTween, chaining each step to the next through oncomplete callbacks and Invoke timers. Start
 * drops the object in, and objectD sets up each round. An outside call to beesdropscenario then
 * starts a loop that removes beesdrop, moves the object to the next point in the current round's
 * row, adds beesdrop back and waits four seconds, three times over. After the last wait, rounds
 * one and two send the object back to the start point, while round three moves it away and
 * endscene brings in the "next" object with sounds and particles.
 */
using UnityEngine;

public class BeeDropScenario : MonoBehaviour {
	/// <summary>
	/// Counts arrivals at the start point; objectD raises it before choosing the round setup, so
	/// the first arrival after Start sees 1.
	/// </summary>
	int counter;
	/// <summary>
	/// Round number, raised once per beesdropscenario call; every step from dropsscript to
	/// resetscene reads it to pick its row, and a value outside 1 to 3 matches no branch, so no
	/// move starts and the chain stops there.
	/// </summary>
	int beesdropcounter = 0;
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start sets it back to zero.
	/// </summary>
	public static int beecounter = 0;

	// Use this for initialization
	void Start () {
		beecounter = 0;
		beesdropcounter = 0;
		counter =0;
		// The tween moves another GameObject, so oncompletetarget is needed to send the objectD
		// callback to this object after the 0.1 s delay and one-second bounce.
		iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", 3.85f, "y", -0.8537756f,"time", 1f ,"delay",0.1f,"easetype", iTween.EaseType.easeOutBounce, "oncomplete","objectD","oncompletetarget",this.gameObject));
	}
	
	void objectD()
	{

		// Random.Range with int arguments excludes the upper bound, so this picks one of random1
		// to random14; each step plays a sound this way.
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
		counter++;
		// This runs on every return and adds ObjectTrigger again; CollisionScript removes it when
		// the bucket reaches a row, so the object carries one at a time.
		GameObject.Find ("object").AddComponent<ObjectTrigger>();
		GameObject.Find ("object").GetComponent<BoxCollider> ().isTrigger = true;

		if (counter == 1) 
		{
			GameObject.Find ("object").AddComponent<jellyeffect>();
			// Round one parks both arrows at (100, 100) until their own rounds place them.
			GameObject.Find ("Arrow2").transform.localPosition = new Vector2 (100, 100);
			GameObject.Find ("Arrow3").transform.localPosition = new Vector2 (100, 100);
		}
		if (counter == 2) 
		{
			GameObject.Find ("object").AddComponent<jellyeffect>();
			// Turns on the col2 collider only from round two on; round three does the same for
			// col3.
			GameObject.Find ("col2").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("Arrow2").transform.localPosition = new Vector2 (2.02707f, -0.6879511f);
			GameObject.Find ("Arrow2").AddComponent<DownArrowEffect>();
			// Alpha 0 starts the arrow fully transparent, right after DownArrowEffect is added.
			GameObject.Find ("Arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		if (counter == 3) 
		{
			GameObject.Find ("object").AddComponent<jellyeffect>();
			GameObject.Find ("col3").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("Arrow3").transform.localPosition = new Vector2 (1.837243f, 0.2611811f);
			GameObject.Find ("Arrow3").AddComponent<DownArrowEffect>();
			GameObject.Find ("Arrow3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}

	}
	public void beesdropscenario()
	{
		beesdropcounter++;
		// Four seconds from now dropsscript takes the first step of the round, while the sound
		// plays at once.
		Invoke ("dropsscript", 4);
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
	}
	void dropsscript() 
	{
		// Each step removes beesdrop before moving, and the addagain methods add it back when the
		// move ends, so the component is on the object only while it rests at a point.
		Destroy (GameObject.Find ("object").GetComponent<beesdrop>());
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
		if (beesdropcounter == 1) 
		{
		// Row one steps through x 1.35, then -0.15, then -1.65 near y -1.1; rows two and three use
		// y near 0.03 and 0.9.
		iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", 1.35f, "y", -1.07099f,"time", 0.2f,"easetype", iTween.EaseType.linear,"oncomplete","addagain1","oncompletetarget",this.gameObject));
		}
		if (beesdropcounter == 2) 
		{
			iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", 1.33f, "y", 0.03105474f,"time", 0.2f,"easetype", iTween.EaseType.linear,"oncomplete","addagain1","oncompletetarget",this.gameObject));
		}
		if (beesdropcounter == 3) 
		{
			iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", 1.399807f, "y", 0.9153029f,"time", 0.2f,"easetype", iTween.EaseType.linear,"oncomplete","addagain1","oncompletetarget",this.gameObject));
		}

	}
	
	void addagain1()
	{
		// Adds beesdrop back at the new point; four seconds later dropsscript1 removes it and
		// moves on.
		GameObject.Find ("object").AddComponent<beesdrop>();
		Invoke ("dropsscript1", 4);
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
	}
	void dropsscript1() 
	{
		Destroy (GameObject.Find ("object").GetComponent<beesdrop>());
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();

		if (beesdropcounter == 1) 
		{
		iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", -0.1508212f, "y", -1.113642f,"time", 0.2f,"easetype", iTween.EaseType.linear,"oncomplete","addagain2","oncompletetarget",this.gameObject));
		}
		if (beesdropcounter == 2) 
		{
			iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", 0.02f, "y", 0.03105474f,"time", 0.2f,"easetype", iTween.EaseType.linear,"oncomplete","addagain2","oncompletetarget",this.gameObject));
		}
		if (beesdropcounter == 3) 
		{
			iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", 0.17f, "y", 0.9153029f,"time", 0.2f,"easetype", iTween.EaseType.linear,"oncomplete","addagain2","oncompletetarget",this.gameObject));
		}

	}
	
	void addagain2()
	{
		GameObject.Find ("object").AddComponent<beesdrop>();
		Invoke ("dropsscript2", 4);
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
	}
	void dropsscript2() 
	{
		Destroy (GameObject.Find ("object").GetComponent<beesdrop>());
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
		if (beesdropcounter == 1) 
		{
		iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", -1.64959f, "y", -1.101779f,"time", 0.2f,"easetype", iTween.EaseType.linear,"oncomplete","addagain3","oncompletetarget",this.gameObject));
		}
		if (beesdropcounter == 2) 
		{
			iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", -1.31f, "y", 0.03105474f,"time", 0.2f,"easetype", iTween.EaseType.linear,"oncomplete","addagain3","oncompletetarget",this.gameObject));
		}
		if (beesdropcounter == 3) 
		{
			iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", -0.9755036f, "y", 0.8952065f,"time", 0.2f,"easetype", iTween.EaseType.linear,"oncomplete","addagain3","oncompletetarget",this.gameObject));
		}

	}
	
	void addagain3()
	{
		GameObject.Find ("object").AddComponent<beesdrop>();
		// The last wait hands off to resetscene instead of another move step.
		Invoke ("resetscene", 4);
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
	}
	void resetscene()
	{
		Destroy (GameObject.Find ("object").GetComponent<beesdrop>());
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
		GameObject.Find ("fixparversion1").GetComponent<ParticleSystem> ().Play ();
		if (beesdropcounter == 1)
		{
			// Rounds one and two use the same tween back to the start point, where objectD runs
			// again and raises counter for the next round's setup.
			iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", 3.85f, "y", -0.8537756f,"time", 1f,"easetype", iTween.EaseType.linear,"oncomplete","objectD","oncompletetarget",this.gameObject));
		}
		if (beesdropcounter == 2)
		{
			iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", 3.85f, "y", -0.8537756f,"time", 1f,"easetype", iTween.EaseType.linear,"oncomplete","objectD","oncompletetarget",this.gameObject));
		}
		if (beesdropcounter == 3)
		{
			// Round three ends at (7.65, 0.07) and calls endscene instead of objectD.
			iTween.MoveTo (GameObject.Find ("object"), iTween.Hash ("x", 7.645919f, "y", 0.07124782f,"time", 1f,"easetype", iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",this.gameObject));
		}

	}

	void endscene()
	{


		// The position is local to the parent; when the bounce ends, nexteffect adds
		// LeftArrowEffect.
		iTween.MoveTo (GameObject.Find ("next"),iTween.Hash("x", 3.767347f,"y",-0.6347161f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		GameObject.Find ("task3").GetComponent<AudioSource>().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource>().Play ();
		GameObject.Find ("finalpar").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("finalpar1").GetComponent<ParticleSystem>().Play ();
	}
	void nexteffect()
	{
		GameObject.Find ("next").AddComponent<LeftArrowEffect>();
	}
	void next()
	{
		// Loads the scene named Scene6 through the Application.LoadLevel API.
		Application.LoadLevel ("Scene6");
	}

	// Update is called once per frame
	void Update () {
	}
}
