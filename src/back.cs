/*
 * PlayGame loads the scene one build index before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class back : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
    }

}
