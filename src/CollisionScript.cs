/*
 * Reacts when this dragged object's trigger enters another collider, branching first on the
 * other's tag (dig, bucket, water, bowl) and then, for the first three, on its name, col1 to col3.
 * Each of those branches snaps this object to a fixed local pose, removes the hit target and this
 * object's ObjectTrigger and BoxCollider, and deals with the matching ArrowN sprite. It then hands
 * control to a scene component: DigSequenceController or BeeDropScenario directly, or GardenScene
 * through backscene once a rotate tween completes. The bowl branch instead acts on the other
 * object, dropping it into place and counting drops in the static bowldropcounter, and the twelfth
 * drop calls bowlout and gathers twelve items under "bowl".
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {


	/// <summary>
	/// Shared by all instances; only the exact value 12 triggers the gather step, so drops after
	/// the twelfth don't repeat it.
	/// </summary>
	public static int bowldropcounter;
	// Use this for initialization
	void Start () {

		// Runs as each instance starts, so the shared count goes back to 0 whenever a scene
		// holding this script loads.
		bowldropcounter = 0; 
	
	}

	 void OnTriggerEnter(Collider other) {
		
		// A collider has one tag, so at most one of these tag branches runs per trigger entry.
		if (other.gameObject.tag == "dig") {
			
			// Unity's Destroy takes effect at the end of the frame, so the rest of this branch
			// still runs; without its BoxCollider this object raises no more trigger events from
			// that collider.
			Destroy(gameObject.GetComponent<ObjectTrigger>());
			Destroy(gameObject.GetComponent<BoxCollider>());
			// The name checks follow the component removal, so a dig-tagged collider named
			// anything other than col1 to col3 still strips those components and does nothing
			// else.
			if (other.gameObject.name == "col1") {
				// Removing the matched target keeps it from being entered again.
				Destroy (other.gameObject);
				// Alpha 1 leaves the arrow opaque white before it is parked; the bucket branch
				// sets alpha 0 instead.
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				gameObject.transform.localPosition = new Vector2(2.4796f,-2.014403f);
				gameObject.transform.localScale = new Vector2 (1f, 1f);

				// The arrow's tween is stopped first; a running MoveTo would otherwise keep
				// setting its position after it is moved to (100, 100).
				iTween.Stop (GameObject.Find ("Arrow1"));
				GameObject.Find ("Arrow1").transform.localPosition = new Vector2 (100, 100);
				// Both calls go through name lookups, so "object" and "Scene4" must exist in the
				// loaded scene or the chained call throws a NullReferenceException.
				GameObject.Find ("object").AddComponent<rotateobject>();
				GameObject.Find ("Scene4").GetComponent<DigSequenceController>().moveobject();
			}
			if (other.gameObject.name == "col2") {
				Destroy (other.gameObject);
				GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				gameObject.transform.localPosition = new Vector2(2.525388f,-0.9076939f);
				gameObject.transform.localScale = new Vector2 (1f, 1f);

				iTween.Stop (GameObject.Find ("Arrow2"));
				GameObject.Find ("Arrow2").transform.localPosition = new Vector2 (100, 100);
				GameObject.Find ("object").AddComponent<rotateobject>();
				GameObject.Find ("Scene4").GetComponent<DigSequenceController>().moveobject();
			}
			if (other.gameObject.name == "col3") {
				Destroy (other.gameObject);
				GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				gameObject.transform.localPosition = new Vector2(2.335608f,0.008919477f);
				gameObject.transform.localScale = new Vector2 (1f, 1f);

				iTween.Stop (GameObject.Find ("Arrow3"));
				GameObject.Find ("Arrow3").transform.localPosition = new Vector2 (100, 100);
				GameObject.Find ("object").AddComponent<rotateobject>();
				GameObject.Find ("Scene4").GetComponent<DigSequenceController>().moveobject();
			}


		}
		// Same pattern as the dig branch, but the arrow is made transparent and the tweens and
		// jellyeffect on "object" are removed before beesdrop is added, so the bee animation
		// starts from a still object.
		if (other.gameObject.tag == "bucket") {

			Destroy(gameObject.GetComponent<ObjectTrigger>());
			Destroy(gameObject.GetComponent<BoxCollider>());
			if (other.gameObject.name == "col1") {
				Destroy (other.gameObject);
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				iTween.Stop (GameObject.Find ("Arrow1"));
				iTween.Stop (GameObject.Find ("object"));
				Destroy (GameObject.Find("object").GetComponent<jellyeffect>());
				GameObject.Find ("Arrow1").transform.localPosition = new Vector2 (100, 100);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
				gameObject.transform.localPosition = new Vector2 (2.740496f, -1.075181f);
				// The added beesdrop begins its tilt-and-drop chain from its own Start;
				// beesdropscenario on Scene5 is called right after.
				GameObject.Find ("object").AddComponent<beesdrop> ();
				GameObject.Find ("Scene5").GetComponent<BeeDropScenario>().beesdropscenario();
			}
			if (other.gameObject.name == "col2") {
				Destroy (other.gameObject);
				GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				iTween.Stop (GameObject.Find ("Arrow2"));
				iTween.Stop (GameObject.Find ("object"));
				Destroy (GameObject.Find("object").GetComponent<jellyeffect>());
				GameObject.Find ("Arrow2").transform.localPosition = new Vector2 (100, 100);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
				gameObject.transform.localPosition = new Vector2  (2.718487f,0.03105474f);
				GameObject.Find ("object").AddComponent<beesdrop>();
				GameObject.Find ("Scene5").GetComponent<BeeDropScenario>().beesdropscenario();

			}
			if (other.gameObject.name == "col3") {
				Destroy (other.gameObject);
				GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				iTween.Stop (GameObject.Find ("Arrow3"));
				iTween.Stop (GameObject.Find ("object"));
				Destroy (GameObject.Find("object").GetComponent<jellyeffect>());
				GameObject.Find ("Arrow3").transform.localPosition = new Vector2 (100, 100);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
				gameObject.transform.localPosition = new Vector2  (2.488249f,0.8952065f);
				GameObject.Find ("object").AddComponent<beesdrop>();
				GameObject.Find ("Scene5").GetComponent<BeeDropScenario>().beesdropscenario();
			}
		}
		// Shrinks this object to 0.6 scale and, instead of calling a scene component directly,
		// tips it to z 44.1 over one second; iTween then sends backscene to this object when the
		// rotation ends.
		if (other.gameObject.tag == "water") {
			Destroy(gameObject.GetComponent<ObjectTrigger>());
			Destroy(gameObject.GetComponent<BoxCollider>());

			if (other.gameObject.name == "col1") {
				Destroy (other.gameObject);
				// jelly2 is removed from "object" here, where the bucket branch removes
				// jellyeffect.
				Destroy (GameObject.Find("object").GetComponent<jelly2>());
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				gameObject.transform.localPosition = new Vector2(3.339451f,-0.573572f);
				gameObject.transform.localScale = new Vector2 (0.6f, 0.6f);
				iTween.Stop (GameObject.Find ("Arrow1"));
				GameObject.Find ("Arrow1").transform.localPosition = new Vector2 (100, 100);
				iTween.RotateTo (gameObject, iTween.Hash("z", 44.1f, "time", 1f ,"easeType",iTween.EaseType.easeInOutElastic,"oncomplete","backscene","oncompletetarget",gameObject));

			}
			if (other.gameObject.name == "col2") {
				Destroy (other.gameObject);
				Destroy (GameObject.Find("object").GetComponent<jelly2>());
				GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				gameObject.transform.localPosition = new Vector2 (3.276799f,0.3035489f);
				gameObject.transform.localScale = new Vector2 (0.6f, 0.6f);
				iTween.Stop (GameObject.Find ("Arrow2"));
				GameObject.Find ("Arrow2").transform.localPosition = new Vector2 (100, 100);
				iTween.RotateTo (gameObject, iTween.Hash("z", 44.1f, "time", 1f ,"easeType",iTween.EaseType.easeInOutElastic,"oncomplete","backscene","oncompletetarget",gameObject));

			}
			if (other.gameObject.name == "col3") {
				Destroy (other.gameObject);
				Destroy (GameObject.Find("object").GetComponent<jelly2>());
				GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				gameObject.transform.localPosition = new Vector2 (3.030f,1.274647f);
				gameObject.transform.localScale = new Vector2 (0.6f, 0.6f);
				iTween.Stop (GameObject.Find ("Arrow3"));
				GameObject.Find ("Arrow3").transform.localPosition = new Vector2 (100, 100);
				iTween.RotateTo (gameObject, iTween.Hash("z", 44.1f, "time", 1f ,"easeType",iTween.EaseType.easeInOutElastic,"oncomplete","backscene","oncompletetarget",gameObject));
			}
		}

		// Here the other object is the one handled; removing its own BoxCollider keeps that crop
		// from triggering this again through that collider.
		if (other.gameObject.tag == "bowl") {
			Destroy (other.gameObject.GetComponent<ObjectTrigger> ());
			Destroy (other.gameObject.GetComponent<BoxCollider>());

			GameObject.Find ("Arrow10").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.Stop (other.gameObject);
			other.gameObject.transform.localScale = new Vector2 (1f, 1f);
			// Integer Random.Range excludes its upper bound, so one of random1 to random14 plays.
			GameObject.Find ("random"+ Random.Range(1,15)).GetComponent<AudioSource>().Play();
			// The crop is first set to a fixed point and then bounced to y -0.749 at a random x
			// between 3.2248 and 4.09, so drops land spread along x.
			other.gameObject.transform.localPosition = new Vector2(3.712083f,0.3574462f);
			iTween.MoveTo (other.gameObject, iTween.Hash("x", Random.Range(3.2248050f ,4.09f), "y", -0.7490806f, "time", 0.5f ,"easetype",iTween.EaseType.easeOutBounce));
			bowldropcounter++;
			// Example: the twelfth crop takes the counter from 11 to 12, so bowlout runs once and
			// the twelve items are parented under "bowl", following its transform from then on.
			if (bowldropcounter == 12) {

				GameObject.Find ("Scene6").GetComponent<GardenScene>().bowlout();
				// SceneSelection.sceneselect picks which twelve names are looked up: carrot1 to
				// carrot12 for 4, sample1 to sample12 for any other value.
				if(SceneSelection.sceneselect == 4){
					for(int i = 1 ; i <=12 ; i++){
						GameObject.Find ("carrot"+i).transform.parent = GameObject.Find("bowl").transform;
					}}

				else{

					for(int i = 1 ; i <= 12 ; i++){
						GameObject.Find ("sample"+i).transform.parent = GameObject.Find("bowl").transform;
					}
				}


			}
			// Carrots (sceneselect 4) carry tk2dSprite and the other crops tk2dTiledSprite, so the
			// wrong component for a crop gives null here.
			if (SceneSelection.sceneselect == 4) {

				// Sorting order 35 is applied on every drop, not only the twelfth.
				other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 35;
			}
			else{
				other.gameObject.GetComponent<tk2dTiledSprite>().SortingOrder = 35;		
			}
		}

	}
	/// <summary>
	/// Reached only as the iTween oncomplete message of the water-branch rotation; it acts only
	/// when the loaded level index is 5, calling GardenScene.moveobject on Scene6.
	/// </summary>
	void backscene(){
		if(Application.loadedLevel == 5){
			GameObject.Find ("Scene6").GetComponent<GardenScene>().moveobject();
		}
	}
	// Update is called once per frame
	void Update () {
	
	
	}
}
