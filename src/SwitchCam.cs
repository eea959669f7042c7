/*
 * Shows a 15-second opening view from cam1 with the Timer and script objects off, then switches to
 * cam2 and turns both of them on.
 */
using UnityEngine;

public class SwitchCam : MonoBehaviour
{

    public GameObject cam1;
    public GameObject cam2;

    public GameObject script;
    public GameObject Timer;

    // Use this for initialization
    void Start()
    {
        cam1.SetActive(true);
        cam2.SetActive(false);

        Timer.SetActive(false);

        script.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {
        // Queues change every frame, and change cancels every pending call when one fires, so the
        // first switch comes 15 s after the first frame.
        Invoke("change", 15f);




    }

    void change()
    {
        CancelInvoke("change");
        cam2.SetActive(true);

        Timer.SetActive(true);
        cam1.SetActive(false);


        script.SetActive(true);

    }

}
