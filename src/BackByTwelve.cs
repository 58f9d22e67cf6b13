/*
 * PlayGame loads the scene twelve build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackByTwelve : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 12);
    }

}
