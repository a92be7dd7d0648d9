/*
 * Runs one timed exercise round. exc_sel, set in the exercise menu, picks which whxih_shouldon
 * object is shown and which control drives progress: a scrollbar that scrubs an animation for most
 * indices, a run button for 7 and a cycle button for 8. Update fades b_bg out, which starts a
 * countdown coroutine that turns on the timer and the right control, and each control then fills
 * health_bar. If the bar fills first, the timer stops and the star rating starts; if the timer
 * runs out first, window_2 is shown instead. Every exit loads LoadingScene after setting the
 * static LoadingScene.SceneNumber.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ralsanix;
public class Exercise : MonoBehaviour
{
    public GameObject run_button, cycle_button, myScroolbar, Charater;
    public Image health_bar;
    public string[] animations;
    public GameObject[] characters;
    public GameObject[] whxih_shouldon;
    /// <summary>
    /// Seconds left in the round. It starts at time (60) in Start, counts down while start_time is
    /// set, and is read afterwards to choose how many stars are shown.
    /// </summary>
    float runing_time;
    public GameObject black_screen;
    public Text _Time;
    /// <summary>
    /// start_time gates the countdown. It turns on at the end of first_fun and off in
    /// _appericiationUser, so the remaining time stays frozen for the rating.
    /// </summary>
    bool is_running, is_cycling, start_time;
    public GameObject window_1, window_2;
    private float time = 60;
    /// <summary>
    /// Only time_done is initialised to true, and it makes the timeout branch run once.
    /// </summary>
    bool sound_play_now, time_done = true;
    float rotation_speed = 20;
    public GameObject b_bg;
    bool fading = true;
    // Start is called before the first frame update
    void Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
        // exc_sel indexes whxih_shouldon here and characters and animations in ScrollFun, so those
        // arrays need an entry for every selectable exercise.
        whxih_shouldon[GameManager.Instance.exc_sel].SetActive(true);
        runing_time = time;
    }

    // Update is called once per frame
    void Update()
    {
        if (fading)
        {

            // Alpha drops by 0.01 each frame, so from full opacity the fade takes about 100
            // frames, roughly 1.7 seconds at 60 fps; the speed follows the frame rate.
            b_bg.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, b_bg.GetComponent<SpriteRenderer>().color.a - 0.01f);
            if (b_bg.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                fading = false;
                StartCoroutine(first_fun());
            }
        }
        if (is_running)
        {

            // The bar fills per frame, not per second: from empty it takes 556 frames (1 / 0.0018
            // rounded up), about 9 seconds at 60 fps.
            health_bar.fillAmount += 0.0018f;
            if (health_bar.fillAmount >= 1)
            {
                is_running = false;
                _runningMachineStop();
                black_screen.SetActive(true);
                run_button.SetActive(false);
                StartCoroutine(_appericiationUser());
            }
        }
        if (is_cycling)
        {
            health_bar.fillAmount += 0.0018f;
            if (health_bar.fillAmount >= 1)
            {
                elnerex.animator_off("Character (5)");
                is_cycling = false;
                black_screen.SetActive(true);
                cycle_button.SetActive(false);
                StartCoroutine(_appericiationUser());
            }
        }
        if (start_time)
        {
            // Counting continues while the value is zero or more, so the timeout branch fires on
            // the first frame after it drops below zero.
            if (runing_time >= 0)
            {
                runing_time -= Time.deltaTime;
                _Time.text = runing_time.ToString("0");
            }
            else if (time_done)
            {
                elnerex.sound_stop("gym_sound");
                time_done = false;
                if (GameManager.Instance.exc_sel != 7 && GameManager.Instance.exc_sel != 8)
                {
                    myScroolbar.SetActive(false);
                }
                else if (GameManager.Instance.exc_sel == 7)
                {
                    _runningMachineStop();
                    run_button.SetActive(false);
                }
                else if (GameManager.Instance.exc_sel == 8)
                {

                    elnerex.animator_off("Character (5)");
                    is_cycling = false;
                    cycle_button.SetActive(false);
                }
                Debug.Log("yiou failed");
                black_screen.SetActive(true);
                window_2.SetActive(true);
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape leaves the round without a result; the static value set first is still there
            // after the scene load.
            LoadingScene.SceneNumber = 2;
            SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        }
    }
    IEnumerator first_fun()
    {
        // Waits half a second after the fade, then gives the COUNTDOWNANIME object four seconds
        // before the timer starts and a control appears.
        yield return new WaitForSeconds(0.5f);
        elnerex.animator_on("COUNTDOWNANIME");
        yield return new WaitForSeconds(4);
        start_time = true;
        // Same three-way split by exc_sel as the timeout branch in Update: 7 and 8 get machine
        // buttons, and every other index gets the scrollbar.
        if (GameManager.Instance.exc_sel != 7 && GameManager.Instance.exc_sel != 8)
        {
            Debug.Log("you are in the field of none");
            myScroolbar.SetActive(true);
        }
        else if (GameManager.Instance.exc_sel == 7)
            run_button.SetActive(true);
        else if (GameManager.Instance.exc_sel == 8)
            cycle_button.SetActive(true);
    }
    public void ScrollFun()
    {
        // The scrollbar value (0 to 1) is used as normalized time, so dragging scrubs the selected
        // character's state; layer -1 makes Animator.Play use the first state with that name.
        float a = myScroolbar.GetComponent<Scrollbar>().value;
        characters[GameManager.Instance.exc_sel].GetComponent<Animator>().Play(animations[GameManager.Instance.exc_sel], -1, a);
        // Progress counts value changes, not frames: 667 changes of 0.0015 fill an empty bar.
        health_bar.fillAmount += 0.0015f;
        if (health_bar.fillAmount >= 1)
        {
            black_screen.SetActive(true);
            myScroolbar.SetActive(false);
            StartCoroutine(_appericiationUser());
        }
    }



    // RUNNING MACHINE FUNCTION //


    public void _runningMachineStart()
    {
        elnerex.sound_play("gym_sound");
        // Setting is_running lets Update fill the bar each frame until it is full or
        // _runningMachineStop clears the flag.
        is_running = true;
        elnerex.animator_on("Character (4)");
        elnerex.animator_on("lines");
    }
    public void _runningMachineStop()
    {
        elnerex.sound_stop("gym_sound");
        is_running = false;
        elnerex.animator_off("Character (4)");
        elnerex.animator_off("lines");
    }


    // CYCLE MACHINE FUNCTION //
    public void _cycleMachineStart()
    {
        elnerex.sound_play("gym_sound");
        is_cycling = true;
        elnerex.animator_on("Character (5)");
        elnerex.animator_on(cycle_button);
    }
    public void _cycleMachineStop()
    {
        elnerex.sound_stop("gym_sound");
        is_cycling = false;
        elnerex.animator_off("Character (5)");
        elnerex.animator_off(cycle_button);
    }


    IEnumerator _appericiationUser()
    {
        // This runs before the first yield, so the countdown stops in the same frame the bar fills
        // and runing_time keeps the value the rating reads.
        start_time = false;
        elnerex.sound_stop("gym_sound");
        window_1.SetActive(true);
        elnerex.particles_3();
        // Example: finishing with 35 seconds left fails the > 40 test and passes > 20, giving two
        // stars half a second apart and text (2). With under 1 second left, no stars or text are
        // shown.
        if (runing_time > 40)
        {
            elnerex.fantastic();
            for (int a = 1; a <= 3; a++)
            {
                elnerex.sprite_on("star_" + a);
                elnerex.animator_on("star_" + a);
                yield return new WaitForSeconds(0.5f);
            }
            elnerex.sprite_on("text (1)");
        }
        else if (runing_time > 20)
        {
            elnerex.very_good();
            for (int a = 1; a <= 2; a++)
            {
                elnerex.sprite_on("star_" + a);
                elnerex.animator_on("star_" + a);
                yield return new WaitForSeconds(0.5f);
            }
            elnerex.sprite_on("text (2)");
        }
        else if (runing_time >= 1)
        {
            elnerex.good_job();
            elnerex.sprite_on("star_1");
            elnerex.animator_on("star_1");
            elnerex.sprite_on("text (3)");
        }
    }
    public void _gymSoundPlay()
    {
        elnerex.sound_play("gym_sound");
    }
    public void _gymSoundStop()
    {
        elnerex.sound_stop("gym_sound");
    }
    /// <summary>
    /// These three loaders differ only in the SceneNumber stored before switching: 3 is the value
    /// excerciseOpen uses, 2 is the Escape value, and 4 appears only here.
    /// </summary>
    void _resetFun()
    {

        LoadingScene.SceneNumber = 3;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }
    void _homePage()
    {
        LoadingScene.SceneNumber = 2;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }
    void _nextFun()
    {
        LoadingScene.SceneNumber = 4;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }

}
