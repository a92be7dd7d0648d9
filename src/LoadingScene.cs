using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Script of the scene "LoadingScene": a scene sets SceneNumber and loads this one, which loads the
/// scene with that build index.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;

    void Start()
    {
        SceneManager.LoadScene(SceneNumber);
    }
}
