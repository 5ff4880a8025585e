/*
 * Main menu button handlers: two load levels by build indices set in the Inspector, and one quits
 * the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class MainMenu : MonoBehaviour
{

    [SerializeField] private int BI_view = 2; // BuildIndex
    [SerializeField] private int BI_layoutfamiliarize = 1; // BuildIndex
   
    public void LoadViewLevel()
    {
        SceneManager.LoadScene(BI_view);
    }

    public void LoadLayoutFamLevel()
    {
        SceneManager.LoadScene(BI_layoutfamiliarize);
    }

    public void QuitGame()
    {
        // Application.Quit does nothing in the editor, so this log shows that the button fired.
        Debug.Log("Quit!");
        Application.Quit();
    }
}
