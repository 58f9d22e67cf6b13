/*
 * PlayGame loads the scene seventeen build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackBySeventeen : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 17);
    }

}
