/*
 * PlayGame loads the scene five build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackByFive : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 5);
    }

}
