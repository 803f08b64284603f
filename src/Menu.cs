/*
 * Runs the main menu. It switches between the button group, an exit-confirmation panel and a
 * control-choice panel, plays a click on every action, and saves the chosen control scheme in
 * PlayerPrefs before loading the truck-selection scene.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

    public GameObject buttons;
    public GameObject exitPanel;

    public GameObject controlPanel;

    public AudioClip click;
    private GameObject ausioSource;

    private static Menu instance;
    public static Menu Instance
    {
        get { return instance; }
    }

    // Use this for initialization
    void Start () {
        instance = this;
        // Restores normal time in case an earlier scene left the game paused.
        Time.timeScale = 1;

        // A static flag set elsewhere asks the menu to open straight on the control panel;
        // clearing it here means each request takes effect only once.
        if (CarSelecion.settingPanelChacke)
        {
            controlPanel.SetActive(true);
            buttons.SetActive(false);
            CarSelecion.settingPanelChacke = false;
        }
        

        ausioSource = GameObject.Find("Click");
	}
	
	// Update is called once per frame
	void Update () {

        // GetKeyDown fires once per press, unlike the held-key check in LevelSelection.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
            exitPanel.SetActive(true);
            buttons.SetActive(false);
        }
    }

    public void exited()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        exitPanel.SetActive(true);
        buttons.SetActive(false);

        // The ad manager's Exit runs only when its Instance tests true; the exit panel is shown
        // either way.
        if (ADManager.Instance)
        {
            ADManager.Instance.Exit();
        }
    }

    public void yes()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // Application.Quit has no effect inside the editor.
        Application.Quit();
    }

    public void no()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        buttons.SetActive(true);
        exitPanel.SetActive(false);
    }

    public void play()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        controlPanel.SetActive(true);
        buttons.SetActive(false);
    }


    public void more()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.OpenURL("https://privacy.example/policy");
    }

    public void rate()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.trailergame");
    }

    public void back()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        buttons.SetActive(true);
        controlPanel.SetActive(false);
    }

  
   public void buttonControl()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // The three control handlers each write "Button", "Tilt" or "Steering" under the same
        // "Control" key, overwriting any earlier choice, and then load the same scene.
        PlayerPrefs.SetString("Control", "Button");
        Application.LoadLevel("TruckSelection");
    }

    public void tiltControl()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        PlayerPrefs.SetString("Control", "Tilt");
        Application.LoadLevel("TruckSelection");
    }

    public void steeringControl()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        PlayerPrefs.SetString("Control", "Steering");
        Application.LoadLevel("TruckSelection");
    }

}
