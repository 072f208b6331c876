/*
 * Fades a full-screen image to white after timeToSplash seconds, then loads the scene at build
 * index 1 two seconds after the fade completes. Its timer runs from the first frame, because
 * startTimer defaults to true, and its flags belong to each instance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SplashToNextLVL : MonoBehaviour 
{
    public GameObject img;
    public float i;
    public float time;
    public float time2;
    public float timeToSplash;
    public bool startTimer2;
    public bool startTimer = true;
	// Use this for initialization
	void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (startTimer == true)
        {
        
            time += 1f*Time.deltaTime;
            if (time > timeToSplash)
            {
                time = 0;
                img.SetActive(true);
                StartCoroutine(White());
                startTimer = false;
            }
        }

            if (startTimer2 == true)
            {

                time2 += 1f * Time.deltaTime;
                if (time2 > 2)
                {
                    Application.LoadLevel(1);
                }
            }
	}

    IEnumerator White()
    {
        while (img.GetComponent<Image>().color.a < 1)
        {
            yield return new WaitForEndOfFrame();
            i += 0.02f;
            img.GetComponent<Image>().color = new Color(255, 255, 255, i);
            // Alpha is compared against 0.99 so that the small float steps still end the loop and
            // start the second timer.
            if (img.GetComponent<Image>().color.a > 0.99f)
            {
                startTimer2 = true;
                break;
            }
        }
    }
}
