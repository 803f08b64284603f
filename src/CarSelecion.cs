using UnityEngine;

/// <summary>
/// Truck selection screen. next and previous step round the truck colours on the preview body,
/// select goes on to the level select screen, back (or Escape) returns to the Menu.
/// </summary>
public class CarSelecion : MonoBehaviour {

    public GameObject carBody;
    public Texture[] carColor;

    public AudioClip click;
    private GameObject ausioSource;

    /// <summary>
    /// Truck colour chosen here, 0 to 4. It is static, so GameManger.Awake reads it in GamePlay.
    /// </summary>
    public static int counter;

    /// <summary>
    /// Set on the way back, so the Menu opens straight onto its control-style panel.
    /// </summary>
    public static bool settingPanelChacke;

    // Use this for initialization
    void Start () {
        ausioSource = GameObject.Find("Click");
        showColor();
    }

    // Update is called once per frame
    void Update () {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            back();
        }
    }

    public void next()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        counter = (counter + 1) % carColor.Length;
        showColor();
    }

    public void previous()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        counter = (counter + carColor.Length - 1) % carColor.Length;
        showColor();
    }

    public void select()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("LevelSelection");
    }

    public void back()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        settingPanelChacke = true;
        Application.LoadLevel("Menu");
    }

    private void showColor()
    {
        carBody.GetComponent<Renderer>().materials[0].mainTexture = carColor[counter];
    }
}
