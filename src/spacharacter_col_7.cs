/*
 * Drives a multi-step face-care sequence from trigger events: each script instance sits on one
 * named collider, and its name picks which branch reacts to objects with a given tag.
 * OnTriggerEnter handles one-shot hits (soap, mask pieces, eyebrows, pimples, pads) and
 * OnTriggerStay handles gradual fading of bubbles and water drops while a tool rests over them.
 * Each step counts its hits, and at a fixed target it plays feedback, parks the dragged tool and
 * enables the colliders and objects for the next step. Shower and towel stages are shared by
 * several steps through showerOn, showerOff, towelOn and towelOff. The static mask_done_face and
 * check_masks carry progress across instances, so towelOff can choose what follows.
 */
using UnityEngine;
using System.Collections;
using ralsanix;

public class spacharacter_col_7 : MonoBehaviour
{
	/// <summary>
	/// Per-instance count of mask pieces hit on this collider; 165 completes a mask. Because it is
	/// an instance field, charcol1, strawcol and orgcol each keep their own count.
	/// </summary>
	int mask_counter;
	int bubble_counter;
	int soap_counter;
	/// <summary>
	/// Counts water drops finished by this instance's streamer, sh_col or back_towel branch; 16
	/// completes that stage.
	/// </summary>
	int water_counter;
	int water_mask;
	/// <summary>
	/// Static, so every instance and towelOff see the same value; set to 2, 3 or 4 by the mask
	/// colliders and to 5 once check_masks has been consumed, then reset to 1.
	/// </summary>
	public static int mask_done_face = 1;
	int eye_count;
	int pimp_counter;
	/// <summary>
	/// Static flag raised only by the orgcol mask; towelOff turns it into mask_done_face 5 and
	/// clears it.
	/// </summary>
	public static bool check_masks;
	/// <summary>
	/// Counts the two eye pads; the dark-circle step finishes only after both have arrived.
	/// </summary>
	int padcounter;
	bool steamerdone;
	/// <summary>
	/// Declared as IEnumerator so Unity runs it as a coroutine, which lets the dark-circle branch
	/// wait two seconds without blocking the frame.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other)
	{
		// Each soap object shows its sprite and loses its collider, so it is counted only once.
		if (gameObject.transform.name=="bottleCollider" && other.gameObject.transform.tag=="soap")
		{
			elnerex.sprite_on(other.gameObject);
			elnerex.col_off(other.gameObject);
			soap_counter++;
			// After ten soap hits, the bottle is parked back at
			// GameManager.Instance.is_old_position with its Drag1 removed, and the sponge, eye
			// sprites, 68 bubbles and 10 drops are enabled for the sponge stage in OnTriggerStay.
			if (soap_counter==10)
			{
				elnerex.col_off(this.gameObject);
				elnerex.pop_Stop("bottle13");
				Debug.Log("i am in this form......");
				elnerex.amazing();
				for (int i = 1; i <=2; i++) {
					GameObject.Find("face_hit"+i).GetComponent<ParticleSystem>().Play();
				}
				elnerex.sound_play("done_clck");
				elnerex.sound_stop("bubbles");
				elnerex.sprite_off("indicator1");
				soap_counter=0;

				elnerex.particle_stop("soapParticles");
				Destroy(GameObject.Find("bottle13").GetComponent<Drag1>());
				GameObject.Find("bottle13").transform.position=GameManager.Instance.is_old_position;
				elnerex.rotate(GameObject.Find("bottle13"),0,0.01f);
				elnerex.pop_up ("spunge");
				elnerex.col_on ("spunge");
				elnerex.animator_off ("eye-close");
				elnerex.sprite_on ("eye-close");
				elnerex.sprite_on ("eye-close (1)");
				for (int i = 1; i <=68; i++) {
					elnerex.col_on ("bubble ("+i+")");
				}
				for (int i = 1; i <=10; i++) {
					elnerex.col_on ("drop ("+i+")");
				}
			}
		}
		// Disabling the piece's BoxCollider stops repeat counting, and enabling its SpriteMask
		// reveals the mask under it.
		if (gameObject.transform.name=="charcol1" && other.gameObject.transform.tag=="masking")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteMask>().enabled=true;
			mask_counter++;
			// At 165 pieces, mask_done_face becomes 2, so the later towelOff pops up
			// bottle_straberry; showerOn starts the rinse, and all 165 maskD colliders are
			// re-enabled for the rinse to use.
			if (mask_counter==165)
			{
				mask_done_face=2;
				for (int i = 1; i <=20; i++) {
					elnerex.sprite_off ("black_head ("+i+")");

				}
				elnerex.amazing_u();
				for (int i = 1; i <=2; i++) {
					GameObject.Find ("face_hit"+i).GetComponent<ParticleSystem>().Play();
				}
				elnerex.sound_play ("done_clck");
				elnerex.sound_stop ("brush_sound");
				Debug.Log("mask_counter"+mask_counter);
				mask_counter = 0;
				elnerex.sprite_off("indicator1");
				elnerex.pop_Stop ("brush");
				elnerex.col_off(this.gameObject);
				Destroy (GameObject.Find ("brush").GetComponent<Drag1> ());
				elnerex.move ("brush", 1.089f, -0.4769999f, 1);
				elnerex.rotate ("brush", 0, 1);
				StartCoroutine(showerOn());
				for (int i = 1; i <=165; i++) {
					elnerex.col_on ("maskD ("+i+")");
				}

			}
		}
		// Same counting as charcol1 but for the second brush; it swaps the face sprite, shows
		// fruit_grid and, unlike the other two masks, does not start the shower.
		if (gameObject.transform.name=="strawcol" && other.gameObject.transform.tag=="masking")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteMask>().enabled=true;
			mask_counter++;
			// Sets mask_done_face to 3, which towelOff later uses to switch from LOOK_1_THINGS to
			// LOOK_2_THINGS and start the eyebrow step.
			if (mask_counter==165)
			{
				GameObject.Find("face (1)").GetComponent<SpriteRenderer>().sprite=GameObject.Find ("ScriptObject").GetComponent<spacharacter_7>().new_chr;
				mask_done_face=3;
				elnerex.amazing_u();
				for (int i = 1; i <=2; i++) {
					GameObject.Find ("face_hit"+i).GetComponent<ParticleSystem>().Play();
				}
				elnerex.sound_play ("done_clck");
				elnerex.sound_stop ("brush_sound");
				Debug.Log("mask_counter"+mask_counter);
				mask_counter = 0;
				elnerex.sprite_off("indicator1");
				elnerex.pop_Stop ("brush (1)");
				elnerex.col_off(this.gameObject);
				Destroy (GameObject.Find ("brush (1)").GetComponent<Drag1> ());
				elnerex.move ("brush (1)", 1.089f, -0.4769999f, 1);
				elnerex.rotate ("brush (1)", 0, 1);
				for (int i = 1; i <=165; i++) {
					elnerex.col_on ("maskD ("+i+")");
				}
				GameObject.Find ("ScriptObject").GetComponent<spacharacter_7>().fruit_grid.SetActive(true);
			}
		}
		// Third mask, finished with "brush (2)"; it also raises check_masks, so the towel that
		// follows the shower unlocks the tweezer.
		if (gameObject.transform.name=="orgcol" && other.gameObject.transform.tag=="masking")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteMask>().enabled=true;
			mask_counter++;
			if (mask_counter==165)
			{
				mask_done_face=4;
				GameObject.Find("ch").GetComponent<SpriteRenderer>().sprite=GameObject.Find ("ScriptObject").GetComponent<spacharacter_7>().new_chr;
				elnerex.amazing_u();
				for (int i = 1; i <=2; i++) {
					GameObject.Find ("face_hit"+i).GetComponent<ParticleSystem>().Play();
				}
				elnerex.sound_play ("done_clck");
				elnerex.sound_stop ("brush_sound");
				Debug.Log("mask_counter"+mask_counter);
				mask_counter = 0;
				elnerex.sprite_off("indicator1");
				elnerex.pop_Stop ("brush (2)");
				elnerex.col_off(this.gameObject);
				Destroy (GameObject.Find ("brush (2)").GetComponent<Drag1> ());
				elnerex.move ("brush (2)", 0.61f, -0.6f, 1);
				elnerex.rotate ("brush (2)",-8.12f, 1);
				StartCoroutine(showerOn());
				for (int i = 1; i <=165; i++) {
					elnerex.col_on ("maskD ("+i+")");
				}
				check_masks=true;
			}
		}
		// During the rinse, the shower collider hides mask pieces by disabling their SpriteMask,
		// the reverse of the three mask branches above.
		if (gameObject.transform.name=="sh_col" && other.gameObject.transform.tag=="masking")
		{

			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteMask>().enabled=false;
			water_mask++;

		}
		//EYEBROW STARTS HERE
		if (gameObject.transform.name=="twexerCol" && other.gameObject.transform.tag=="eyeB")
		{
			// While a hair is being plucked, the lip animator is stopped and the cry_lip sprite
			// shown; prev_lip is restored after the twentieth hair.
			elnerex.animator_off ("lip_0003_lip");

			GameObject.Find("lip_0003_lip").GetComponent<SpriteRenderer>().sprite=GameObject.Find ("ScriptObject").GetComponent<spacharacter_7>().cry_lip;
			elnerex.click_1 ();
			// A new Rigidbody uses gravity by default, so the plucked hair drops away, and
			// removing its collider keeps it from counting twice.
			other.gameObject.AddComponent<Rigidbody> ();
			elnerex.col_off (other.gameObject);
			eye_count++;
			if (eye_count==20)
			{
				GameObject.Find("lip_0003_lip").GetComponent<SpriteRenderer>().sprite=GameObject.Find ("ScriptObject").GetComponent<spacharacter_7>().prev_lip;
				elnerex.animator_on ("lip_0003_lip");
				elnerex.fantastic ();
				for (int i = 1; i <=2; i++) {
					GameObject.Find ("face_hit"+i).GetComponent<ParticleSystem>().Play();
				}
				elnerex.sound_play ("done_clck");
				elnerex.col_off (this.gameObject);
				Destroy (GameObject.Find ("teewzer").GetComponent<Drag1> ());
				GameObject.Find ("teewzer").transform.position = GameManager.Instance.is_old_position;
				elnerex.pop_Stop ("teewzer");
				elnerex.animator_off ("teewzer");
				elnerex.sprite_off ("twezer_indi");
				elnerex.sprite_off ("twezer_indi1");
				// Finishing the eyebrows hands over to the pimple popper by enabling its collider,
				// pimpCol and the ten pimple colliders.
				elnerex.pop_up ("pipmple_pop");
				elnerex.col_on ("pipmple_pop");
				elnerex.col_on ("pimpCol");
				elnerex.animator_on ("PIMPLES");

				for (int i = 1; i <=10; i++) {
					elnerex.col_on ("pimple ("+i+")");
				}
			}
		}

		// pips
		if (gameObject.transform.name=="pimpCol" && other.gameObject.transform.tag=="pimTag")
		{
			elnerex.animator_off ("lip_0003_lip");

			GameObject.Find("lip_0003_lip").GetComponent<SpriteRenderer>().sprite=GameObject.Find ("ScriptObject").GetComponent<spacharacter_7>().cry_lip;
			elnerex.click_1 ();

			elnerex.col_off (other.gameObject);
			elnerex.sprite_off (other.gameObject);
			pimp_counter++;
			// At ten pimples the popper is parked and next_btn is moved onto x 4.13 to offer the
			// next screen.
			if (pimp_counter==10)
			{
				GameObject.Find("lip_0003_lip").GetComponent<SpriteRenderer>().sprite=GameObject.Find ("ScriptObject").GetComponent<spacharacter_7>().prev_lip;
				elnerex.animator_on ("lip_0003_lip");
				elnerex.amazing_u ();
				for (int i = 1; i <=2; i++) {
					GameObject.Find ("face_hit"+i).GetComponent<ParticleSystem>().Play();
				}
				elnerex.sound_play ("done_clck");
				pimp_counter=0;
				Destroy (GameObject.Find ("pipmple_pop").GetComponent<Drag1> ());
				elnerex.col_off (this.gameObject);
				GameObject.Find ("pipmple_pop").transform.position = GameManager.Instance.is_old_position;

				elnerex.pop_Stop ("pipmple_pop");
				elnerex.move_x (GameObject.Find ("ScriptObject").GetComponent<spacharacter_7> ().next_btn,4.13f,1);
			}
		}

		//dark circle cream

		if (gameObject.transform.name=="dark_circle")
		{
			// Each pad is matched by name, loses Drag1 and its collider, then moves onto its "(1)"
			// target over 0.5 seconds, so each pad can add to padcounter only once.
			if (other.gameObject.transform.name=="left_pad")
			{
				elnerex.fantastic ();
				elnerex.click_3 ();
				elnerex.pop_Stop (other.gameObject);
				Destroy (other.gameObject.GetComponent<Drag1> ());
				elnerex.col_off (other.gameObject);
				padcounter++;
				elnerex.move_to (other.gameObject, GameObject.Find ("left_pad (1)"), 0.5f);
			}
			if (other.gameObject.transform.name=="right_pad")
			{
				elnerex.fantastic ();
				elnerex.click_2 ();
				elnerex.pop_Stop (other.gameObject);
				Destroy (other.gameObject.GetComponent<Drag1> ());

				elnerex.col_off (other.gameObject);
				padcounter++;
				elnerex.move_to (other.gameObject, GameObject.Find ("right_pad (1)"), 0.5f);
			}
			if (padcounter==2)
			{
				
				elnerex.pop_Stop ("cream_darkCircles");
				// The counter is reset before the two-second wait, so a trigger arriving during
				// the wait cannot reach 2 again.
				padcounter=0;
				yield return new WaitForSeconds(2);
				for (int i = 1; i <=2; i++) {
					GameObject.Find ("face_hit"+i).GetComponent<ParticleSystem>().Play();
				}
				// Once both pads are done, adding Rigidbodies makes them fall; the 16 water_drop
				// colliders and the streamer are enabled for the steam step handled in
				// OnTriggerStay.
				GameObject.Find ("left_pad").AddComponent<Rigidbody> ();
				GameObject.Find ("right_pad").AddComponent<Rigidbody> ();
				elnerex.sprite_off ("dark_circle");
				for (int i = 1; i <=16; i++) {
					elnerex.col_on ("water_drop ("+i+")");
				}
				elnerex.sound_play ("done_clck");
				elnerex.pop_up ("streamer");
				elnerex.col_on ("streamer");

			}
		}
	}

	/// <summary>
	/// Runs on each physics step while overlapping, so every fade below moves alpha a fixed amount
	/// per step rather than per second.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if (gameObject.transform.name=="spunge")
		{
			if(other.gameObject.transform.tag=="soapBubble")
			{
				// Raises bubble alpha by 0.1 per step with RGB forced to white; a bubble starting
				// fully transparent needs about ten steps to reach 1 and be counted.
				other.gameObject.GetComponent<SpriteRenderer>().color=new Color (1,1,1,other.gameObject.GetComponent<SpriteRenderer>().color.a+0.1f);
				if (other.gameObject.GetComponent<SpriteRenderer>().color.a>=1)
				{
					other.gameObject.GetComponent<BoxCollider>().enabled=false;
					bubble_counter++;
					// All 68 bubbles completes the sponge stage: the sponge is parked, the dirt is
					// hidden and the shower starts, with the bubble colliders re-enabled so sh_col
					// can rinse them.
					if (bubble_counter==68)
					{
						elnerex.very_good ();
						for (int i = 1; i <=2; i++) {
							GameObject.Find ("face_hit"+i).GetComponent<ParticleSystem>().Play();
						}
						for (int i = 1; i <=10; i++) {
							GameObject.Find ("drop ("+i+")").GetComponent<SpriteRenderer>().enabled=false;
						}
						elnerex.sound_play ("done_clck");
						elnerex.sound_stop ("brush_sound");
						bubble_counter=0;
						elnerex.sprite_off("indicator1");
						Destroy (this.gameObject.GetComponent<Drag1>());
						this.gameObject.transform.position=GameManager.Instance.is_old_position;
						elnerex.col_off (this.gameObject);
						StartCoroutine(showerOn());
						for (int i = 1; i <=68; i++) {
							elnerex.col_on ("bubble ("+i+")");
						}
						for (int i = 1; i <=6; i++) {
							elnerex.sprite_off ("dirt ("+i+")");
						}
					}
				}
			}
			if(other.gameObject.transform.tag=="soap")
			{
				// Soap objects fade out under the sponge at 0.1 per step and lose their collider
				// at alpha 0, but they are not counted.
				other.gameObject.GetComponent<SpriteRenderer>().color=new Color (1,1,1,other.gameObject.GetComponent<SpriteRenderer>().color.a-0.1f);
				if (other.gameObject.GetComponent<SpriteRenderer>().color.a<=0)
				{
					other.gameObject.GetComponent<BoxCollider>().enabled=false;
				}
			}
		}
		// The steamer fades water drops in at 0.05 per step, so a drop at alpha 0 takes about 20
		// steps; 16 drops finish the step and call towelOn.
		if (gameObject.transform.name=="streamer" && other.gameObject.transform.tag=="w_drops")
		{
			other.gameObject.GetComponent<SpriteRenderer>().color=new Color (1,1,1,other.gameObject.GetComponent<SpriteRenderer>().color.a+0.05f);
			if (other.gameObject.GetComponent<SpriteRenderer>().color.a>=1)
			{
				other.gameObject.GetComponent<BoxCollider>().enabled=false;
				water_counter++;
				if (water_counter==16)
				{
					elnerex.sprite_off("indicator1");
					elnerex.sound_stop ("steam_sound");
					elnerex.amazing_u ();
					for (int i = 1; i <=2; i++) {
						GameObject.Find ("face_hit"+i).GetComponent<ParticleSystem>().Play();
					}
					elnerex.sound_play ("done_clck");
					this.gameObject.transform.position=GameManager.Instance.is_old_position;
					elnerex.pop_Stop ("streamer");
					elnerex.particle_stop ("Steam");
					Destroy (this.gameObject.GetComponent<Drag1>());
					towelOn ();
				}
			}
		}
		if (gameObject.transform.name=="sh_col")
		{
			if(other.gameObject.transform.tag=="soapBubble")
			{
				// The shower fades bubbles out at 0.05 per step, and 68 rinsed bubbles end the
				// rinse; this counter belongs to the sh_col instance, separate from the sponge's.
				other.gameObject.GetComponent<SpriteRenderer>().color=new Color (1,1,1,other.gameObject.GetComponent<SpriteRenderer>().color.a-0.05f);
				if (other.gameObject.GetComponent<SpriteRenderer>().color.a<=0)
				{
					other.gameObject.GetComponent<BoxCollider>().enabled=false;
					bubble_counter++;
					if (bubble_counter==68)
					{
						Debug.Log ("yeah_1");
						elnerex.fantastic ();
						for (int i = 1; i <=2; i++) {
							GameObject.Find ("face_hit"+i).GetComponent<ParticleSystem>().Play();
						}
						elnerex.sound_play ("done_clck");
						for (int i = 1; i <=68; i++) {
							elnerex.col_off ("bubble ("+i+")");
							elnerex.sprite_off ("bubble ("+i+")");
						}
						bubble_counter=0;
						water_counter=0;
						// Either the bubble branch or the water-drop branch ends the rinse the
						// same way, by hiding the shower and then offering the towel.
						showerOff ();
						towelOn ();
					}
				}
			}
			if(other.gameObject.transform.tag=="w_drops")
			{
				other.gameObject.GetComponent<SpriteRenderer>().color=new Color (1,1,1,other.gameObject.GetComponent<SpriteRenderer>().color.a+0.05f);
				if (other.gameObject.GetComponent<SpriteRenderer>().color.a>=1)
				{
					other.gameObject.GetComponent<BoxCollider>().enabled=false;
					water_counter++;
					if (water_counter==16)
					{
						Debug.Log ("yeah"+water_counter);
						elnerex.amazing_u ();
						for (int i = 1; i <=2; i++) {
							GameObject.Find ("face_hit"+i).GetComponent<ParticleSystem>().Play();
						}
						elnerex.sound_play ("done_clck");
						for (int i = 1; i <=68; i++) {
							elnerex.col_off ("bubble ("+i+")");
							elnerex.sprite_off ("bubble ("+i+")");
						}
						water_counter=0;
						showerOff ();
						towelOn ();
					}
				}
			}
		}
		// The towel dries the 16 drops by fading them to 0, then raises its sorting order and
		// calls towelOff, which decides the next step.
		if (gameObject.transform.name=="back_towel")
		{
			if(other.gameObject.transform.tag=="w_drops")
			{
				other.gameObject.GetComponent<SpriteRenderer>().color=new Color (1,1,1,other.gameObject.GetComponent<SpriteRenderer>().color.a-0.05f);
				if (other.gameObject.GetComponent<SpriteRenderer>().color.a<=0)
				{
					other.gameObject.GetComponent<BoxCollider>().enabled=false;
					water_counter++;
					if (water_counter==16)
					{
						elnerex.sorting_order ("back_towel", 5);
						elnerex.animator_on ("eye-close");
						elnerex.very_good ();
						for (int i = 1; i <=2; i++) {
							GameObject.Find ("face_hit"+i).GetComponent<ParticleSystem>().Play();
						}
						elnerex.sound_play ("done_clck");
						elnerex.sound_stop ("brush_sound");
						elnerex.sprite_off ("indicator1");
						Destroy (this.gameObject.GetComponent<Drag1>());
						water_counter=0;
						this.gameObject.transform.position=GameManager.Instance.is_old_position;
						StartCoroutine (towelOff ());
					}
				}
			}
		}
	}

	/// <summary>
	/// Slides the shower onto x 4.5, waits one second, then enables the drops, sh_col and dragging;
	/// callers start it with StartCoroutine and do not wait for it.
	/// </summary>
	public IEnumerator showerOn()
	{
		elnerex.HorizontalItween_bounce_x ("shower",4.5f);
		yield return new WaitForSeconds(1);
		for (int i = 1; i <=16; i++) {
			elnerex.col_on ("water_drop ("+i+")");
		}
		// Drag1 is added here and removed in showerOff, which is what makes the shower draggable
		// only during the rinse.
		GameObject.Find ("shower").AddComponent<Drag1>();
		elnerex.col_on ("sh_col");
		elnerex.pop_up ("shower");

	}
	/// <summary>
	/// Hides and disables all 68 bubbles, removes Drag1 and slides the shower off to x 11.73,
	/// stopping its particles, sound and collider.
	/// </summary>
	void showerOff()
	{
		for (int i = 1; i <=68; i++) {
			elnerex.col_off ("bubble ("+i+")");
			elnerex.sprite_off ("bubble ("+i+")");
		}
		elnerex.sprite_off ("indicator1");
		Destroy (GameObject.Find ("shower").GetComponent<Drag1> ());
		elnerex.HorizontalItween_bounce_x ("shower",11.73f);
		elnerex.particle_stop ("shower_water");
		elnerex.sound_stop ("sh_s");
		elnerex.col_off ("sh_col");
		elnerex.pop_Stop ("shower");

	}
	/// <summary>
	/// Re-enables the 16 water_drop colliders and makes back_towel draggable, so the drying branch
	/// in OnTriggerStay can count them.
	/// </summary>
	void towelOn()
	{
		Debug.Log ("i am in towel");
		for (int i = 1; i <=16; i++) {
			elnerex.col_on ("water_drop ("+i+")");
		}
		elnerex.sprite_on ("towel_indi");
		elnerex.col_on ("back_towel");
		GameObject.Find ("back_towel").AddComponent<Drag1>();
	}
	/// <summary>
	/// Reads the shared mask_done_face to choose the follow-up step; the branches are separate ifs,
	/// so the order of the checks matters.
	/// </summary>
	IEnumerator towelOff()
	{
		elnerex.col_off ("back_towel");
		elnerex.sound_stop ("brush_sound");
		elnerex.sprite_off ("towel_indi");
		if (mask_done_face==1)
		{
			iTween.ScaleTo (GameObject.Find ("bottle"), iTween.Hash ("x", 0.6f, "y", 0.6f, "easetype", iTween.EaseType.linear, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
			elnerex.but_on ("bottle");
		}
		if (mask_done_face==2)
		{
			elnerex.pop_up ("bottle_straberry");
			elnerex.but_on ("bottle_straberry");
		}
		if (mask_done_face==3)
		{
			GameObject.Find("c").AddComponent<Rigidbody> ();

			elnerex.animator_on ("eye-close");
			// The one-second waits let each move_x slide run before LOOK_1_THINGS is hidden and
			// LOOK_2_THINGS moved in, and before the tweezer is enabled.
			yield return new WaitForSeconds(1);
			elnerex.move_x (GameObject.Find ("ScriptObject").GetComponent<spacharacter_7>().LOOK_1_THINGS, -10.16f, 1);
			yield return new WaitForSeconds(1);
			GameObject.Find ("ScriptObject").GetComponent<spacharacter_7>().LOOK_1_THINGS.SetActive(false);
			GameObject.Find ("ScriptObject").GetComponent<spacharacter_7>().LOOK_2_THINGS.SetActive(true);
			elnerex.move_x (GameObject.Find ("ScriptObject").GetComponent<spacharacter_7>().LOOK_2_THINGS, 0, 1);
			yield return new WaitForSeconds(1);
			elnerex.col_on ("teewzer");
			elnerex.pop_up ("teewzer");
			for (int i = 1; i <=20; i++) {
				elnerex.col_on ("eyebrow ("+i+")");
			}
			elnerex.animator_off ("lip_0003_lip");

		}
		// Value 5 resets progress to 1 and moves next_btn on screen; it is checked before
		// check_masks, so a 5 set below waits for the next towelOff.
		if (mask_done_face==5)
		{
			mask_done_face=1;

			elnerex.move_x (GameObject.Find ("ScriptObject").GetComponent<spacharacter_7>().next_btn, 4.13f, 1);


		}
		// For example, after orgcol sets 4 and check_masks, the first towelOff matches no value
		// branch, sets 5 and enables the tweezer and 20 eyebrows; a later towelOff then hits the 5
		// branch.
		if (check_masks==true)
		{
			mask_done_face=5;
			check_masks=false;
			elnerex.col_on ("teewzer");
			elnerex.pop_up ("teewzer");
			for (int i = 1; i <=20; i++) {
				elnerex.col_on ("eyebrow ("+i+")");
			}
		}
	}

}
