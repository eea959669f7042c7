/*
 * Layers background music by switching child objects on and off as soundTime moves through
 * repeating windows. It also switches soundMenu on once the current level's timer drops low
 * enough. soundTime grows by frame time, and the windows 5–10.5, 10.6–15.5 and 15.6–22.5 s each
 * set a mix. Reaching 22.6 s resets the cycle.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{

    /// <summary>
    /// Public, but Start resets it to 0.
    /// </summary>
    public float soundTime;
    public GameObject sound;
    public GameObject sound1;
    public GameObject sound2;
    public GameObject sound3;
    public GameObject soundMenu;
    // Use this for initialization
    void Start()
    {
        soundTime = 0.0f;
        sound.SetActive(true);
        sound1.SetActive(false);
        sound2.SetActive(false);
        sound3.SetActive(false);
        soundMenu.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        soundTime += Time.deltaTime;

        // Between windows, such as 0–5 s or the 0.1 s gaps, nothing is toggled and the last mix
        // keeps playing. At 7 s, sound and sound1 play.
        if (soundTime >= 5.0f && soundTime <= 10.5f)
        {

            sound.SetActive(true);
            sound1.SetActive(true);
            sound2.SetActive(false);
            sound3.SetActive(false);
        }

        if (soundTime >= 10.6f && soundTime <= 15.5f)
        {
            sound.SetActive(false);
            sound1.SetActive(false);
            sound2.SetActive(true);
            sound3.SetActive(false);

        }

        if (soundTime >= 15.6f && soundTime <= 22.5f)
        {
            sound.SetActive(false);
            sound1.SetActive(true);
            sound2.SetActive(false);
            sound3.SetActive(true);

        }


        // Only sound is re-enabled here, so after the first cycle sound, sound1 and sound3 all
        // play from 0 to 5 s.
        if (soundTime >= 22.6f && soundTime <= 33.5f)
        {
            soundTime = 0;
            sound.SetActive(true);

        }

        // Scenes 5 to 10 hold TimerClass3 to TimerClass8. Nothing here switches the menu track off
        // again.
        if (Application.loadedLevel == 5 && TimerClass3.myTimer <= 25.0f)
        {
            soundMenu.SetActive(true);
        }

        // The threshold rises 5 s per scene, from 25 in scene 5 to 45 in scene 9, and scene 10
        // reuses 45.
        if (Application.loadedLevel == 6 && TimerClass4.myTimer <= 30.0f)
        {
            soundMenu.SetActive(true);
        }

        if (Application.loadedLevel == 7 && TimerClass5.myTimer <= 35.0f)
        {
            soundMenu.SetActive(true);
        }


        if (Application.loadedLevel == 8 && TimerClass6.myTimer <= 40.0f)
        {
            soundMenu.SetActive(true);
        }

        if (Application.loadedLevel == 9 && TimerClass7.myTimer <= 45.0f)
        {
            soundMenu.SetActive(true);
        }

        if (Application.loadedLevel == 10 && TimerClass8.myTimer <= 45.0f)
        {
            soundMenu.SetActive(true);
        }

    }

}
