/*
 * Survives scene loads and quits the application when Escape is pressed.
 */
using UnityEngine;

public class QuitApplication : MonoBehaviour
{
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);

    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            Application.Quit();
        }

    }
}
