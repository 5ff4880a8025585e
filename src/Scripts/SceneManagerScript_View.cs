/*
 * A single button handler that loads the scene whose build index is in BI_MainMenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneManagerScript_View : MonoBehaviour
{
    private int BI_MainMenu;

    public void ReturnToMainMenu()
    {
        SceneManager.LoadScene(BI_MainMenu);
    }
}
