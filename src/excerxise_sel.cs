/*
 * Unlocks as many exercise buttons as GameManager.Instance.SelectionbuttonActive holds. When one
 * is chosen, it stores that index in exc_sel for the exercise scene and loads LoadingScene with
 * SceneNumber 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ralsanix;
public class excerxise_sel : MonoBehaviour
{
    public UnityEngine.UI.Button[] exc_sel_btns;
    public UnityEngine.UI.Image[] exc_sel_imgs;
    void Awake()
    {
        // Runs in Awake, before Start; a value of 0 leaves every button locked.
        for (int a = 0; a < GameManager.Instance.SelectionbuttonActive; a++)
        {
            exc_sel_btns[a].interactable = true;
            exc_sel_imgs[a].enabled = false;
        }
    }
    private void Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            LoadingScene.SceneNumber = 1;
            SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        }
    }
    public void excerciseOpen(int ex)
    {
        elnerex.click_5();
        elnerex.good_job();
        GameManager.Instance.exc_sel = ex;
        LoadingScene.SceneNumber = 3;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }
}
