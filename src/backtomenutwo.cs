/*
 * PlayGame loads the scene three build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class backtomenutwo : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 3);
    }

}
