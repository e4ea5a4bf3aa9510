/*
 * Runs a three-pass truck drive across fields, sequenced by iTween completion callbacks and the
 * shared truckcounter. Start drives the truck in, and truckstop then enables truckbtn. truckstart
 * swings the curve, and startcut drives the truck right along the current row while colorchange
 * hides that row's field sprite partway. cutend places the truck on the next row and drives it
 * back to truckstop; after the third pass it brings in the next button instead. The button is
 * disabled and at half alpha while the truck moves, and truckstop restores it.
 */
using UnityEngine;
public class TruckIntroController:MonoBehaviour {
	/// <summary>
	/// Pass number 1 to 3, raised only in startcut. cutend and colorchange read it to pick the row,
	/// so it must not change between a startcut and its cutend.
	/// </summary>
	int truckcounter;
	void Start() {
		GameObject.Find("truckbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("truckbtn").GetComponent<tk2dSprite>().color=new Color(255f/255f,255f/255f,255f/255f,0.5f);
		GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
		truckcounter=0;
		// speed is in units per second, so the drive time depends on distance. The looping t1 and
		// t2 spins run until truckstop stops them.
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",0.1f,"y",-1.22,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","truckstop","oncompletetarget",this.gameObject));
		iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",1080f,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",1080f,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

		TsAdsManager.InitializeAdmobInterstitial();
	}
	/// <summary>
	/// Ends every drive-in and drive-back. It stops the wheel and curve tweens, restores the button
	/// to full alpha and enables it, and adds LeftArrowEffect.
	/// </summary>
	void truckstop() {
		iTween.Stop(GameObject.Find("t1"));
		iTween.Stop(GameObject.Find("t2"));
		iTween.Stop(GameObject.Find("curve"));
		GameObject.Find("truckbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("truckbtn").GetComponent<tk2dSprite>().color=new Color(255f/255f,255f/255f,255f/255f,255f/255f);
		GameObject.Find("truckbtn").AddComponent<LeftArrowEffect>();
		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void truckstart() {
		GameObject.Find("truckbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("truckbtn").GetComponent<tk2dSprite>().color=new Color(255f/255f,255f/255f,255f/255f,0.5f);
		// Stops any tween running on the button before flipping it; an x scale of -1 mirrors it
		// horizontally.
		iTween.Stop(GameObject.Find("truckbtn"));
		GameObject.Find("truckbtn").transform.localScale=new Vector2 (-1,1);
		iTween.RotateTo(GameObject.Find("curve"),iTween.Hash("z",0f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","startcut","oncompletetarget",this.gameObject));	
	}
	void startcut() {
		GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
		truckcounter++;
		if(truckcounter==1) {
			GameObject.Find("field3").GetComponent<tk2dSpriteAnimator>().Play();
			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",8.48f,"y",-1.22f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","cutend","oncompletetarget",this.gameObject));
			// Hides the field 2.8 s into the drive. From x 0.1 to 8.48 is 8.38 units, about 4.19 s
			// at speed 2, so the field changes partway along.
			Invoke("colorchange",2.8f);

			// The curve shakes and the wheels turn toward -1080, opposite to the drive back, until
			// cutend pauses them.
			iTween.ShakeRotation(GameObject.Find("curve"),iTween.Hash("z",5f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080f,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080f,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
		if(truckcounter==2) {
			iTween.Resume(GameObject.Find("t1"));
			iTween.Resume(GameObject.Find("t2"));
			iTween.Resume(GameObject.Find("curve"));
			GameObject.Find("field2").GetComponent<tk2dSpriteAnimator>().Play();
			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",8.54f,"y",0.05f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","cutend","oncompletetarget",this.gameObject));
			Invoke("colorchange",2.8f);

			iTween.ShakeRotation(GameObject.Find("curve"),iTween.Hash("z",5f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080f,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080f,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
		if(truckcounter==3) {
			iTween.Resume(GameObject.Find("t1"));
			iTween.Resume(GameObject.Find("t2"));
			iTween.Resume(GameObject.Find("curve"));
			GameObject.Find("field1").GetComponent<tk2dSpriteAnimator>().Play();
			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",8.66f,"y",1.12f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","cutend","oncompletetarget",this.gameObject));
			// The third pass hides the field sooner. From x 1.12 to 8.66 is 7.54 units, about 3.77
			// s at speed 2, and colorchange fires at 2 s.
			Invoke("colorchange",2f); 
			iTween.ShakeRotation(GameObject.Find("curve"),iTween.Hash("z",5f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080f,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080f,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
	}
	void cutend() {
		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
		iTween.Pause(GameObject.Find("t1"));
		iTween.Pause(GameObject.Find("t2"));
		iTween.Pause(GameObject.Find("curve"));


		// Snaps the truck to the next row's y (0.05 after pass 1, 1.12 after pass 2) at the right
		// edge. It also resets the curve to 324.78 degrees and drives the truck back left, ending
		// in truckstop.
		if(truckcounter==1) {
			GameObject.Find("truck").transform.localPosition=new Vector2(8.48f,0.05f);
			GameObject.Find("curve").transform.localRotation=Quaternion.Euler(0,0,324.78f);
			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",0.5f,"y",0.05f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","truckstop","oncompletetarget",this.gameObject));
			iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",1080f,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",1080f,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));	
			GameObject.Find("trucksound").GetComponent<AudioSource>().Play();		
		}
		if(truckcounter==2) {
			GameObject.Find("truck").transform.localPosition=new Vector2(8.6f,1.12f);
			GameObject.Find("curve").transform.localRotation=Quaternion.Euler(0,0,324.78f);
			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",1.12f,"y",1.12f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","truckstop","oncompletetarget",this.gameObject));
			iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",1080f,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",1080f,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));	
			GameObject.Find("trucksound").GetComponent<AudioSource>().Play();		
		}
		// The third pass has no drive back: the next button slides in, and nexteffect adds
		// LeftArrowEffect once it lands.
		if(truckcounter==3) {
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.767347f,"y",-0.6347161f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
			GameObject.Find("task3").GetComponent<AudioSource>().Play();
			GameObject.Find("task4").GetComponent<AudioSource>().Play();
			GameObject.Find("finalpar").GetComponent<ParticleSystem>().Play();
			GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();	
		}
	}
	void nexteffect() {
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	/// <summary>
	/// Application.LoadLevel needs Scene4 to be in the build's scene list.
	/// </summary>
	void next() {
		Application.LoadLevel("Scene4");
	}
	/// <summary>
	/// Makes the current pass's field sprite fully transparent: field3 for pass 1, field2 for pass
	/// 2 and field1 for pass 3. It also plays a particle burst and one of random1 to random14.
	/// </summary>
	void colorchange() {
		GameObject.Find("fixparversion1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();
		if(truckcounter==1) 
			GameObject.Find("field3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		if(truckcounter==2) 
			GameObject.Find("field2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		if(truckcounter==3) 
			GameObject.Find("field1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
	}
	void Update (){
        
	}
}
