/*
 * Unlocks level buttons from the level count saved in PlayerPrefs. After a click it records the
 * choice in GameManager and, after a short delay, loads the next scene through LoadingScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ralsanix;
public class LevelSelection : MonoBehaviour
{
    public Button[] levelbutton;
    public Button level_zoro_button;
    public Image[] images;
    public AudioClip bg;
    void Awake()
    {

    }
    void Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);
        // GetInt returns 0 when the key is missing, so a first launch is stored as 1 and at least
        // the first button unlocks.
        if (PlayerPrefs.GetInt("level") == 0)
        {
            PlayerPrefs.SetInt("level", 1);
        }
        int a = PlayerPrefs.GetInt("level");
        // Unlocks buttons 0 to level−1 and hides the matching images; a saved level of 3 enables
        // three, so levelbutton and images need at least that many entries.
        for (int b = 0; b < a; b++)
        {
            Debug.Log("prefes value" + a);
            levelbutton[b].interactable = true;
            images[b].enabled = false;
        }
        level_zoro_button.interactable = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            LoadingScene.SceneNumber = 0;
            SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        }
    }

    public void nextbuttonFun(int a)
    {
        // excerxise_sel reads this in Awake as the number of exercise buttons to unlock.
        GameManager.Instance.SelectionbuttonActive = a;
        elnerex.click_3();
        elnerex.particles_3();
        StartCoroutine(nextscenefun());

    }
    public void nextbuttonFun2()
    {
        elnerex.click_3();
        elnerex.particles_3();
        StartCoroutine(nextscenefun());
    }
    IEnumerator nextscenefun()
    {
        // The 1.5 second wait lets the click sound and particles play before the scene changes.
        yield return new WaitForSeconds(1.5f);
        LoadingScene.SceneNumber = 2;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);

    }
}
