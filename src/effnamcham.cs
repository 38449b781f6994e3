/*
 * Each frame, moves this sprite onto Player's position and shows it only while UIControls.bnamcham
 * is true.
 */
using UnityEngine;

public class effnamcham : MonoBehaviour
{
    public GameObject Player;

    void Update()
    {
        if (UIControls.bnamcham == true)
        {
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (UIControls.bnamcham == false)
        {
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        transform.position = new Vector3(Player.transform.position.x, Player.transform.position.y, Player.transform.position.z);
    }
}
