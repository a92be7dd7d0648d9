/*
 * Runs one step of a Unity face-treatment scene. Start fixes the camera aspect at 1.5 and shows a
 * banner. Update fades b_bg out and then calls first_fun once. Escape loads LoadingScene with
 * SceneNumber 1. bottleSelected turns the chosen bottle into a draggable brush over 165 maskD
 * colliders, fruitFaceApply swaps the face sprite and starts the shower coroutine, and nextFun
 * leads on to scene 5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ralsanix;

public class spacharacter_7 : MonoBehaviour
{
    public GameObject next_btn, b_bg;
    public GameObject SOAPBOTTLE, CAHRCOL_LAYER, STRAW_LAYER, LEMON_LAYER, LOOK_1_THINGS, LOOK_2_THINGS, fruit_grid;
    public Sprite strawbery_face, lemon_mask_face, cry_lip, prev_lip, BACKTOWEL, towel;
    public Sprite[] facefruits;
    public Sprite new_chr;
    /// <summary>
    /// Starts true so the fade runs from the first frame, and is cleared when alpha reaches zero so
    /// first_fun runs only once.
    /// </summary>
    private bool fading = true;
    private void Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner((DorbeVan.TeldetixAdPostion)1);
    }

    private void Update()
    {
        if (fading)
        {
            // The color is reset to white, keeping only alpha. Alpha drops by 0.01 per frame, so
            // from 1.0 the fade takes about 100 frames, and its length depends on frame rate.
            b_bg.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, b_bg.GetComponent<SpriteRenderer>().color.a - 0.01f);
            // Uses <= rather than == because repeated float subtraction can step past zero.
            if (b_bg.GetComponent<SpriteRenderer>().color.a <= 0f)
            {
                fading = false;
                first_fun();
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // SceneNumber is assigned before the load call, here with 1 and in nextFun with 5.
            LoadingScene.SceneNumber = 1;
            SceneManager.LoadScene("LoadingScene");
        }
    }
    private void first_fun()
    {
        elnerex.pop_up("bottle13");
        elnerex.col_on("bottle13");
    }

    /// <summary>
    /// sel chooses the plain (1), strawberry (2) or lemon (3) bottle, and any other value does
    /// nothing. Each branch waits 1.2, 1.4 or 1.6 seconds for the bottle animation before its brush
    /// appears.
    /// </summary>
    private IEnumerator bottleSelected(int sel)
    {
        if (sel == 1)
        {
            elnerex.click_6();
            elnerex.but_off("bottle");
            elnerex.col_off("bottle");
            elnerex.pop_Stop("bottle");
            elnerex.animator_on("bottle");
            yield return new WaitForSeconds(1.2f);
            elnerex.pop_up("brush");
            elnerex.animator_off("bottle");
            elnerex.col_on("brush");
            elnerex.col_on("charcol1");
            elnerex.sorting_order("brush", 36);
            // With the brush at 36, the colour layer at 37 draws in front of it.
            GameObject.Find("charcol1").GetComponent<SpriteRenderer>().sortingOrder = 37;
            elnerex.animator_off("eye-close");
            elnerex.sprite_on("eye-close");
            elnerex.sprite_on("eye-close (1)");
            GameObject.Find("brush").AddComponent<Drag1>();
            // Inclusive bounds enable "maskD (1)" through "maskD (165)".
            for (int a = 1; a <= 165; a++)
            {
                elnerex.col_on("maskD (" + a + ")");
            }
        }
        if (sel == 2)
        {
            elnerex.click_6();
            elnerex.but_off("bottle_straberry");
            elnerex.col_off("bottle_straberry");
            elnerex.pop_Stop("bottle_straberry");
            elnerex.animator_on("bottle_straberry");
            yield return new WaitForSeconds(1.4f);
            elnerex.pop_up("brush (1)");
            elnerex.animator_off("bottle_straberry");
            elnerex.col_on("brush (1)");
            elnerex.col_on("strawcol");
            elnerex.sorting_order("brush (1)", 36);
            GameObject.Find("strawcol").GetComponent<SpriteRenderer>().sortingOrder = 37;
            elnerex.animator_off("eye-close");
            elnerex.sprite_on("eye-close");
            elnerex.sprite_on("eye-close (1)");
            GameObject.Find("brush (1)").AddComponent<Drag1>();
            for (int b = 1; b <= 165; b++)
            {
                elnerex.col_on("maskD (" + b + ")");
            }
            // Only branches 2 and 3 replace the charcol_mask sprite, and branch 1 keeps it.
            GameObject.Find("charcol_mask").GetComponent<SpriteRenderer>().sprite = strawbery_face;
        }
        if (sel == 3)
        {
            elnerex.click_6();
            elnerex.but_off("lemon_bot");
            elnerex.col_off("lemon_bot");
            elnerex.pop_Stop("lemon_bot");
            elnerex.animator_on("lemon_bot");
            yield return new WaitForSeconds(1.6f);
            elnerex.pop_up("brush (2)");
            elnerex.animator_off("lemon_bot");
            elnerex.col_on("brush (2)");
            elnerex.col_on("orgcol");
            elnerex.sorting_order("brush (2)", 36);
            GameObject.Find("orgcol").GetComponent<SpriteRenderer>().sortingOrder = 37;
            elnerex.animator_off("eye-close");
            elnerex.sprite_on("eye-close");
            elnerex.sprite_on("eye-close (1)");
            GameObject.Find("brush (2)").AddComponent<Drag1>();
            for (int c = 1; c <= 165; c++)
            {
                elnerex.col_on("maskD (" + c + ")");
            }
            GameObject.Find("charcol_mask").GetComponent<SpriteRenderer>().sprite = lemon_mask_face;
        }
    }

    public void fruitFaceApply(int fp)
    {
        elnerex.amazing_u();
        elnerex.click_3();
        // fp is 1-based, so fp 1 selects facefruits[0]. An fp of 0, or one above the array length,
        // throws.
        GameObject.Find("c").GetComponent<SpriteRenderer>().sprite = facefruits[fp - 1];
        fruit_grid.SetActive(false);
        // The coroutine belongs to spacharacter_col_7 on "sh_col" but is started on this
        // component, so it stops if this object is disabled or destroyed.
        StartCoroutine(GameObject.Find("sh_col").GetComponent<spacharacter_col_7>().showerOn());
    }

    private IEnumerator nextFun()
    {
        elnerex.click_5();
        elnerex.particles_3();
        // Leaves half a second after the sound and particles before the scene is replaced.
        yield return new WaitForSeconds(0.5f);
        LoadingScene.SceneNumber = 5;
        SceneManager.LoadScene("LoadingScene");
    }
}
