/*
 * Runs the closing reward scene. After b_bg fades the medal pulses, _medalWear moves that pulse to
 * the trophy, and _tropyHand stops it and shows the home button after a second. Leaving by Escape
 * or home_btn adds one to the saved level that LevelSelection uses to unlock buttons, then loads
 * LoadingScene with SceneNumber 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ralsanix;
using UnityEngine.SceneManagement;
public class last_scene : MonoBehaviour
{
    public GameObject b_bg;
    bool fading = true;
    int level_value = 0;
    // Start is called before the first frame update
    void Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomRight);
        // Moves the object named Empty under Main and removes its BgSoundScript component before
        // calling elnerex.move on it.
        GameObject.Find("Empty").transform.parent = GameObject.Find("Main").transform;
        Destroy(GameObject.Find("Empty").GetComponent<BgSoundScript>());
        elnerex.move("Empty", 0.26f, 0.5f, 0.01f);
    }

    // Update is called once per frame
    void Update()
    {
        if (fading)
        {

            b_bg.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, b_bg.GetComponent<SpriteRenderer>().color.a - 0.01f);
            if (b_bg.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                fading = false;
                // first_fun is a plain method, not a coroutine, and fading makes it run once.
                first_fun();
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Example: a saved level of 2 becomes 3, so three level buttons unlock the next time
            // LevelSelection starts; home_btn does the same increment.
            level_value = PlayerPrefs.GetInt("level");
            level_value++;
            PlayerPrefs.SetInt("level", level_value);
            LoadingScene.SceneNumber = 1;
            SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        }
    }
    void first_fun()
    {
        elnerex.col_on("Medal123");
        // The ping-pong pulse keeps looping until iTween.Stop in _medalWear.
        iTween.ScaleTo(GameObject.Find("Medal123").gameObject, iTween.Hash(
          "x", 0.5f, "y", 0.5f,
          "easetype", iTween.EaseType.linear,
          "time", 0.5f,
          "looptype", iTween.LoopType.pingPong
          ));
    }
    void _medalWear()
    {
        elnerex.particles_3();
        elnerex.amazing_u();
        for (int a = 1; a <= 3; a++)
            elnerex.sprite_on("b_" + a);
        iTween.ScaleTo(GameObject.Find("tropy123").gameObject, iTween.Hash(
       "x", 0.4f, "y", 0.4f,
       "easetype", iTween.EaseType.linear,
       "time", 0.5f,
       "looptype", iTween.LoopType.pingPong
       ));
        elnerex.col_on("tropy123");
        // Stopping the medal's tween ends the loop started in first_fun, and the trophy now loops
        // until _tropyHand stops it.
        iTween.Stop(GameObject.Find("Medal123"));

    }
    IEnumerator _tropyHand()
    {
        elnerex.particles_3();
        elnerex.amazing();
        iTween.Stop(GameObject.Find("tropy123"));
        elnerex.sprite_on("tropy");
        yield return new WaitForSeconds(1);
        elnerex.animator_on("left_shou");
        elnerex.sprite_on("home_btn");
        elnerex.pop_up("home_btn");
        elnerex.but_on("home_btn");
    }

    void home_btn()
    {
        // Calls DorbeVan.ShowUnityAd before saving and switching scenes; the Escape path skips
        // this call.
        DorbeVan.ShowUnityAd();
        level_value = PlayerPrefs.GetInt("level");
        level_value++;
        PlayerPrefs.SetInt("level", level_value);
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }
}
