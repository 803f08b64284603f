using UnityEngine;

public class TractorPoint : MonoBehaviour {

    public GameObject Tractor;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Height is pinned at 60 whatever the tractor's y. Only x and z follow the tractor.
        transform.position =new Vector3(Tractor.transform.position.x,60,Tractor.transform.position.z);
	}
}
