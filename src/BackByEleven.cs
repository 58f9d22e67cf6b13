/*
 * PlayGame loads the scene eleven build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackByEleven : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 11);
    }

}
