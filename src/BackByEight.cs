/*
 * PlayGame loads the scene eight build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackByEight : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 8);
    }

}
