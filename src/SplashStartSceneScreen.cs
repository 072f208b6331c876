/*
 * Fades a full-screen image to black and then loads the scene named in loadScene. Other code sets
 * loadScene and startTimer. After timeToSplash seconds the image appears and Black raises its
 * alpha. Once the fade is complete, a second two-second wait runs before the scene loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SplashStartSceneScreen : MonoBehaviour
{
    public static string loadScene;

    public GameObject img;
    public float i;
    public float time;
    public float time2;
    public float timeToSplash;

    public static bool startTimer = false;
    public static bool startTimer2 = false;

    void Start()
    {
        img.SetActive(false);
        // These flags are static, so they are reset here to stop values from an earlier scene
        // carrying over.
        startTimer = false;
        startTimer2 = false;
    }


    void Update()
    {
        if (startTimer == true)
        {

            time += 1f * Time.deltaTime;
            if (time > timeToSplash)
            {
                time = 0;
                img.SetActive(true);
                StartCoroutine(Black());
                startTimer = false;
            }
        }

        if (startTimer2 == true)
        {

            time2 += 1f * Time.deltaTime;
            if (time2 > 2)
            {
                SceneManager.LoadScene(loadScene);
            }
        }
    }

    IEnumerator Black()
    {
        while (img.GetComponent<Image>().color.a < 1)
        {
            yield return new WaitForEndOfFrame();
            // If i starts at 0, steps of 0.02 per frame take 50 frames for the alpha to pass 0.99.
            i += 0.02f;
            img.GetComponent<Image>().color = new Color(0, 0, 0, i);
            if (img.GetComponent<Image>().color.a > 0.99f)
            {
                startTimer2 = true;
                break;
            }
        }
    }
}
