/*
 * PlayGame loads the scene fourteen build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackByFourteen : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 14);
    }

}
