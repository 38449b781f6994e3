/*
 * Removes its own game object half a second after it starts.
 */
using UnityEngine;

public class destroybom : MonoBehaviour
{


    void Start()
    {
        Destroy(gameObject, 0.5f);

    }
}
