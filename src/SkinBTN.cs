/*
 * A shop button for one skin that keeps all its state in PlayerPrefs. The key "Skin" holds the
 * selected skin number, "Skin" followed by the number holds 1 once that skin is owned, and "Money"
 * holds the balance. PressBtn buys an unowned skin the player can afford, or selects a skin
 * already owned. FixedUpdate redraws the tick, price and "set" labels from those keys on every
 * physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinBTN : MonoBehaviour 
{
    public int mySkinNumb;
    public int myCost;
    public Text TextCost2;
    public GameObject okImg;
    public GameObject TextCost;
    public GameObject TextSet;
    public GameObject DownTextImg;

    void Start () 
    {
        // Skin numbers of zero or below count as free, so they get no price label.
        if (mySkinNumb > 0) 
        { 
            TextCost2.text = myCost.ToString();
        }
	}

    
    void FixedUpdate()
    {
        if (mySkinNumb > 0)
        {         
            if (PlayerPrefs.GetInt("Skin" + mySkinNumb.ToString()) == 1)
			{
				if (PlayerPrefs.GetInt("Skin") == mySkinNumb)
				{
					okImg.SetActive(true);
					DownTextImg.SetActive(false);
				}
				else
				{
					okImg.SetActive(false);
					DownTextImg.SetActive(true);
                    TextSet.SetActive(true);
                    TextCost.SetActive(false);
                }
			}
            else
            {
                okImg.SetActive(false);
                DownTextImg.SetActive(true);
                TextSet.SetActive(false);
                TextCost.SetActive(true);
            }
        }
        else
        {
             // Free skins skip the ownership check and are treated as already owned.
             if (PlayerPrefs.GetInt("Skin") == mySkinNumb)
            {
                okImg.SetActive(true);
                DownTextImg.SetActive(false);
            }
            else
            {
                okImg.SetActive(false);
                DownTextImg.SetActive(true);
                TextSet.SetActive(true);
                TextCost.SetActive(false);
            }
        }
    }

    public void PressBtn()
    {
        if (mySkinNumb > 0)
        {
            if (PlayerPrefs.GetInt("Skin" + mySkinNumb.ToString()) == 0)
            {
                // A purchase only marks the skin owned and takes the money, so a second press is
                // needed to select it. For example, with Money at 150 and a cost of 100, the skin
                // is marked owned and Money drops to 50.
                if (PlayerPrefs.GetInt("Money") >= myCost)
                {
                    PlayerPrefs.SetInt("Skin" + mySkinNumb.ToString(), 1);
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - myCost);
                    
                }

            }
            else
            {
                    PlayerPrefs.SetInt("Skin", mySkinNumb);
            }
        }
        else
        {
            PlayerPrefs.SetInt("Skin", mySkinNumb);
        }
    }
}
