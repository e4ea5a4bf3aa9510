/*
 * Drives a garden scene as a chain of tween and Invoke callbacks. An "object" arrives, gets
 * watered three times across three rows, then leaves. The b1 to b36 objects shrink away, and the
 * scene either lets the player tap twelve carrots (sceneselect 4) or grows flowers and then
 * samples. A bowl then arrives to collect the results. counter tracks arrivals and watercounter
 * tracks waterings. These two alternate through objectD, moveobject, endfirstphase and resetscene,
 * which choose each row's positions and decide when the loop ends. bowlout is the public entry
 * that starts the ending, with next then loading Scene7.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GardenScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// carrotcounter is static, so it would keep its value across scene loads; it is reset here
		// before any carrot is tapped.
		carrotcounter = 0;
		// Carrots cannot be tapped until carrotbtntrue gives them back a button and a collider.
		for(int i=1;i<=12;i++){
			GameObject.Find("carrot"+i).GetComponent<tk2dButton>().enabled = false;
			Destroy(GameObject.Find("carrot"+i).GetComponent<BoxCollider>());
		}
		// Sets each of the twelve samples to the scene's sprite with a fixed width and zero
		// height, so samplegrow can raise them from nothing. Widths here must match the widths
		// that samplegrow writes back.
		if(SceneSelection.sceneselect == 1){
			for(int i=1;i<=12;i++){
				GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().SetSprite(GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().Collection.GetSpriteIdByName("Vector Smart Object copy 11"));
				GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().dimensions = new Vector2(46.7f,0);
			}
		}
		if(SceneSelection.sceneselect == 2){
			for(int i=1;i<=12;i++){
				GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().SetSprite(GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().Collection.GetSpriteIdByName("Vector Smart Object copy 7 1"));
				GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().dimensions = new Vector2(140.5f,0);
			}
		}
		if(SceneSelection.sceneselect == 3){
			for(int i=1;i<=12;i++){
				GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().SetSprite(GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().Collection.GetSpriteIdByName("Layer 2 1"));
				GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().dimensions = new Vector2(66.1f,0);
			}
		}
		// Starting step sizes for the flower and sample growth loops; both grow by 0.01 on every
		// step.
		increase = 0.5f;
		increasesample = 0.5f;
		// The object's arrival calls objectD, which begins the first row.
		iTween.MoveTo (GameObject.Find("object"), iTween.Hash ("x",3.775346f,"y",-0.7186571f, "time", 1.0f,"delay",0.1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "objectD","oncompletetarget",gameObject));   
		counter = 0;
		watercounter = 0;
	}
	/// <summary>
	/// Runs on every arrival of the object. counter picks the row setup: 1 parks the arrows at
	/// (100,100) and places watercol at the lowest row; 2 and 3 enable the next row collider, place
	/// its arrow and raise watercol.
	/// </summary>
	void  objectD(){
		counter++;
		// Adds ObjectTrigger and jelly2 again on every arrival; CollisionScript removes both when
		// the can reaches a row, so the object carries one of each at a time.
		GameObject.Find("object").AddComponent<ObjectTrigger>();
		GameObject.Find("object").GetComponent<BoxCollider>().isTrigger = true;
		// Random.Range with int bounds excludes the upper bound, so this plays one of random1 to
		// random14.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		GameObject.Find("object").AddComponent<jelly2>();
		if(counter == 1){
			GameObject.Find("Arrow2").transform.localPosition =  new Vector2 (100f,100f);
			GameObject.Find("Arrow3").transform.localPosition =  new Vector2 (100f,100f);
			GameObject.Find("watercol").transform.localPosition =  new Vector2 (-2.56f,-2.5f);
		}
		if(counter == 2){
			GameObject.Find("col2").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Arrow2").transform.localPosition =  new Vector2 (2.02707f,-0.6879511f);
			GameObject.Find("Arrow2").AddComponent<DownArrowEffect>();
			// Arrow is set fully transparent; DownArrowEffect only bobs it.
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("watercol").transform.localPosition =  new Vector2 (-2.56f,-1.41f);
		}
		if(counter == 3){
			GameObject.Find("col3").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Arrow3").transform.localPosition =  new Vector2 (1.837243f,0.2611811f);
			GameObject.Find("Arrow3").AddComponent<DownArrowEffect>();
			GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("watercol").transform.localPosition =  new Vector2 (-2.56f,-0.42f);
		}
	}
	/// <summary>
	/// Public entry for each watering. watercounter picks the row whose local target the object
	/// ping-pongs toward. The 6 s Invoke ends the pass, so a second call within 6 s would queue a
	/// second endfirstphase.
	/// </summary>
	public void moveobject(){
		watercounter++;
		GameObject.Find("waterpar").GetComponent<ParticleSystem>().Play();
		GameObject.Find("watersound").GetComponent<AudioSource>().Play();
		if(watercounter == 1){
			iTween.MoveTo (GameObject.Find("object"), iTween.Hash ("x",-1.31f,"y",-0.573572f, "time", 2.3f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			Invoke("endfirstphase",6f);
		}
		if(watercounter == 2){
			iTween.MoveTo (GameObject.Find("object"), iTween.Hash ("x",-0.95f,"y",0.3035489f, "time", 2.3f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			Invoke("endfirstphase",6f);
		}
		if(watercounter == 3){
			iTween.MoveTo (GameObject.Find("object"), iTween.Hash ("x",-0.6f,"y",1.274647f, "time", 2.3f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			Invoke("endfirstphase",6f);
		}

	}
	/// <summary>
	/// Stops the ping-pong and removes its iTween component before rotating the object back to
	/// upright. When the rotation completes, it calls resetscene.
	/// </summary>
	void endfirstphase(){
		
		iTween.Stop(GameObject.Find("object"));
		Destroy(GameObject.Find("object").GetComponent<iTween>());
		GameObject.Find("waterpar").GetComponent<ParticleSystem>().Stop();
		iTween.RotateTo(GameObject.Find("object"), iTween.Hash ("z",0f,"time", 1.0f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "resetscene","oncompletetarget",gameObject));
		GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
		GameObject.Find("fixparversion1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// After the first and second waterings, the object returns to its start point and calls
	/// objectD for the next row. After the third, it leaves to x 8.61 and calls beeend.
	/// </summary>
	void resetscene(){
		if(watercounter ==1 ){
			iTween.MoveTo (GameObject.Find("object"), iTween.Hash ("x",3.775346f,"y",-0.7186571f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "objectD","oncompletetarget",gameObject));  
		}
		if(watercounter ==2 ){
			iTween.MoveTo (GameObject.Find("object"), iTween.Hash ("x",3.775346f,"y",-0.7186571f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "objectD","oncompletetarget",gameObject));  
		}
		if(watercounter ==3 ){
			iTween.MoveTo (GameObject.Find("object"), iTween.Hash ("x",8.61f,"y",1.274647f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "beeend","oncompletetarget",gameObject)); 
		}
	}
	/// <summary>
	/// Shrinks b1 to b36 to zero over 3 s, then branches after the same 3 s. Scene 4 goes to the
	/// carrot path and every other scene goes to the flower path.
	/// </summary>
	void beeend(){
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		for(int i=1;i<=36;i++){
			iTween.ScaleTo(GameObject.Find("b"+i),iTween.Hash("x",0f,"y",0f,"time",3f,"easetype",iTween.EaseType.linear));
		}
		if(SceneSelection.sceneselect == 4){
			Invoke("startcarrort",3f);
		}
		if(SceneSelection.sceneselect !=4){
			Invoke("startflowers",3f);
		}
	}

	void startcarrort(){
		Debug.Log("carrot");
		Destroy(GameObject.Find("watercol"));
		for(int i=1;i<=12;i++){
			iTween.ScaleTo(GameObject.Find("carrot"+i),iTween.Hash("x",1f,"y",1f,"time",3f,"easetype",iTween.EaseType.linear));
		}
		// 3.1 s is just after the 3 s scale-up, so the carrots become tappable only once they are
		// full size.
		Invoke("carrotbtntrue",3.1f);
	}
	void carrotbtntrue(){
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		for(int i=1;i<=12;i++){
			GameObject.Find("carrot"+i).GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("carrot"+i).AddComponent<jellyeffect>();
			GameObject.Find("carrot"+i).AddComponent<BoxCollider>();
		}
	}
	/// <summary>
	/// Handles a tap on carrot num from 1 to 12. Each branch disables that carrot's button, stops
	/// its jelly tween, resets its scale and swaps the sprite, so a carrot cannot be counted twice
	/// by its button. A num outside 1 to 12 still increments the counter.
	/// </summary>
	void carrot(int num){
		carrotcounter++;
		if(num == 1){
			GameObject.Find("carrot1").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("carrot1"));
			GameObject.Find("carrot1").transform.localScale = new Vector2(1,1);
			GameObject.Find("carrot1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carrot1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("corrot (2)"));
		}
		if(num == 2){
			GameObject.Find("carrot2").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("carrot2"));
			GameObject.Find("carrot2").transform.localScale = new Vector2(1,1);
			GameObject.Find("carrot2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carrot2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("corrot (2)"));
		}
		if(num == 3){
			GameObject.Find("carrot3").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("carrot3"));
			GameObject.Find("carrot3").transform.localScale = new Vector2(1,1);
			GameObject.Find("carrot3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carrot3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("corrot (2)"));
		}
		if(num == 4){
			GameObject.Find("carrot4").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("carrot4"));
			GameObject.Find("carrot4").transform.localScale = new Vector2(1,1);
			GameObject.Find("carrot4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carrot4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("corrot (2)"));
		}
		if(num == 5){
			GameObject.Find("carrot5").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("carrot5"));
			GameObject.Find("carrot5").transform.localScale = new Vector2(1,1);
			GameObject.Find("carrot5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carrot5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("corrot (2)"));
		}
		if(num == 6){
			GameObject.Find("carrot6").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("carrot6"));
			GameObject.Find("carrot6").transform.localScale = new Vector2(1,1);
			GameObject.Find("carrot6").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carrot6").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("corrot (2)"));
		}
		if(num == 7){
			GameObject.Find("carrot7").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("carrot7"));
			GameObject.Find("carrot7").transform.localScale = new Vector2(1,1);
			GameObject.Find("carrot7").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carrot7").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("corrot (2)"));
		}
		if(num == 8){
			GameObject.Find("carrot8").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("carrot8"));
			GameObject.Find("carrot8").transform.localScale = new Vector2(1,1);
			GameObject.Find("carrot8").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carrot8").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("corrot (2)"));
		}
		if(num == 9){
			GameObject.Find("carrot9").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("carrot9"));
			GameObject.Find("carrot9").transform.localScale = new Vector2(1,1);
			GameObject.Find("carrot9").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carrot9").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("corrot (2)"));
		}
		if(num == 10){
			GameObject.Find("carrot10").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("carrot10"));
			GameObject.Find("carrot10").transform.localScale = new Vector2(1,1);
			GameObject.Find("carrot10").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carrot10").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("corrot (2)"));
		}
		if(num == 11){
			GameObject.Find("carrot11").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("carrot11"));
			GameObject.Find("carrot11").transform.localScale = new Vector2(1,1);
			GameObject.Find("carrot11").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carrot11").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("corrot (2)"));
		}
		if(num == 12){
			GameObject.Find("carrot12").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("carrot12"));
			GameObject.Find("carrot12").transform.localScale = new Vector2(1,1);
			GameObject.Find("carrot12").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carrot12").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("corrot (2)"));
		}
		// The twelfth tap brings the bowl in; its arrival calls carrotdg.
		if(carrotcounter == 12){
			iTween.MoveTo (GameObject.Find("bowl"), iTween.Hash ("x",3.721656f,"y",-0.689905f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "carrotdg","oncompletetarget",gameObject));
			GameObject.Find("fixparversion1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}
	}
	/// <summary>
	/// Attaches ObjectTrigger to every carrot once the bowl is in place.
	/// </summary>
	void carrotdg(){
		for(int i=1;i<=12;i++){
			GameObject.Find("carrot"+i).AddComponent<ObjectTrigger>();
			// iTween.Stop in carrot has already ended these tweens, so nothing is left to resume.
			iTween.Resume(GameObject.Find("carrot"+i));
		}
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void startflowers(){
		StartCoroutine(objectendgame());
	}

	/// <summary>
	/// Grows all twelve flowers in height together, with a step that rises by 0.01 each time. From
	/// a height of 0, the height after n steps is 0.5n + 0.005n(n-1), so 96 steps give 93.6 and the
	/// 97th reaches 95.06, which ends the loop.
	/// </summary>
	IEnumerator objectendgame(){
		yield return  new WaitForSeconds(0.5f);
		// Only flower1 is tested, so the flowers finish together only if they start at the same
		// height.
		while(GameObject.Find("flower1").GetComponent<tk2dTiledSprite>().dimensions.y <95){
			for(int i=1;i<=12;i++){
			GameObject.Find("flower"+i).GetComponent<tk2dTiledSprite>().dimensions = new Vector2(85.1f,GameObject.Find("flower"+i).GetComponent<tk2dTiledSprite>().dimensions.y+increase);
			}
			increase = increase + 0.01f;
			yield return new WaitForSeconds(0.01f);
		}
		StartCoroutine(samplegrow());
		GameObject.Find("fixparversion1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Grows the samples in the same accelerating way to a height set by scene: 90 for scene 1, 216
	/// for scene 2 and 67 for scene 3. The width is held at the value set in Start.
	/// </summary>
	IEnumerator samplegrow(){          //place where sample start to grow

		yield return  new WaitForSeconds(0.5f);
		if(SceneSelection.sceneselect == 1){
		while(GameObject.Find("sample1").GetComponent<tk2dTiledSprite>().dimensions.y < 90f  ){
			for(int i=1;i<=12;i++){
				GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().dimensions = new Vector2(46.7f,GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().dimensions.y+increasesample);
			}
			increasesample = increasesample + 0.01f;
			yield return new WaitForSeconds(0.01f);
		}
			GameObject.Find("fixparversion1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
		if(SceneSelection.sceneselect == 2){
			while(GameObject.Find("sample1").GetComponent<tk2dTiledSprite>().dimensions.y < 216f  ){
				for(int i=1;i<=12;i++){
					GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().dimensions = new Vector2(140.5f,GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().dimensions.y+increasesample);
				}
				increasesample = increasesample + 0.01f;
				yield return new WaitForSeconds(0.01f);
			}
			GameObject.Find("fixparversion1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}
		if(SceneSelection.sceneselect == 3){
			while(GameObject.Find("sample1").GetComponent<tk2dTiledSprite>().dimensions.y < 67f  ){
				for(int i=1;i<=12;i++){
					GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().dimensions = new Vector2(66.1f,GameObject.Find("sample"+i).GetComponent<tk2dTiledSprite>().dimensions.y+increasesample);
				}
				increasesample = increasesample + 0.01f;
				yield return new WaitForSeconds(0.01f);
			}
			GameObject.Find("fixparversion1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		}

		// Runs after whichever growth branch applies, and also when none matches, bringing the
		// bowl in to call samplesdrag.
		iTween.MoveTo (GameObject.Find("bowl"), iTween.Hash ("x",3.721656f,"y",-0.689905f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "samplesdrag","oncompletetarget",gameObject));
	}
	/// <summary>
	/// Makes each sample pulse and gives it an ObjectTrigger once the bowl has arrived.
	/// </summary>
	void samplesdrag(){
		for(int i=1;i<=12;i++){
			GameObject.Find("sample"+i).AddComponent<ScaleBtnEffect>();
			GameObject.Find("sample"+i).AddComponent<ObjectTrigger>();
		}
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Public entry for the ending; after a 1 s delay, the bowl slides out to x 7.52 and then calls
	/// endscene.
	/// </summary>
	public void bowlout(){
		iTween.MoveTo (GameObject.Find("bowl"), iTween.Hash ("x",7.52f,"y",-0.689905f, "time", 1.0f, "delay",1f,"easetype", iTween.EaseType.easeOutBounce, "oncomplete", "endscene","oncompletetarget",gameObject));
	}
	/// <summary>
	/// Slides the next button in and plays the finishing sounds and particles. nexteffect adds the
	/// arrow effect only after the slide ends.
	/// </summary>
	void endscene(){
		iTween.MoveTo (GameObject.Find("next"), iTween.Hash ("x",3.767347f,"y",-0.6347161f, "time", 0.8f, "islocal",true,"easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect","oncompletetarget",gameObject));
		GameObject.Find("task3").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		GameObject.Find("finalpar").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();
	}
	void nexteffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}

	void next(){
		Application.LoadLevel("Scene7");
	}
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Number of arrivals handled by objectD; it selects the row setup there.
	/// </summary>
	private int counter;
	/// <summary>
	/// Number of waterings; it selects the row target in moveobject and, in resetscene, whether to
	/// loop back or leave.
	/// </summary>
	private int watercounter;
	/// <summary>
	/// Current growth steps for the flowers and the samples; both are reset in Start and grow by
	/// 0.01 per step.
	/// </summary>
	private float increase;
	private float increasesample;
	/// <summary>
	/// Taps counted by carrot; public and static.
	/// </summary>
	public static int carrotcounter;
}
