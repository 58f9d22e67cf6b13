/*
 * PlayGame loads the scene fifteen build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackByFifteen : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 15);
    }

}
