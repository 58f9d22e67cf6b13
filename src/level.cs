/*
 * Each Playlevel_N loads the scene 3 × N build indices after the active one, so the six targets
 * sit three slots apart.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class level : MonoBehaviour
{
    /// <summary>
    /// From a scene at build index 2, this loads index 5, and Playlevel_6 loads index 20.
    /// </summary>
    public void Playlevel_1()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 3);
    }
    public void Playlevel_2()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 6);
    }
    public void Playlevel_3()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 9);
    }
    public void Playlevel_4()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 12);
    }
    public void Playlevel_5()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 15);
    }
    public void Playlevel_6()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 18);
    }
}
