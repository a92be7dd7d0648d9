/*
 * Static helpers that let scene scripts animate, toggle and sound objects without holding
 * references. Most come in pairs: one overload takes a GameObject, the other takes a name that
 * GameObject.Find resolves on every call, so the named object must exist and be active at that
 * moment. Motion, rotation, scale and pulse helpers pass parameters to iTween, which runs the
 * tween over later frames. Component helpers flip enabled flags, interactable or sortingOrder
 * immediately. The IEnumerator helpers run only when a MonoBehaviour starts them as coroutines.
 */
using UnityEngine;
using System.Collections;
namespace ralsanix
{


	public class elnerex 
	{

		/// <summary>
		/// Bounces the object to world x = pos with easeOutBounce. No time is passed, so iTween's
		/// default duration applies, and y and z are left as they are.
		/// </summary>
		public static void HorizontalItween_bounce_x(string name, float pos)
		{
			iTween.MoveTo (GameObject.Find (name),iTween.Hash("x",pos,"easetype",iTween.EaseType.easeOutBounce));
		}

		/// <summary>
		/// Same bounce as the x version, on the world y axis only.
		/// </summary>
		public static void VerticalItween_bounce_y(string name, float pos)
		{
			iTween.MoveTo (GameObject.Find (name),iTween.Hash("y",pos,"easetype",iTween.EaseType.easeOutBounce));
		}

