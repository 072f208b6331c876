/*
 * Shows the selected skin on every physics step by indexing the sprite array with PlayerPrefs
 * "Skin", through static copies set in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinMenu : MonoBehaviour 
{
    public Sprite[] skin;
    public static Sprite[] skin2;
    public static Image myskin2;
	// Use this for initialization
	void Start () 
    {
            skin2 = skin;
            myskin2 = GetComponent<Image>();
	}


    void FixedUpdate()
    {
            myskin2.sprite = skin2[PlayerPrefs.GetInt("Skin")];
    }
	
}
