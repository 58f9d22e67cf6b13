/*
 * PlayGame loads the scene six build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackBySix : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 6);
    }

}
