/*
 * Drives a dance-club scene step by step. After b_bg fades, view1 shows the DJ choices, and each
 * choice reveals the button to the next view (floors in view2, lights in view3), ending at the
 * dance round. In the round, each press of start_dance checks where mid_btn sits: a hit moves to
 * the next entry of dances_list, a miss plays the fall animation, and either way one of
 * not_dance_count tries is used up. Reaching the seventh dance shows reset and next buttons, while
 * running out of tries shows only reset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ralsanix;
public class dance_cahracter : MonoBehaviour
{
    public Vector3 start_pos, end_pos;
    public Sprite[] djs, floors;
    public GameObject[] dances_list, lights;
    public GameObject view1, view2, view3, Floor_btn, dancses_btn, dancses_btn_p2, start_dance, dropthusCha, dropthusCha1;
    int prev_light;
    public GameObject b_bg;
    bool fading = true;

    /// <summary>
    /// These are public, so Inspector values replace the defaults. dance_count is a 1-based index
    /// into dances_list, and not_dance_count is the number of presses allowed.
    /// </summary>
    public int dance_count = 1, not_dance_count = 10;
    // Start is called before the first frame update
    void Start()
    {
        elnerex.sound_play("b.g63");
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
    }

    // Update is called once per frame
    void Update()
    {
        if (fading)
        {

            // Same fade as the other scenes: 0.01 alpha per frame, about 100 frames from full
            // opacity.
            b_bg.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, b_bg.GetComponent<SpriteRenderer>().color.a - 0.01f);
            if (b_bg.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                // Clearing fading before starting the coroutine makes first_fun run only once.
                fading = false;
                StartCoroutine(first_fun());
            }
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            elnerex.sound_play("b.g63");
            LoadingScene.SceneNumber = 1;
            SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        }
    }
    IEnumerator first_fun()
    {
        yield return new WaitForSeconds(0.1f);
        view1.SetActive(true);
        elnerex.animator_on(view1);
        yield return new WaitForSeconds(1);
        elnerex.animator_off(view1);
    }
    public void _changeDJ(int dj)
    {
        elnerex.particles_3();
        elnerex.fantastic();
        // djs is indexed directly by dj, while floors and lights below take 1-based arguments and
        // subtract one.
        GameObject.Find("club_dj").GetComponent<SpriteRenderer>().sprite = djs[dj];
        Floor_btn.SetActive(true);
        elnerex.pop_up(Floor_btn);
    }
    public void _changeFloor(int floor)
    {
        elnerex.particles_3();
        elnerex.good_job();
        GameObject.Find("club_floor").GetComponent<SpriteRenderer>().sprite = floors[floor - 1];
        dancses_btn.SetActive(true);
        elnerex.pop_up(dancses_btn);
    }
    public void _changelights(int light)
    {
        elnerex.particles_3();
        elnerex.good_job();
        // prev_light starts at 0, so the first call turns off lights[0] before turning on the
        // chosen one.
        lights[prev_light].SetActive(false);
        lights[light - 1].SetActive(true);
        prev_light = light - 1;
        dancses_btn_p2.SetActive(true);
        elnerex.pop_up(dancses_btn_p2);
    }
    IEnumerator _openFloors()
    {
        elnerex.click_3();

        view1.SetActive(false);
        view2.SetActive(true);
        Floor_btn.SetActive(false);
        elnerex.animator_on(view2);
        yield return new WaitForSeconds(1);
        elnerex.animator_off(view2);
    }
    IEnumerator _lightsOpen()
    {
        elnerex.click_3();
        view2.SetActive(false);
        view3.SetActive(true);
        elnerex.animator_on(view3);
        dancses_btn.SetActive(false);
        yield return new WaitForSeconds(1);
        elnerex.animator_off(view3);
    }
    void _danceOpen()
    {
        view3.SetActive(false);
        dancses_btn_p2.SetActive(false);
        start_dance.SetActive(true);
        // Shows the first dance while dance_count is still 1, and swaps the background track from
        // b.g63 to lukk.
        dances_list[dance_count - 1].SetActive(true);
        elnerex.sound_stop("b.g63");
        elnerex.sound_play("lukk");
    }
    IEnumerator _playDance()
    {
        elnerex.click_3();
        elnerex.animator_off(start_dance);
        elnerex.but_off(start_dance);
        // A try is used up on every press, hit or miss.
        not_dance_count--;
        // A hit needs mid_btn's local y between -2.754 and -2.0 inclusive; any other position
        // falls through to the miss path.
        if (GameObject.Find("mid_btn").transform.localPosition.y <= -2.000f)
        {
            if (GameObject.Find("mid_btn").transform.localPosition.y >= -2.754f)
            {
                elnerex.amazing_u();
                // mid_btn is put back at y -2.56, which is inside the hit window.
                GameObject.Find("mid_btn").transform.localPosition = new Vector3(-0.05102041f, -2.56f, 0.0f);
                dances_list[dance_count - 1].SetActive(false);
                // Example: with dance_count 1, entry 0 hides, entry 1 shows and the count becomes
                // 2. After six hits it reaches 7, so dances_list needs seven entries.
                dances_list[dance_count].SetActive(true);
                elnerex.animator_on(dances_list[dance_count]);
                dance_count++;
                // The three-second pause lets the new dance play before the button comes back or
                // the end buttons appear.
                yield return new WaitForSeconds(3);
                if (dance_count == 7)
                {
                    start_dance.SetActive(false);
                    elnerex.sprite_on("reset_btn");
                    elnerex.pop_up("reset_btn");
                    elnerex.sprite_on("next_btn");
                    elnerex.pop_up("next_btn");
                    elnerex.but_on("reset_btn");
                    elnerex.but_on("next_btn");
                }
                else
                {

                    butstartfornewdance();
                }
                // Ends the coroutine, so the miss handling below runs only when the position test
                // fails.
                yield break;
            }
        }

        elnerex.sound_play("ouch");
        dances_list[dance_count - 1].SetActive(false);
        dropthusCha.SetActive(true);
        dropthusCha.GetComponent<Animator>().Rebind();
        elnerex.animator_on(dropthusCha);
        Debug.Log("You in the side");
        // After 1.5 seconds the fall animation hides and the current dance is rebound, so it
        // restarts from its first frame.
        yield return new WaitForSeconds(1.5f);

        dropthusCha.SetActive(false);
        dances_list[dance_count - 1].SetActive(true);
        dances_list[dance_count - 1].GetComponent<Animator>().Rebind();
        elnerex.animator_off(dances_list[dance_count]);
        butstartfornewdance();
    }

    void butstartfornewdance()
    {
        // This is also reached after a hit, so the tenth press ends the round as failed unless
        // that press reached the seventh dance.
        if (not_dance_count > 0)
        {
            elnerex.but_on(start_dance);
            start_dance.GetComponent<Animator>().Rebind();
            elnerex.animator_on(start_dance);
        }
        else
        {
            _YouFailedDances();
        }
    }
    public void _YouFailedDances()
    {
        start_dance.SetActive(false);
        // Loops over indices 0 to 6, the same seven entries the hit path walks through.
        for (int a = 0; a <= 6; a++)
            dances_list[a].SetActive(false);

        dropthusCha1.SetActive(true);
        elnerex.sprite_on("reset_btn");
        elnerex.pop_up("reset_btn");
        elnerex.but_on("reset_btn");
        Debug.Log("you are done");
        elnerex.sound_play("weeping");
        elnerex.sound_stop("lukk");
    }
    void _resetFun()
    {
        // Reset stores 5 and next stores 6 before switching to LoadingScene.
        LoadingScene.SceneNumber = 5;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }
    void _nextFun()
    {
        LoadingScene.SceneNumber = 6;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }
}
