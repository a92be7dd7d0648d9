/*
 * Shows an exit confirmation panel on Escape, coloured at random from arrayOfColors, and hides the
 * main-page buttons while it is open. It offers quit, dismiss and two link buttons, and each one
 * plays the click sound first.
 */
using UnityEngine;
using UnityEngine.UI;
public class ExitPopUp : MonoBehaviour
{
    public GameObject ExitPopBg, playOfMainPage, rateOfMainPage, moreFunOfMainPage;
    public AudioSource buttonAudioSource;
    public AudioClip buttonClickSound;
    public string RateUs_Android, MoreFun_Android, RateUs_iOS, MoreFun_iOS;
    public Color[] arrayOfColors = new Color[7];

    // Start is called before the first frame update
    void Start()
    {
        ExitPopBg.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey is true every frame the key is held, so the activeSelf check stops the colour
        // from being re-rolled until NoButton closes the panel.
        if (Input.GetKey(KeyCode.Escape))
        {
            if (ExitPopBg.activeSelf == false)
            {
                // Random.Range with int bounds excludes the upper bound, so every index of the
                // array can be picked.
                ExitPopBg.GetComponent<Image>().color = arrayOfColors[Random.Range(0, arrayOfColors.Length)];
                Debug.Log("Exit Button Pressed");
                ExitPopBg.SetActive(true);
                // Each main-page object is optional; null ones are skipped here and in NoButton.
                if (playOfMainPage != null)
                {
                    playOfMainPage.SetActive(false);
                }
                if (rateOfMainPage != null)
                {
                    rateOfMainPage.SetActive(false);
                }
                if (moreFunOfMainPage != null)
                {
                    moreFunOfMainPage.SetActive(false);
                }
            }
        }
    }
    public void YesButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        Application.Quit();
    }

    public void NoButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        ExitPopBg.GetComponent<Image>().color = Color.white;
        ExitPopBg.SetActive(false);
        if (playOfMainPage != null)
        {
            playOfMainPage.SetActive(true);
        }
        if (rateOfMainPage != null)
        {
            rateOfMainPage.SetActive(true);
        }
        if (moreFunOfMainPage != null)
        {
            moreFunOfMainPage.SetActive(true);
        }
    }
    public void rateButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        // Both link buttons open the Android URL fields.
        Application.OpenURL(RateUs_Android);
    }

    public void moreFunButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        Application.OpenURL(MoreFun_Android);
    }
}
