/*
 * Button handlers that reload the active scene by its build index or load the scene indexed by
 * BI_MainMenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneManagerScript : MonoBehaviour
{
    private int BI_currentScene;
    private int BI_MainMenu;

    public void ReloadScene()
    {
        BI_currentScene = SceneManager.GetActiveScene().buildIndex;
        SceneManager.LoadScene(BI_currentScene);
    }

    public void LoadMainMenu()
    {
        SceneManager.LoadScene(BI_MainMenu);
    }
}
