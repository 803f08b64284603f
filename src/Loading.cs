/*
 * Waits five seconds after start, then loads the Menu scene through a coroutine started by name.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
    private void Start()
    {
        StartCoroutine("MainMenu");
    }

    IEnumerator MainMenu()
    {
        yield return new WaitForSeconds(5);
        Application.LoadLevel("Menu");
    }
}
