// Stand-in for Unity's scene manager: a scene loaded is the active one.
namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex);

public static class SceneManager
{
    static Scene activeScene;
    public static Scene GetActiveScene() => activeScene;
    /// <summary>
    /// Active at once, unlike Unity, which switches on the next frame.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex) => activeScene = new(sceneBuildIndex);
}
