/*
 * Sets the attached Text to RusText when PlayerPrefs "language" is 0, which includes an unset key,
 * and to EngText otherwise. FixedUpdate repeats this so that language changes show without a
 * reload.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextLang : MonoBehaviour 
{
    private Text text;
    public string RusText;
    public string EngText;
	// Use this for initialization
	void Start () 
    {
        text = GetComponent<Text>();
        if (PlayerPrefs.GetInt("language") == 0)
        {
            text.text = RusText;
        }
        else
        {
            text.text = EngText;
        }
	}

    void FixedUpdate()
    {
        if (PlayerPrefs.GetInt("language") == 0)
        {
            text.text = RusText;
        }
        else
        {
            text.text = EngText;
        }
    }
	
}
