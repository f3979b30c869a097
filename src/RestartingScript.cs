/*
 * Reloads the active scene asynchronously by its build index.
 */
using UnityEngine;

public class RestartingScript : MonoBehaviour {

	public void restart () {
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }
	
}
