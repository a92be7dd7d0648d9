/*
 * Runs the main menu intro. Start calls DorbeVan.ShowAddBanner and plays the audio on "b.g63", and
 * Update fades b_bg out. Once b_bg is transparent, first_fun brings the character, buttons and
 * title in over about seven seconds and then hands the buttons to elnerex. play_but_fun,
 * rate_us_but and more_games_but each play a click, wait half a second and then load a scene or
 * open a store page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ralsanix;

public class mainMenu_1 : MonoBehaviour {
public GameObject play_but;
public GameObject rate_us;
public GameObject more_but;
public GameObject title;
public GameObject b_bg;
public GameObject character;

bool fading = true;
private void Start()
{
    
    DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom_Centre);
    // An object named "b.g63" must be in the scene for this lookup.
    GameObject.Find("b.g63").GetComponent<AudioSource>().Play();
}

void Update () {

        if(fading)
        {
            // Alpha drops by 0.01 each frame, so from 1 it takes about 100 frames, and RGB is held
            // at white.
            b_bg.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, b_bg.GetComponent<SpriteRenderer>().color.a - 0.01f);
            if (b_bg.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                // Clearing the flag first means first_fun is started once.
                fading = false;
                StartCoroutine(first_fun());
            }
        }

    }

    IEnumerator first_fun()
    {
        yield return new WaitForSeconds(1);
        elnerex.move(character, 2.94f, -2.93f, 3f);
        yield return new WaitForSeconds(3);
        // The one-second waits match the iTween time of 1, so each group of spring moves ends
        // before the next one starts.
        iTween.MoveTo(more_but,iTween.Hash("x", 3.656925f, "y", -2.67895f, "easetype", iTween.EaseType.spring, "time", 1));
        iTween.MoveTo(rate_us, iTween.Hash("x", 1.979187f, "y", -2.67895f, "easetype", iTween.EaseType.spring, "time", 1));
        yield return new WaitForSeconds(1);
        iTween.MoveTo(title, iTween.Hash("x", 2.94f, "y", 1.89f, "easetype", iTween.EaseType.spring, "time", 1));
        yield return new WaitForSeconds(1);
        elnerex.animator_on(title);
        iTween.MoveTo(play_but, iTween.Hash("x", 3.097679f, "y", -1.036165f, "easetype", iTween.EaseType.spring, "time", 1));
        yield return new WaitForSeconds(1);
        elnerex.shake(more_but, 0.1f, 0.1f, 1f);
        elnerex.shake(rate_us, 0.1f, 0.1f, 1f);
        elnerex.shake(play_but, 0.1f, 0.1f, 1f);
        // The buttons go to elnerex.but_on only after every intro motion and shake has been
        // started.
        elnerex.but_on(more_but);
        elnerex.but_on(rate_us);
        elnerex.but_on(play_but);
    }
IEnumerator play_but_fun()
{
        
        elnerex.but_off(play_but);
        elnerex.click_5();
        elnerex.particles_3();
        yield return new WaitForSeconds(0.5f);
        // SceneNumber is set before LoadingScene is loaded, so the value is already in place when
        // that scene starts.
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene",LoadSceneMode.Single);
       
    }
IEnumerator rate_us_but()
{
        elnerex.click_5();
        yield return new WaitForSeconds(0.5f);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.galtebex.lose.weight.fitness.girls.games");
    }
IEnumerator more_games_but()
{
        elnerex.click_5();
        yield return new WaitForSeconds(0.5f);
        Application.OpenURL("https://play.google.com/store/apps/developer?id=galtebex");
    }
}
