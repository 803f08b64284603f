using UnityEngine;

public class DropPoint : MonoBehaviour {

    /// <summary>
    /// Set when the truck reaches the drop point's trigger. GameManger.Update completes the level
    /// and clears it.
    /// </summary>
    public static bool detectDropPoint;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            detectDropPoint = true;
        }
    }
}
