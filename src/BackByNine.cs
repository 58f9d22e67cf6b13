/*
 * PlayGame loads the scene nine build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackByNine : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 9);
    }

}
