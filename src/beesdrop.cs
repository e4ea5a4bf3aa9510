/*
 * Plays one bee-drop round on the object it is added to: Start tips the object with an elastic
 * rotation whose completion calls dropbees, and the last bee's landing calls resetobject.
 * resetobject bumps the shared BeeDropScenario.beecounter, reveals three b sprites for that count,
 * hides the bees and rotates the object upright, and that rotation's completion calls
 * resetobjectbees to put the bees back. Every step is chained through iTween oncomplete messages
 * sent to this gameObject, so the method names must match those strings.
 */
using UnityEngine;

public class beesdrop : MonoBehaviour {
	

	// Use this for initialization
	void Start () {

	iTween.RotateTo (gameObject, iTween.Hash ("z", 132.08f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic,"oncomplete","dropbees","oncompletetarget",gameObject));

	}
	void dropbees(){

		// Bees start 0.1, 0.3 and 0.5 s in with 1 s moves, so bee3 lands last, at about 1.5 s, and
		// only its completion triggers resetobject.
		iTween.MoveTo (GameObject.Find ("bee1"), iTween.Hash("x", -0.4004012f, "y", 1.531639f, "time", 1f , "delay" , 0.1f , "islocal" , true ,"easetype",iTween.EaseType.easeOutBounce));
		
	
		iTween.MoveTo(GameObject.Find("bee2"), iTween.Hash ("x", -0.4756879f, "y", 1.436694f,  "time", 1f , "delay" , 0.3f , "islocal" , true ,"easetype",iTween.EaseType.easeOutBounce));
		
		
		iTween.MoveTo(GameObject.Find("bee3"), iTween.Hash ("x", -0.5564764f, "y", 1.35233f, "time", 1f , "delay" , 0.5f , "islocal" , true ,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","resetobject","oncompletetarget",gameObject));
		
		
		// This looping shake has no end of its own; the iTween.Stop in resetobject ends it.
		iTween.ShakePosition (GameObject.Find ("object"), iTween.Hash("x", 0.01f, "y", 0.01f, "time", 0.1f , "looptype" , iTween.LoopType.loop,"islocal",true, "easetype",iTween.EaseType.linear));

		
		
		
	}
	void resetobject(){
		
		
		// Integer Random.Range excludes 15, so one of random1 to random14 plays.
		GameObject.Find ("random"+ Random.Range(1,15)).GetComponent<AudioSource>().Play();	
		BeeDropScenario.beecounter++;
		// Counts reveal b sprites in groups of three, e.g. count 2 shows b4 to b6 and count 12
		// shows b34 to b36; a count above 12 matches no branch and reveals nothing.
		if (BeeDropScenario.beecounter == 1) {
			for(int i=1;i<=3;i++){
				GameObject.Find ("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			}
		}
		if (BeeDropScenario.beecounter == 2) {
			for(int i=4;i<=6;i++){
				GameObject.Find ("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			}
		}
		if (BeeDropScenario.beecounter == 3) {
			for(int i=7;i<=9;i++){
				GameObject.Find ("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			}
		}
		if (BeeDropScenario.beecounter == 4) {
			for(int i=10;i<=12;i++){
				GameObject.Find ("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			}
		}
		if (BeeDropScenario.beecounter == 5) {
			for(int i=13;i<=15;i++){
				GameObject.Find ("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			}
		}
		if (BeeDropScenario.beecounter == 6) {
			for(int i=16;i<=18;i++){
				GameObject.Find ("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			}
		}
		if (BeeDropScenario.beecounter == 7) {
			for(int i=17;i<=21;i++){
				GameObject.Find ("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			}
		}
		if (BeeDropScenario.beecounter == 8) {
			for(int i=22;i<=24;i++){
				GameObject.Find ("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			}
		}
		if (BeeDropScenario.beecounter == 9) { 
			for(int i=25;i<=27;i++){
				GameObject.Find ("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			}
		}
		if (BeeDropScenario.beecounter == 10) {
			for(int i=28;i<=30;i++){
				GameObject.Find ("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			}
		}
		if (BeeDropScenario.beecounter == 11) {
			for(int i=31;i<=33;i++){
				GameObject.Find ("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			}
		}
		if (BeeDropScenario.beecounter == 12) {
			for(int i=34;i<=36;i++){
				GameObject.Find ("b"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			}
		}

		for(int i=1;i<=3;i++){
			GameObject.Find ("bee"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		
		// Stopping every tween on "object" ends the looping shake before the return rotation
		// starts, so the two don't run together.
		iTween.Stop (GameObject.Find ("object"));
		
		iTween.RotateTo (GameObject.Find ("object"), iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic,"oncomplete","resetobjectbees","oncompletetarget",gameObject));
		
		
	}

	void resetobjectbees(){

		// Only x and y are copied from the bee1st to bee3st markers; the Vector2 becomes a Vector3
		// with z 0.
		GameObject.Find ("bee1").transform.localPosition = new Vector2(GameObject.Find ("bee1st").transform.localPosition.x,GameObject.Find ("bee1st").transform.localPosition.y);
		GameObject.Find ("bee2").transform.localPosition = new Vector2(GameObject.Find ("bee2st").transform.localPosition.x,GameObject.Find ("bee2st").transform.localPosition.y);
		GameObject.Find ("bee3").transform.localPosition = new Vector2(GameObject.Find ("bee3st").transform.localPosition.x,GameObject.Find ("bee3st").transform.localPosition.y);
		
		for(int i=1;i<=3;i++){
			GameObject.Find ("bee"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}

	}

	// Update is called once per frame
	void Update () {
	
	
	}
}
