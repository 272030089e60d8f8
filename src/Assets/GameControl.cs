/*
 * Handles pausing, scene loading and the delayed end-of-game panels. Escape toggles pause by
 * freezing Time.timeScale, LoadScene resets the time scale before loading, and the game-over and
 * passed panels each appear one second after being requested, through coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameControl : MonoBehaviour
{
    public GameObject pausePanel;
    public GameObject gameOverPanel;
    public GameObject gamePassedPanel;

    // Start is called before the first frame update
    void Start()
    {
        pausePanel.SetActive(false);
        gameOverPanel.SetActive(false);
        gamePassedPanel.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Toggling from the panel's own visibility keeps the pause state and the panel in step.
        if(Input.GetKeyDown(KeyCode.Escape) == true)
            Pause(!pausePanel.activeSelf);
    }

    public void Pause(bool toPause)
    {
        Time.timeScale = toPause == true ? 0 : 1;
        pausePanel.SetActive(toPause);
    }

    public void LoadScene(int i)
    {
        // Time.timeScale persists across scene loads, so loading while paused would otherwise
        // start the new scene frozen.
        Time.timeScale = 1;
        SceneManager.LoadScene(i);
    }
    
    public void OnGameOver()
    {
        StartCoroutine(DelayedGameOver());
    }

    public void OnGamePassed()
    {
        StartCoroutine(DelayedGamePassed());
    }

    IEnumerator DelayedGameOver()
    {
        // WaitForSeconds counts scaled time, so pausing during this delay holds the panel back
        // until play resumes.
        yield return new WaitForSeconds(1);
        gameOverPanel.SetActive(true);
    }

    IEnumerator DelayedGamePassed()
    {
        yield return new WaitForSeconds(1);
        gamePassedPanel.SetActive(true);
    }
}