		/// <summary>
		/// Moves linearly to (val_1, val_2) over t seconds. islocal makes the target relative to
		/// the parent, and z is not changed.
		/// </summary>
		public static void move(string str, float val_1,float val_2, float t)
		{
			iTween.MoveTo (GameObject.Find (str).gameObject, iTween.Hash ("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear,"time", t,"islocal",true));
		}
		public static void move(GameObject obj, float val_1,float val_2, float t)
		{
			iTween.MoveTo (obj, iTween.Hash ("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear,"time", t,"islocal",true));
		}





		/// <summary>
		/// Tweens local x only, linearly over t seconds; y and z stay where they are.
		/// </summary>
		public static void move_x(string str, float val, float t)
		{
			iTween.MoveTo (GameObject.Find (str).gameObject, iTween.Hash ("x", val, "easetype", iTween.EaseType.linear, "time", t,"islocal",true));
		}
		public static void move_x(GameObject obj, float val, float t)
		{
			iTween.MoveTo (obj, iTween.Hash ("x", val, "easetype", iTween.EaseType.linear, "time", t,"islocal",true));
		}


		/// <summary>
		/// No islocal flag is passed here, unlike move and move_x, so val is a world y coordinate.
		/// </summary>
		public static void move_y(string str, float val, float t)
		{
			iTween.MoveTo (GameObject.Find (str).gameObject, iTween.Hash ( "y", val, "easetype", iTween.EaseType.linear, "time", t));
		}
		public static void move_y(GameObject obj, float val, float t)
		{
			iTween.MoveTo (obj, iTween.Hash ( "y", val, "easetype", iTween.EaseType.linear, "time", t));
		}



		/// <summary>
		/// Turns to an absolute z angle of val degrees over t seconds, not by an offset from the
		/// current angle.
		/// </summary>
		public static void rotate(string str, float val, float t)
		{
			iTween.RotateTo (GameObject.Find (str).gameObject, iTween.Hash ("z", val, "easetype", iTween.EaseType.linear, "time", t));
		}
		public static void rotate(GameObject obj, float val, float t)
		{
			iTween.RotateTo (obj, iTween.Hash ("z", val, "easetype", iTween.EaseType.linear, "time", t));
		}


		/// <summary>
		/// RotateBy multiplies its amount by 360, so val 1 means one full turn about z. The loop
		/// type repeats the turn indefinitely, and speed 700 sets the rate instead of a duration.
		/// </summary>
		public static void rotate_by(string str, float val)
		{
			iTween.RotateBy (GameObject.Find (str).gameObject, iTween.Hash ("z", val, "easetype", iTween.EaseType.linear,"speed",700f,"looptype",iTween.LoopType.loop));
		}
		public static void rotate_by(GameObject obj, float val)
		{
			iTween.RotateBy (obj, iTween.Hash ("z", val, "easetype", iTween.EaseType.linear,"speed",700f,"looptype",iTween.LoopType.loop));
		}

		/// <summary>
		/// Same endless spin as rotate_by, but the caller supplies the speed; sp 350 turns half as
		/// fast as rotate_by's 700.
		/// </summary>
		public static void rotate_by_speed(string str, float val,float sp)
		{
			iTween.RotateBy (GameObject.Find (str).gameObject, iTween.Hash ("z", val, "easetype", iTween.EaseType.linear,"speed",sp,"looptype",iTween.LoopType.loop));
		}
		public static void rotate_by_speed(GameObject obj, float val,float sp)
		{
			iTween.RotateBy (obj, iTween.Hash ("z", val, "easetype", iTween.EaseType.linear,"speed",sp,"looptype",iTween.LoopType.loop));
		}


		/// <summary>
		/// Tweens local scale to the absolute values (val_1, val_2) over t seconds; z scale is not
		/// touched.
		/// </summary>
		public static void scale(string str, float val_1,float val_2, float t)
		{
			iTween.ScaleTo(GameObject.Find (str).gameObject, iTween.Hash ("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear,"time", t));
		}
		public static void scale(GameObject obj, float val_1,float val_2, float t)
		{
			iTween.ScaleTo(obj, iTween.Hash ("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear,"time", t));
		}


		public static void scale_x(string str, float val, float t)
		{
			iTween.ScaleTo(GameObject.Find (str).gameObject, iTween.Hash ("x", val, "easetype", iTween.EaseType.linear,"time", t));
		}
		public static void scale_x(GameObject obj, float val, float t)
		{
			iTween.ScaleTo(obj, iTween.Hash ("x", val, "easetype", iTween.EaseType.linear,"time", t));
		}

		public static void scale_y(string str, float val, float t)
		{
			iTween.ScaleTo(GameObject.Find (str).gameObject, iTween.Hash ("y", val, "easetype", iTween.EaseType.linear,"time", t));
		}
		public static void scale_y(GameObject obj, float val, float t)
		{
			iTween.ScaleTo(obj, iTween.Hash ("y", val, "easetype", iTween.EaseType.linear,"time", t));
		}






		/// <summary>
		/// Shakes scale by up to val_1 and val_2 over t seconds. Because of the loop type, each
		/// shake restarts when it ends, so the shaking continues until its iTween is stopped.
		/// </summary>
		public static void shake(string str, float val_1,float val_2, float t)
		{
			iTween.ShakeScale(GameObject.Find (str).gameObject, iTween.Hash ("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear,"time", t,"looptype",iTween.LoopType.loop));
		}
		public static void shake(GameObject obj, float val_1,float val_2, float t)
		{
			iTween.ShakeScale(obj, iTween.Hash ("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear,"time", t,"looptype",iTween.LoopType.loop));
		}


		public static void shake_x(string str, float val, float t)
		{
			iTween.ShakeScale(GameObject.Find (str).gameObject, iTween.Hash ("x", val, "easetype", iTween.EaseType.linear,"time", t,"looptype",iTween.LoopType.loop));
		}
		public static void shake_x(GameObject obj, float val, float t)
		{
			iTween.ShakeScale(obj, iTween.Hash ("x", val, "easetype", iTween.EaseType.linear,"time", t,"looptype",iTween.LoopType.loop));
		}

		public static void shake_y(string str, float val, float t)
		{
			iTween.ShakeScale(GameObject.Find (str).gameObject, iTween.Hash ("y", val, "easetype", iTween.EaseType.linear,"time", t,"looptype",iTween.LoopType.loop));
		}
		public static void shake_y(GameObject obj, float val, float t)
		{
			iTween.ShakeScale(obj, iTween.Hash ("y", val, "easetype", iTween.EaseType.linear,"time", t,"looptype",iTween.LoopType.loop));

		}

		public static void shake_z(string str, float val, float t)
		{
			iTween.ShakeScale(GameObject.Find (str).gameObject, iTween.Hash ("z", val, "easetype", iTween.EaseType.linear,"time", t,"looptype",iTween.LoopType.loop));
		}
		public static void shake_z(GameObject obj, float val, float t)
		{
			iTween.ShakeScale(obj, iTween.Hash ("z", val, "easetype", iTween.EaseType.linear,"time", t,"looptype",iTween.LoopType.loop));

		}





		/// <summary>
		/// The object must carry a BoxCollider; colliders of other types are not affected by col_on
		/// or col_off.
		/// </summary>
		public static void col_on(string str)
		{
			GameObject.Find (str).gameObject.GetComponent<BoxCollider> ().enabled = true;

		}
		public static void col_on(GameObject obj)
		{
			obj.GetComponent<BoxCollider> ().enabled = true;

		}










		public static void col_off(string str)
		{
			GameObject.Find (str).gameObject.GetComponent<BoxCollider> ().enabled = false;
		}
		public static void col_off(GameObject obj)
		{
			obj.GetComponent<BoxCollider> ().enabled = false;
		}

	






		/// <summary>
		/// Changes only the tk2dButton component's enabled flag; the GameObject itself stays
		/// active.
		/// </summary>
		public static void but_off(string str)
		{
			GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled=false;
		}
		public static void but_off(GameObject obj)
		{
			obj.GetComponent<tk2dButton>().enabled=false;
		}



		public static void but_on(string str)
		{
			GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled=true;
		}
		public static void but_on(GameObject obj)
		{
			obj.GetComponent<tk2dButton>().enabled=true;
		}



		/// <summary>
		/// Shows or hides the sprite through its renderer only. The GameObject stays active, so its
		/// scripts and colliders keep running either way.
		/// </summary>
		public static void sprite_on(string str)
		{
			GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled=true;
		}
		public static void sprite_on(GameObject obj)
		{
			obj.GetComponent<SpriteRenderer>().enabled=true;
		}




		public static void sprite_off(string str)
		{
			GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled=false;

		}
		public static void sprite_off(GameObject obj)
		{
			obj.GetComponent<SpriteRenderer>().enabled=false;
		}

	

		/// <summary>
		/// Sets the draw order within the sprite's sorting layer, where a higher n draws in front.
		/// sorting_order below does the same.
		/// </summary>
		public static void layer(string str,int n)
		{
			GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().sortingOrder=n;
		}
		public static void layer(GameObject obj,int n)
		{
			obj.GetComponent<SpriteRenderer>().sortingOrder=n;
		}



		/// <summary>
		/// Disabling the Animator stops it updating, so the object keeps its last pose until the
		/// Animator is enabled again.
		/// </summary>
		public static void animator_off(string str)
		{
			GameObject.Find(str).gameObject.GetComponent<Animator>().enabled=false;
		}
		public static void animator_off(GameObject obj)
		{
			obj.GetComponent<Animator>().enabled=false;
		}





		public static void animator_on(string str)
		{
			GameObject.Find(str).gameObject.GetComponent<Animator>().enabled=true;
		}
		public static void animator_on(GameObject obj)
		{
			obj.GetComponent<Animator>().enabled=true;
		}



		/// <summary>
		/// As an iterator, none of this runs until a MonoBehaviour passes it to StartCoroutine. It
		/// plays the sound and the particle set at once, then plays the shared finishing particles
		/// after 2 scaled seconds.
		/// </summary>
		public static IEnumerator particles_1()
		{
			GameObject.Find("particle_1").GetComponent<AudioSource>().Play();
			GameObject.Find("particles_set_1").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(2);
			GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
		}
		/// <summary>
		/// Same sequence as particles_1 with a different sound and particle set; the finishing
		/// effect after 2 seconds is the same object.
		/// </summary>
		public static IEnumerator particles_2()
		{
			GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
			GameObject.Find("particles_set_2").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(2);
			GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
		}
		/// <summary>
		/// Plays the sound and the finishing particles together with no delay, so it needs no
		/// coroutine.
		/// </summary>
		public static void particles_3()
		{
			GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
			GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
		}



		/// <summary>
		/// AudioSource.Play restarts the clip from the beginning if it is already playing.
		/// </summary>
		public static void sound_play(string str)
		{
			GameObject.Find(str).GetComponent<AudioSource>().Play();
		}



		public static void sound_stop(string str)
		{
			GameObject.Find(str).GetComponent<AudioSource>().Stop();
		}


		/// <summary>
		/// Each praise and click helper from here down plays the AudioSource on an object with a
		/// fixed name.
		/// </summary>
		public static void amazing()
		{
			GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
		}
		public static void amazing_u()
		{
			GameObject.Find("Amazing you did it").GetComponent<AudioSource>().Play();
		}

		public static void fantastic()
		{
			GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
		}
		public static void good_job()
		{
			GameObject.Find("Great job").GetComponent<AudioSource>().Play();
		}
		public static void nice()
		{
			GameObject.Find("Nice work").GetComponent<AudioSource>().Play();
		}
		public static void very_good()
		{
			GameObject.Find("Very good").GetComponent<AudioSource>().Play();
		}
		public static void outstanding()
		{
			GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
		}

		public static void splendid()
		{
			GameObject.Find("Splendid").GetComponent<AudioSource>().Play();
		}


		public static void click_1()
		{
			GameObject.Find("click_1").GetComponent<AudioSource>().Play();
		}
		public static void click_2()
		{
			GameObject.Find("click_2").GetComponent<AudioSource>().Play();
		}
		public static void click_3()
		{
			GameObject.Find("click_3").GetComponent<AudioSource>().Play();
		}
		public static void click_4()
		{
			GameObject.Find("click_4").GetComponent<AudioSource>().Play();
		}
		public static void click_5()
		{
			GameObject.Find("click_5").GetComponent<AudioSource>().Play();
		}
		public static void click_6()
		{
			GameObject.Find("click_6").GetComponent<AudioSource>().Play();
		}


		/// <summary>
		/// A single Hit_03 effect is shared. Each call moves it to the target's world position and
		/// then plays it, so only one hit location is shown at a time.
		/// </summary>
		public static void hit(string ob)
		{
			GameObject.Find("Hit_03").transform.position=GameObject.Find(ob).gameObject.transform.position;
			GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		}
		public static void hit(GameObject ob)
		{
			GameObject.Find("Hit_03").transform.position=ob.gameObject.transform.position;
			GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		}


		/// <summary>
		/// Pulses scale between its current value and 0.8 over 0.5 seconds each way; pingPong loops
		/// the pulse back and forth indefinitely.
		/// </summary>
		public static void pop_up(string str)
		{
			
			iTween.ScaleTo(GameObject.Find(str),iTween.Hash("x",0.8f,"y",0.8f,"easetype",iTween.EaseType.linear,"time",0.5f,"looptype",iTween.LoopType.pingPong));
		}
		public static void pop_up(GameObject obj)
		{

			iTween.ScaleTo(obj,iTween.Hash("x",0.8f,"y",0.8f,"easetype",iTween.EaseType.linear,"time",0.5f,"looptype",iTween.LoopType.pingPong));
		}


		/// <summary>
		/// Tweens the object to unit scale in 0.1 seconds, the resting size for objects pulsed with
		/// pop_up.
		/// </summary>
		public static void pop_Stop(string str)
		{

			iTween.ScaleTo(GameObject.Find(str),iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.linear,"time",0.1f));
		}
		public static void pop_Stop(GameObject obj)
		{

			iTween.ScaleTo(obj,iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.linear,"time",0.1f));
		}






		/// <summary>
		/// iTweenPath.GetPath looks up the path nodes by name, and the object follows them linearly
		/// over t seconds.
		/// </summary>
		public static void move_path(GameObject obj,string path_name,float t)
		{
			iTween.MoveTo(obj,iTween.Hash("path",iTweenPath.GetPath(path_name),"easetype",iTween.EaseType.linear,"time",t));
		}
		public static void move_path(string obj,string path_name,float t)
		{
			iTween.MoveTo(GameObject.Find(obj),iTween.Hash("path",iTweenPath.GetPath(path_name),"easetype",iTween.EaseType.linear,"time",t));
		}



		/// <summary>
		/// ob2's position is copied when the call is made, so later movement of ob2 is not
		/// followed.
		/// </summary>
		public static void move_to(GameObject ob, GameObject ob2,float t)
		{
			iTween.MoveTo(ob,iTween.Hash("position",ob2.gameObject.transform.position,"easetype",iTween.EaseType.linear,"time",t));
		}
		public static void move_to(string ob, string ob2,float t)
		{
			iTween.MoveTo(GameObject.Find(ob),iTween.Hash("position",GameObject.Find(ob2).gameObject.transform.position,"easetype",iTween.EaseType.linear,"time",t));
		}





		/// <summary>
		/// Springs to world y 1 over 1 second and waits until 2 seconds have passed, leaving it at
		/// rest for about 1 second. It then springs to y 4. It must be run with StartCoroutine.
		/// </summary>
		public static IEnumerator call_out_fun(GameObject obj)
		{

			iTween.MoveTo(obj,iTween.Hash("y",1f,"easetype",iTween.EaseType.spring,"time",1f));
			yield return new WaitForSeconds(2);
			iTween.MoveTo(obj,iTween.Hash("y",4f,"easetype",iTween.EaseType.spring,"time",1f));

		}



		/// <summary>
		/// Same effect as layer; brushDip calls the string overload with order 26.
		/// </summary>
		public static void sorting_order(GameObject obj, int sort_val){
			obj.GetComponent<SpriteRenderer> ().sortingOrder = sort_val;
		}
		public static void sorting_order(string obj, int sort_val){
			GameObject.Find(obj).GetComponent<SpriteRenderer> ().sortingOrder = sort_val;
		}












		/// <summary>
		/// Play and Stop act on the ParticleSystem on obj. By default, Stop halts emission but lets
		/// particles already emitted finish.
		/// </summary>
		public static void particle_play(GameObject obj){
			obj.GetComponent<ParticleSystem>().Play();
		}
		public static void particle_stop(GameObject obj){
			obj.GetComponent<ParticleSystem>().Stop();
		}






		public static void particle_play(string obj){
			GameObject.Find(obj).GetComponent<ParticleSystem>().Play();
		}
		public static void particle_stop(string obj){
			GameObject.Find(obj).GetComponent<ParticleSystem>().Stop();
		}








		/// <summary>
		/// Same pulse as pop_up for a smaller object: it targets 0.4 instead of 0.8, and
		/// pop_Stop_can rests at 0.5 instead of 1.
		/// </summary>
		public static void pop_up_can(string str)
		{

			iTween.ScaleTo(GameObject.Find(str),iTween.Hash("x",0.4f,"y",0.4f,"easetype",iTween.EaseType.linear,"time",0.5f,"looptype",iTween.LoopType.pingPong));
		}
		public static void pop_up_can(GameObject obj)
		{

			iTween.ScaleTo(obj,iTween.Hash("x",0.4f,"y",0.4f,"easetype",iTween.EaseType.linear,"time",0.5f,"looptype",iTween.LoopType.pingPong));
		}


		public static void pop_Stop_can(string str)
		{

			iTween.ScaleTo(GameObject.Find(str),iTween.Hash("x",0.5f,"y",0.5f,"easetype",iTween.EaseType.linear,"time",0.1f));
		}
		public static void pop_Stop_can(GameObject obj)
		{

			iTween.ScaleTo(obj,iTween.Hash("x",0.5f,"y",0.5f,"easetype",iTween.EaseType.linear,"time",0.1f));
		}








		/// <summary>
		/// Sets interactable on a Unity UI Button; a non-interactable button ignores clicks but
		/// stays visible and enabled.
		/// </summary>
		public static void canvas_interratable(string str)
		{
			GameObject.Find(str).GetComponent<UnityEngine.UI.Button>().interactable=true;
		}
		public static void canvas_interratable(GameObject obj)
		{
			obj.GetComponent<UnityEngine.UI.Button>().interactable=true;
		}
			
		public static void canvas_non_interratable(string str)
		{
			GameObject.Find(str).GetComponent<UnityEngine.UI.Button>().interactable=false;
		}
		public static void canvas_non_interratable(GameObject obj)
		{
			obj.GetComponent<UnityEngine.UI.Button>().interactable=false;
		}


	}

}
