/*
 * Runs the dress-up screen. Start plays "b.g63", sets the camera aspect to 1.5 and calls
 * DorbeVan.HideAddBanner. Update fades b_bg out and then starts first_fun, which enables the
 * buttons lgb_1 to lgb_8. grid_selection takes a 1-based category, and _animatiorON slides the old
 * grid panel out and the new one in. Each _xSelection handler takes a 1-based item index, swaps
 * sprites on named scene objects and repositions body through elnerex. Escape loads LoadingScene
 * with SceneNumber 1, and _nextFun loads it with SceneNumber 7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ralsanix;

public class makeover : MonoBehaviour {
    public GameObject b_bg;
    public GameObject next_btn;
    public GameObject[] grid_arary;
    public GameObject right_grid;

    public Sprite[] belt_sprties;
    public Sprite[] blush_sprties;
    public Sprite[] gulfs_sprties;
    public Sprite[] lenses_sprties;
    public Sprite[] lipstick_sprties;
    public Sprite[] pent_sprties;
    public Sprite[] shirt_sprties;
    public Sprite[] shoes_sprties;
    public Sprite[] lipsticks;

    int which_grid;
    bool fading = true;
    /// <summary>
    /// Starts at 12, above 7, so the first selection never equals it and there is no previous grid
    /// to slide out.
    /// </summary>
    int prev_grid = 12;
    void Start () {
        elnerex.sound_play("b.g63");
        Camera.main.aspect = 1.5f;
        DorbeVan.HideAddBanner();
    }
	
	void Update () {
        if (fading)
        {
            b_bg.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, b_bg.GetComponent<SpriteRenderer>().color.a - 0.01f);
            if (b_bg.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                fading = false;
                StartCoroutine(first_fun());
            }
        }
        // Checked every frame, even during the fade.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            LoadingScene.SceneNumber = 1;
            SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        }
    }
    IEnumerator first_fun()
    {

        elnerex.animator_on("Viewport");
        yield return new WaitForSeconds(1);
        elnerex.animator_off("Viewport");
        for(int i  = 1; i <= 8; i++)
        {
            GameObject.Find("lgb_"+i).GetComponent<Button>().enabled = true;
        }
    }
    public void grid_selection(int gs)
    {
        // gs is 1-based, so gs 3 gives index 2. Choosing the grid that is already open does
        // nothing.
        which_grid = gs-1;
        if (which_grid != prev_grid)
        {
            elnerex.animator_on("eye-close");
            // These are the same body scale and position that _nextFun uses.
            elnerex.scale("body", 0.1870452f, 0.1870452f, 0.5f);
            elnerex.move("body", -0.22f, 0.37f, 0.5f);
            elnerex.move("brush_blus_on", 1.65f, -4.31f, 0.5f);
            elnerex.move("lipstick", 1.283f, -3.767f, 0.5f);
            elnerex.click_3();
            StartCoroutine(_animatiorON());
        }
    }
    public void _beltSelection(int gs)
    {
        elnerex.particles_3();
        elnerex.good_job();
        elnerex.sound_play("bell1");
        // gs must be between 1 and the array length.
        GameObject.Find("belt").GetComponent<SpriteRenderer>().sprite = belt_sprties[gs - 1];
    }
    public void _blushSelection(int gs)
    {
        elnerex.particles_3();
        elnerex.fantastic();
        elnerex.scale("body", 1f, 1f, 0.5f);
        elnerex.move("body", -0.14f, -6.53f, 0.5f);
        elnerex.move("brush_blus_on", 1.93f, -2.58f, 0.5f);
        elnerex.sound_play("bell5");
        GameObject.Find("right_blush").GetComponent<SpriteRenderer>().sprite = blush_sprties[gs - 1];
        GameObject.Find("left_blush").GetComponent<SpriteRenderer>().sprite = blush_sprties[gs - 1];
        // Alpha is set to 0 so the new blush is hidden until makeover_col's blish_col trigger
        // raises it step by step.
        GameObject.Find("right_blush").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("left_blush").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
    }

    public void _glufSelection(int gs)
    {
        elnerex.particles_3();
        elnerex.amazing();
        elnerex.sound_play("bell4");
        GameObject.Find("gulf_right").GetComponent<SpriteRenderer>().sprite = gulfs_sprties[gs - 1];
        GameObject.Find("gulf_left").GetComponent<SpriteRenderer>().sprite = gulfs_sprties[gs - 1];
    }
    public void _lensesSelection(int gs)
    {
        // Undoes the eye-close animator that grid_selection turned on.
        elnerex.animator_off("eye-close");
        elnerex.sprite_off("eye-close");
        elnerex.sprite_off("eye-close (1)");
        elnerex.particles_3();
        elnerex.very_good();
        elnerex.scale("body", 1f, 1f, 0.5f);
        elnerex.move("body", -0.14f, -6.53f, 0.5f);
        elnerex.sound_play("bell1");
        GameObject.Find("lense").GetComponent<SpriteRenderer>().sprite = lenses_sprties[gs - 1];
        GameObject.Find("lense (1)").GetComponent<SpriteRenderer>().sprite = lenses_sprties[gs - 1];
    }
    public void _lipSelection(int gs)
    {
        elnerex.particles_3();
        elnerex.good_job();
        elnerex.scale("body", 1f, 1f, 0.5f);
        elnerex.move("body", -0.14f, -6.53f, 0.5f);
        elnerex.move("lipstick", 0.02f, -2.61f, 0.5f);
        elnerex.sound_play("bell2");
        GameObject.Find("lip_0003_lip").GetComponent<SpriteRenderer>().sprite = lipstick_sprties[gs - 1];
        GameObject.Find("lipstick").GetComponent<SpriteRenderer>().sprite = lipsticks[gs - 1];
        // Turns off every mask from "Lip_msk (1)" to "Lip_msk (111)", and all of them must exist
        // for Find to succeed. makeover_col turns each one back on when lip_col enters it.
        for(int i=1;i<=111;i++)
        GameObject.Find("Lip_msk ("+i+")").GetComponent<SpriteMask>().enabled = false;
    }
    public void _pantSelection(int gs)
    {
        elnerex.particles_3();
        elnerex.fantastic();
        elnerex.scale("body", 0.5696377f, 0.5696377f, 0.5f);
        elnerex.move("body", -0.2f, 4.83f, 0.5f);
        elnerex.sound_play("bell3");
        GameObject.Find("Left_pant").GetComponent<SpriteRenderer>().sprite = pent_sprties[gs - 1];
        GameObject.Find("Right_pant").GetComponent<SpriteRenderer>().sprite = pent_sprties[gs - 1];
    }
    public void _shirtSelection(int gs)
    {
        elnerex.particles_3();
        elnerex.amazing();
        elnerex.sound_play("bell5");
        GameObject.Find("Shirt").GetComponent<SpriteRenderer>().sprite = shirt_sprties[gs - 1];
    }
    public void _shoeSelection(int gs)
    {
        elnerex.particles_3();
        elnerex.amazing_u();
        elnerex.scale("body", 1f, 1f, 0.5f);
        elnerex.move("body", 0.63f, 14.5f, 0.5f);
        elnerex.sound_play("bell4");
        GameObject.Find("right_S").GetComponent<SpriteRenderer>().sprite = shoes_sprties[gs - 1];
        GameObject.Find("left_S").GetComponent<SpriteRenderer>().sprite = shoes_sprties[gs - 1];
    }
    IEnumerator _animatiorON()
    {
        if(which_grid != prev_grid)
        {
            // right_grid stays hidden for the whole transition: about 3 seconds when a grid slides
            // out first, and 2 otherwise.
            right_grid.SetActive(false);
            // Only indices 0 to 7 count as a previous grid, which skips the initial 12.
            if (prev_grid <= 7)
            {
                // Slides the old grid to local x -681.9999 and deactivates it once the 1-second
                // tween is done.
                iTween.MoveTo(grid_arary[prev_grid], iTween.Hash("x", -681.9999f, "easetype", iTween.EaseType.spring, "time", 1, "islocal", true));
                yield return new WaitForSeconds(1f);
                grid_arary[prev_grid].SetActive(false);
            }
            grid_arary[which_grid].SetActive(true);
            // prev_grid is updated before the later waits, so a selection made during them is
            // compared against the new grid.
            prev_grid = which_grid;
            // Slides the new grid in to local x -378.
            iTween.MoveTo(grid_arary[which_grid], iTween.Hash("x", -378, "easetype", iTween.EaseType.spring, "time", 1, "islocal", true));
            yield return new WaitForSeconds(1f);
            elnerex.animator_on(grid_arary[prev_grid]);
            yield return new WaitForSeconds(1f);
            elnerex.animator_off(grid_arary[prev_grid]);
            right_grid.SetActive(true);
        }
    }
    IEnumerator _nextFun()
    {
        elnerex.scale("body", 0.1870452f, 0.1870452f, 0.5f);
        elnerex.move("body", -0.22f, 0.37f, 0.5f);
        // body is moved under the object named "Empty" before the scene load, after the same 0.5 s
        // timing used for its scale and move.
        GameObject.Find("body").transform.parent = GameObject.Find("Empty").transform;
        yield return new WaitForSeconds(0.5f);
        LoadingScene.SceneNumber = 7;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
       
    }
}
