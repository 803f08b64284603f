/*
 * Spins four assigned wheel objects around their local X axis every frame, independent of any
 * vehicle movement.
 */
using UnityEngine;

public class WheelRotate : MonoBehaviour {
    public GameObject frontLeft;
    public GameObject frontRight;
    public GameObject backLeft;
    public GameObject backRight;

    /// <summary>
    /// Degrees per second; for example, at 60 fps each frame turns 4000/60 ≈ 66.7 degrees.
    /// </summary>
    public float speed = 4000;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        frontLeft.transform.Rotate(speed * Time.deltaTime, 0, 0);
        frontRight.transform.Rotate(speed * Time.deltaTime, 0, 0);
        backLeft.transform.Rotate(speed * Time.deltaTime, 0, 0);
        backRight.transform.Rotate(speed * Time.deltaTime, 0, 0);
    }
}
