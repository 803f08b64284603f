using UnityEngine;

public class Accident : MonoBehaviour {

    /// <summary>
    /// Set when the truck runs into the traffic car that carries this script. GameManger.Update
    /// fails the level and clears it.
    /// </summary>
    public static bool trafficAccident;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            trafficAccident = true;
        }
    }
}
