/*
 * Drives a three-row digging sequence through chained iTween completion callbacks. Start drops the
 * object onto its start point, and that tween's completion calls objectD. Each outside call to
 * moveobject raises digcounter and starts one row: a dig sprite scales up, the object moves left
 * to the next spot, and this repeats for four sprites until endfirstphase. Every callback branches
 * on digcounter, so it must stay fixed while a row's chain runs. After rows 1 and 2 the object
 * springs back to the start and objectD runs again; after row 3 it leaves and endscene brings in
 * the next button.
 */
using UnityEngine;
public class DigSequenceController:MonoBehaviour {
	/// <summary>
	/// Counts arrivals at the start position; objectD runs once before each row, so it reaches 3
	/// before the final row.
	/// </summary>
	int counter;
	/// <summary>
	/// Row selector (1 to 3) read by every callback in the dig chain; only moveobject raises it,
	/// and a value above 3 matches no branch, so no chain starts.
	/// </summary>
	int digcounter;
	void Start() {
		// The oncomplete name is sent as a message to oncompletetarget when the tween ends, so
		// these private methods are reached by their string names; renaming one without updating
		// the string breaks the chain.
		iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",3.775346f,"y",-0.7186571f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","objectD","oncompletetarget",this.gameObject));
		counter=0;
		digcounter=0;
	}
	void objectD() {
		counter++;
		GameObject.Find("object").AddComponent<ObjectTrigger>();
		GameObject.Find("object").GetComponent<BoxCollider>().isTrigger=true;
		// Random.Range with int arguments excludes the upper bound, so this picks one of random1
		// to random14.
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();
		// On the first arrival, Arrow2 and Arrow3 are parked at (100,100), away from the spots
		// that counter values 2 and 3 later give them.
		if(counter==1) {
			GameObject.Find("object").AddComponent<jellyeffect>();
			GameObject.Find("Arrow2").transform.localPosition=new Vector2(100f,100f);
			GameObject.Find("Arrow3").transform.localPosition=new Vector2(100f,100f);
		}
		// The second and third arrivals follow rows 1 and 2; each enables a collider and places an
		// arrow for the row that comes next.
		if(counter==2) {
			iTween.Resume(GameObject.Find("object"));
			GameObject.Find("col2").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("Arrow2").transform.localPosition=new Vector2(2.02707f,-0.6879511f);
			GameObject.Find("Arrow2").AddComponent<DownArrowEffect>();
			// The arrow is set fully transparent at its spot; DownArrowEffect only bobs it.
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		}
		if(counter==3) {
			iTween.Resume(GameObject.Find("object"));
			GameObject.Find("col3").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("Arrow3").transform.localPosition=new Vector2(1.837243f,0.2611811f);
			GameObject.Find("Arrow3").AddComponent<DownArrowEffect>();
			GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		}
	}
	public void moveobject() {
		digcounter++;
		// Each row uses four dig sprites: row 1 uses dig1 to dig4, row 2 uses dig5 to dig8 and row
		// 3 uses dig9 to dig12. This first step scales the row's first sprite to local 1 over 0.2
		// s after a 0.2 s delay, then calls objectout.
		if(digcounter==1) 
			iTween.ScaleTo(GameObject.Find("dig1"),iTween.Hash("x",1f,"y",1f,"islocal",true,"time",0.2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","objectout","oncompletetarget",this.gameObject));
		if(digcounter==2) 
			iTween.ScaleTo(GameObject.Find("dig5"),iTween.Hash("x",1f,"y",1f,"islocal",true,"time",0.2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","objectout","oncompletetarget",this.gameObject));
		if(digcounter==3) 
			iTween.ScaleTo(GameObject.Find("dig9"),iTween.Hash("x",1f,"y",1f,"islocal",true,"time",0.2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","objectout","oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// Moves the object to the row's second dig spot. The y value fixes the row (-2.014403,
	/// -0.9076939 or 0.008919477) and stays the same for every move in that row. rotateobject is
	/// removed before each move and added again in dig2, dig3 and dig4, so the object spins only
	/// while a sprite scales.
	/// </summary>
	void objectout() {
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();
		if(digcounter==1) {
			iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",1.12f,"y",-2.014403f,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","dig2","oncompletetarget",this.gameObject));	
			Destroy(GameObject.Find("object").GetComponent<rotateobject>());
		}
		if(digcounter==2) {
			iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",1.2f,"y",-0.9076939f,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","dig2","oncompletetarget",this.gameObject));	
			Destroy(GameObject.Find("object").GetComponent<rotateobject>());			
		}
		if(digcounter==3) {
			iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",1.19f,"y",0.008919477f,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","dig2","oncompletetarget",this.gameObject));	
			Destroy(GameObject.Find("object").GetComponent<rotateobject>());
		}
	}
	/// <summary>
	/// Adds rotateobject back, then scales the row's second sprite (dig2, dig6 or dig10) and hands
	/// on to objectout2.
	/// </summary>
	void dig2() {
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();
		if(digcounter==1) {
			GameObject.Find("object").AddComponent<rotateobject>();
			iTween.ScaleTo(GameObject.Find("dig2"),iTween.Hash("x",1f,"y",1f,"islocal",true,"time",0.2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","objectout2","oncompletetarget",this.gameObject));
		}
		if(digcounter==2)  {
			
			GameObject.Find("object").AddComponent<rotateobject>();
			iTween.ScaleTo(GameObject.Find("dig6"),iTween.Hash("x",1f,"y",1f,"islocal",true,"time",0.2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","objectout2","oncompletetarget",this.gameObject));			
		}
		if(digcounter==3)  {

			GameObject.Find("object").AddComponent<rotateobject>();
			iTween.ScaleTo(GameObject.Find("dig10"),iTween.Hash("x",1f,"y",1f,"islocal",true,"time",0.2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","objectout2","oncompletetarget",this.gameObject));			
		}
	}
	/// <summary>
	/// The x value keeps stepping left along the row. For row 1 the spots are 1.12, then -0.39,
	/// then -1.84. Each move takes 0.5 s after a 0.1 s delay.
	/// </summary>
	void objectout2() {
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();
		if(digcounter==1)	 {

			iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",-0.39f,"y",-2.014403f,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","dig3","oncompletetarget",this.gameObject));
			Destroy(GameObject.Find("object").GetComponent<rotateobject>());
		} 
		if(digcounter==2) {
			iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",-0.11f,"y",-0.9076939f,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","dig3","oncompletetarget",this.gameObject));
			Destroy(GameObject.Find("object").GetComponent<rotateobject>());
		}
		if(digcounter==3)  {

			iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",0.03f,"y",0.008919477f,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","dig3","oncompletetarget",this.gameObject));
			Destroy(GameObject.Find("object").GetComponent<rotateobject>());
		}
	}
	void dig3()	 {
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();
		if(digcounter==1) {
			GameObject.Find("object").AddComponent<rotateobject>();
			iTween.ScaleTo(GameObject.Find("dig3"),iTween.Hash("x",1f,"y",1f,"islocal",true,"time",0.2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","objectout3","oncompletetarget",this.gameObject));
		}
		if(digcounter==2) {
			GameObject.Find("object").AddComponent<rotateobject>();
			iTween.ScaleTo(GameObject.Find("dig7"),iTween.Hash("x",1f,"y",1f,"islocal",true,"time",0.2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","objectout3","oncompletetarget",this.gameObject));
		}
		if(digcounter==3) {
			GameObject.Find("object").AddComponent<rotateobject>();
			iTween.ScaleTo(GameObject.Find("dig11"),iTween.Hash("x",1f,"y",1f,"islocal",true,"time",0.2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","objectout3","oncompletetarget",this.gameObject));
		}
	}
	void objectout3() {
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();
		if(digcounter==1) {

			iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",-1.84f,"y",-2.014403f,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","dig4","oncompletetarget",this.gameObject));
			Destroy(GameObject.Find("object").GetComponent<rotateobject>());
		}
		if(digcounter==2) {
			iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",-1.56f,"y",-0.9076939f,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","dig4","oncompletetarget",this.gameObject));
			Destroy(GameObject.Find("object").GetComponent<rotateobject>());
		}
		if(digcounter==3) { 

			iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",-1.13f,"y",0.008919477f,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","dig4","oncompletetarget",this.gameObject));
			Destroy(GameObject.Find("object").GetComponent<rotateobject>());
		}
	}
	/// <summary>
	/// Scales the row's last sprite; its completion goes to endfirstphase instead of another move.
	/// </summary>
	void dig4() {
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();
		if(digcounter==1) {
			GameObject.Find("object").AddComponent<rotateobject>();
			iTween.ScaleTo(GameObject.Find("dig4"),iTween.Hash("x",1f,"y",1f,"islocal",true,"time",0.2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","endfirstphase","oncompletetarget",this.gameObject));			
		}
		if(digcounter==2) {
			GameObject.Find("object").AddComponent<rotateobject>();
			iTween.ScaleTo(GameObject.Find("dig8"),iTween.Hash("x",1f,"y",1f,"islocal",true,"time",0.2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","endfirstphase","oncompletetarget",this.gameObject));			
		}
		if(digcounter==3) {
			GameObject.Find("object").AddComponent<rotateobject>();
			iTween.ScaleTo(GameObject.Find("dig12"),iTween.Hash("x",1f,"y",1f,"islocal",true,"time",0.2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","endfirstphase","oncompletetarget",this.gameObject));			
		}	
	}
	/// <summary>
	/// Rows 1 and 2 send the object back with a spring ease to the same point Start uses, so
	/// objectD runs again and raises counter. Row 3 moves the object to x 6.512938 and ends in
	/// endscene instead.
	/// </summary>
	void endfirstphase() {
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();
		GameObject.Find("fixparversion1").GetComponent<ParticleSystem>().Play();	
		if(digcounter==1) {
			iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",3.775346f,"y",-0.7186571f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.spring,"oncomplete","objectD","oncompletetarget",this.gameObject));	
			Destroy(GameObject.Find("object").GetComponent<rotateobject>());
		}
		if(digcounter==2) {
			iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",3.775346f,"y",-0.7186571f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.spring,"oncomplete","objectD","oncompletetarget",this.gameObject));	
			Destroy(GameObject.Find("object").GetComponent<rotateobject>());			
		}
		if(digcounter==3) {

			iTween.MoveTo(GameObject.Find("object"),iTween.Hash("x",6.512938f,"y",-0.8537756f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",this.gameObject));
			Destroy(GameObject.Find("object").GetComponent<rotateobject>());
		}
	}
	/// <summary>
	/// Slides next to its local spot with a bounce, plays both task sounds and both final particle
	/// systems, and shows an ad. nexteffect runs only once the slide has finished.
	/// </summary>
	void endscene() {
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.767347f,"y",-0.6347161f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		GameObject.Find("task3").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		GameObject.Find("finalpar").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();	
		TsAdsManager.ShowUnityAd();
	}
	void nexteffect() {
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	/// <summary>
	/// Application.LoadLevel needs Scene5 to be in the build's scene list.
	/// </summary>
	void next() {
		Application.LoadLevel("Scene5");
	}
	void Update (){
        
	}
}
