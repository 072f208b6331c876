/*
 * When a Player-tagged collider touches this pickup, it adds 10 to 100 points, in steps of ten, to
 * GameManager.ScorePrev and then destroys itself.
 */
using UnityEngine;

public class bonus : MonoBehaviour 
{
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            int magnitude = Random.Range(1, 11);
            GameManager.ScorePrev = GameManager.ScorePrev + 10 * magnitude;
            Destroy(gameObject);
        }
    }
}
