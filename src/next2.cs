/*
 * Jumps from the active scene to the one five build-index slots later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class next2 : MonoBehaviour
{
	public void PlayGame()
	{
		// From build index 0, this loads index 5.
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 5);
	}
}
