/*
 * Drives the level-selection scene. On start it resets the time scale and the chosen level, then
 * caches a click sound source and twenty objects named "2" through "21". Every frame it
 * deactivates the object for level n+1 once the saved int "lv{n}" equals 1, and sends Escape back
 * to the truck-selection scene. Each public lvN handler plays the click, shows the loading object,
 * records N in the static LevelNo, may show an interstitial, and starts a coroutine that loads the
 * gameplay scene five seconds later.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection : MonoBehaviour {

	/// <summary>
	/// Activated by every lvN handler while the delayed scene load runs; it is used without a null
	/// check, so it must be assigned for those handlers to finish.
	/// </summary>
	public GameObject loading;

	/// <summary>
	/// Static, so the value survives the scene change to GamePlay. Start sets it to 0, and lv1
	/// through lv21 set it to 1 through 21.
	/// </summary>
	public static int LevelNo;


    /// <summary>
    /// Filled by name in Start. If an object is missing, the field stays null and the matching
    /// check in Update throws once that level's key is 1.
    /// </summary>
    private GameObject l2;
    private GameObject l3;
    private GameObject l4;
    private GameObject l5;
    private GameObject l6;
    private GameObject l7;
    private GameObject l8;
    private GameObject l9;
    private GameObject l10;
    private GameObject l11;
    private GameObject l12;
    private GameObject l13;
    private GameObject l14;
    private GameObject l15;
    private GameObject l16;
    private GameObject l17;
    private GameObject l18;
    private GameObject l19;
    private GameObject l20;
    private GameObject l21;


    public AudioClip click;
    private GameObject ausioSource;


    /// <summary>
    /// Holds the last LevelSelection whose Start ran; nothing in this class clears it.
    /// </summary>
    private static LevelSelection instance;


    public static LevelSelection Instance
    {
        get { return instance; }
    }


    // Use this for initialization
    void Start()
    {

        instance = this;


        // WaitForSeconds in the gameplay coroutine counts scaled time, so a time scale left at 0
        // by an earlier scene would stall the level load indefinitely.
        Time.timeScale = 1;


		// Resets the choice so that a stale number from an earlier visit stays in place only until
		// a level button is pressed.
		LevelNo = 0;

		// Every handler plays the click through this object, fetching its AudioSource again on
		// each use; a missing "Click" object makes those calls throw.
		ausioSource = GameObject.Find ("Click");

		// There is no lookup for "1", so the first level has no object in this set; the saved key
		// lv1 governs the object named "2".
		l2 = GameObject.Find ("2");
		l3 = GameObject.Find ("3");
		l4 = GameObject.Find ("4");
		l5 = GameObject.Find ("5");
		l6 = GameObject.Find ("6");
		l7 = GameObject.Find ("7");
		l8 = GameObject.Find ("8");
		l9 = GameObject.Find ("9");
		l10 = GameObject.Find ("10");
		l11 = GameObject.Find ("11");
		l12 = GameObject.Find ("12");
		l13 = GameObject.Find ("13");
		l14 = GameObject.Find ("14");
		l15 = GameObject.Find ("15");
		l16 = GameObject.Find ("16");
		l17 = GameObject.Find ("17");
		l18 = GameObject.Find ("18");
		l19 = GameObject.Find ("19");
		l20 = GameObject.Find ("20");
		l21 = GameObject.Find ("21");
	
	}

	// Update is called once per frame
	void Update () {

		// GetKey is true on every frame the key is held, so the click and the scene-load request
		// repeat until the scene switches.
		if (Input.GetKey (KeyCode.Escape)) {
			ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
			Application.LoadLevel ("TruckSelection");
		}


		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so only a stored value of
		// exactly 1 counts. For example, lv1 == 1 deactivates "2" and lv20 == 1 deactivates "21".
		// These checks only deactivate objects and never reactivate them, and they rerun every
		// frame.
		if (PlayerPrefs.GetInt ("lv1") == 1) {
			l2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv2") == 1) {
			l3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv3") == 1) {
			l4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv4") == 1) {
			l5.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv5") == 1) {
			l6.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv6") == 1) {
			l7.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv7") == 1) {
			l8.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv8") == 1) {
			l9.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv9") == 1) {
			l10.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv10") == 1) {
			l11.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv11") == 1) {
			l12.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv12") == 1) {
			l13.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv13") == 1) {
			l14.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv14") == 1) {
			l15.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv15") == 1) {
			l16.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv16") == 1) {
			l17.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv17") == 1) {
			l18.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv18") == 1) {
			l19.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv19") == 1) {
			l20.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv20") == 1) {
			l21.SetActive (false);
		}

	}

	/// <summary>
	/// The lvN handlers differ only in the number they store; for example, lv5 sets LevelNo to 5.
	/// Because GamePlay loads only after the coroutine's delay, assigning LevelNo after
	/// StartCoroutine still sets it well before the new scene starts.
	/// </summary>
	public void lv1()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		 // The coroutine is started by its string name, so this string must match the method name;
		 // renaming the method breaks the load without any compile-time error.
		 StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 1;

        // The interstitial is requested only when ADManager.Instance tests true. Either way, the
        // delayed level load still goes ahead.
        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }

	public void lv2()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 2;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }

    public void lv3()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 3;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }

    public void lv4()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 4;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }

    public void lv5()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 5;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }

    public void lv6()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 6;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }

    public void lv7()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 7;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }

    public void lv8()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 8;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }

    public void lv9()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 9;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }

    public void lv10()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 10;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }

    public void lv11()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 11;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }
    public void lv12()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 12;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }
    public void lv13()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 13;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }
    public void lv14()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 14;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }
    public void lv15()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 15;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }
    public void lv16()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 16;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }
    public void lv17()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 17;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }
    public void lv18()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 18;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }
    public void lv19()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 19;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }
    public void lv20()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 20;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }
    public void lv21()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		StartCoroutine ("gameplay");
		loading.SetActive (true);
		LevelNo = 21;

        if (ADManager.Instance)
        {
            ADManager.Instance.ShowInterstitial();
        }
    }

    /// <summary>
    /// Same effect as pressing Escape in Update, but it fires once per button press.
    /// </summary>
    public void back()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.LoadLevel ("TruckSelection");
	}


	/// <summary>
	/// Each call to an lvN handler starts another instance of this coroutine, and each instance
	/// loads GamePlay when its own wait ends.
	/// </summary>
	IEnumerator gameplay()
	{
		// Five seconds of scaled time, which is why Start forces the time scale to 1.
		yield return new WaitForSeconds (5f);
		Application.LoadLevel ("GamePlay");
	}
}
