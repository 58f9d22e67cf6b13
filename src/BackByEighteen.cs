/*
 * PlayGame loads the scene eighteen build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackByEighteen : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 18);
    }

}
