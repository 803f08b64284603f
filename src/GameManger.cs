/*
 * Runs one driving level scene from start to result. Awake tints the car bodies from the saved
 * colour choice and finds the player by tag. Start sets up the steering mode, spawn pose, level
 * objects, skybox and time limit, then starts the countdown coroutine. Update polls static flags
 * set by other scripts (drop point reached, traffic accident) and the local timeout flag, then
 * shows the complete or fail panels and saves progress. UI buttons call the public methods to
 * change scenes, pause, switch cameras and sound the horn; most of them play the click sound from
 * the "Click" object found in Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class GameManger : MonoBehaviour
{
    /// <summary>
    /// Rigidbody of the object tagged "Player"; it is made kinematic on failure so physics stops
    /// moving the car.
    /// </summary>
    private Rigidbody player;
    /// <summary>
    /// Overwritten in Awake with the object tagged "Player", so a value set in the Inspector is
    /// replaced.
    /// </summary>
    public GameObject player2;
    public AudioClip click;
    /// <summary>
    /// Object named "Click" found in Start; every button handler except horn reads its AudioSource,
    /// so those handlers need Start to have run and that object to exist.
    /// </summary>
    private GameObject ausioSource;

    public GameObject enviornment;
    public GameObject infoScreen;
    /// <summary>
    /// Only index 0 is read, and every level shows that same message.
    /// </summary>
    public string[] allmessage;
    public Text MissionText;
    public GameObject rccButtons;
    public GameObject truckhorn;
    public GameObject map;
    public GameObject blackImgWait;

    /// <summary>
    /// Per-level root objects; Start activates only the one whose number matches
    /// LevelSelection.LevelNo.
    /// </summary>
    public GameObject lv1,
            lv2,
            lv3,
            lv4,
            lv5,
            lv6,
            lv7,
            lv8,
            lv9,
            lv10,
            lv11,
            lv12,
            lv13,
            lv14,
            lv15,
            lv16,
            lv17,
            lv18,
            lv19,
            lv20,
            lv21;

    public GameObject completePanel;
    public GameObject failPanel;
    public GameObject pasuePanel;
    public GameObject bgImng;

    /// <summary>
    /// Levels cycle through these seven in order, so level 8 reuses skybox1, level 9 skybox2, and
    /// so on.
    /// </summary>
    public Material skybox1,
                    skybox2,
                    skybox3,
                    skybox4,
                    skybox5,
                    skybox6,
                    skybox7;

    /// <summary>
    /// Set when the drop point is reached; while true, Update writes the current level's unlock key
    /// to PlayerPrefs on every frame.
    /// </summary>
    private bool lvComplete;
    /// <summary>
    /// Camera cycle position for camSecond: 0 means the RCC camera is showing and the next press
    /// goes to secondCam.
    /// </summary>
    private int camCheck;
    public GameObject secondCam, thirdCam, forthCam, rccCam;
    public GameObject carBody, carBody1;


    public Texture[] carColor;
    private int colorNo;

    private bool TimeOver;
    public Text TimeDisplay;
    /// <summary>
    /// Level time limit in seconds, set by Start; it stays 0 when LevelNo matches no level.
    /// </summary>
    private int targerTime;
    /// <summary>
    /// Lets the ad calls in Update run at most once per scene load, shared between the complete and
    /// fail paths.
    /// </summary>
    private bool add = true;

    /// <summary>
    /// Assigned in Start, not Awake, so Instance returns null to other scripts until this object's
    /// Start has run.
    /// </summary>
    private static GameManger instance;

    public static GameManger Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        enviornment.SetActive(true);
        // Colour index chosen on the selection screen; values 0 to 4 pick carColor[n] for both
        // body renderers, and any other value leaves their textures unchanged.
        colorNo = CarSelecion.counter;
        switch (colorNo)
        {
            case 0:
                carBody.GetComponent<Renderer>().materials[0].mainTexture = carColor[0];
                carBody1.GetComponent<Renderer>().materials[0].mainTexture = carColor[0];
                break;
            case 1:
                carBody.GetComponent<Renderer>().materials[0].mainTexture = carColor[1];
                carBody1.GetComponent<Renderer>().materials[0].mainTexture = carColor[1];
                break;
            case 2:
                carBody.GetComponent<Renderer>().materials[0].mainTexture = carColor[2];
                carBody1.GetComponent<Renderer>().materials[0].mainTexture = carColor[2];
                break;
            case 3:
                carBody.GetComponent<Renderer>().materials[0].mainTexture = carColor[3];
                carBody1.GetComponent<Renderer>().materials[0].mainTexture = carColor[3];
                break;
            case 4:
                carBody.GetComponent<Renderer>().materials[0].mainTexture = carColor[4];
                carBody1.GetComponent<Renderer>().materials[0].mainTexture = carColor[4];
                break;
        }
        // Both player fields come from the same tag lookup; if no object has the "Player" tag, the
        // second lookup throws because GetComponent is called on null.
        player2 = GameObject.FindGameObjectWithTag("Player");
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>();
    }
    void Start()
    {
        instance = this;
        TimeOver = false;
        infoScreen.SetActive(true);
        enviornment.SetActive(true);
        add = true;
        // Pause, complete and fail all set timeScale to 0.01, and that value carries over a scene
        // load, so it is set back to normal here.
        Time.timeScale = 1;
        ausioSource = GameObject.Find("Click");
        // The saved control mode sets both RCC steering flags; if the stored string is none of the
        // three values, RCC_Settings keeps whatever it already had.
        if (PlayerPrefs.GetString("Control") == "Button")
        {
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;

        }
        if (PlayerPrefs.GetString("Control") == "Tilt")
        {
            RCC_Settings.Instance.useAccelerometerForSteering = true;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;

        }
        if (PlayerPrefs.GetString("Control") == "Steering")
        {
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            RCC_Settings.Instance.useSteeringWheelForSteering = true;

        }
        // Each level sets a spawn position, a yaw, its level root, a time limit and a skybox.
        // Levels repeat the same spawn, time and skybox with a period of seven: levels 1, 8 and 15
        // share 425.96/1.36/780.46, 90 seconds and skybox1.
        if (LevelSelection.LevelNo == 1)
        {
            player2.transform.position = new Vector3(425.96f, 1.36f, 780.46f);
            // Starts from this manager's own rotation and replaces only the yaw, so pitch and roll
            // come from the manager's transform, not from the player.
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = -181.17f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv1.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 90;
            RenderSettings.skybox = skybox1;
        }
        if (LevelSelection.LevelNo == 2)
        {
            player2.transform.position = new Vector3(712.91f, 1.34f, 428.03f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = -90f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv2.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 130;
            RenderSettings.skybox = skybox2;
        }
        if (LevelSelection.LevelNo == 3)
        {
            player2.transform.position = new Vector3(751.58f, 1.47f, 389.2f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 0f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv3.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 190;
            RenderSettings.skybox = skybox3;
        }
        if (LevelSelection.LevelNo == 4)
        {
            player2.transform.position = new Vector3(389.3f, 1.61f, -3.08f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 90f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv4.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 140;
            RenderSettings.skybox = skybox4;
        }
        if (LevelSelection.LevelNo == 5)
        {
            player2.transform.position = new Vector3(409.75f, 1.56f, 16.14f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 180f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv5.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 160;
            RenderSettings.skybox = skybox5;
        }
        if (LevelSelection.LevelNo == 6)
        {
            player2.transform.position = new Vector3(71.08f, 1.54f, -480.61f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 272f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv6.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 190;
            RenderSettings.skybox = skybox6;
        }
        if (LevelSelection.LevelNo == 7)
        {
            player2.transform.position = new Vector3(25.36f, 1.54f, 401.6f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 0f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv7.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 190;
            RenderSettings.skybox = skybox7;
        }
        if (LevelSelection.LevelNo == 8)
        {
            player2.transform.position = new Vector3(425.96f, 1.36f, 780.46f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = -181.17f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv8.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 90;
            RenderSettings.skybox = skybox1;
        }
        if (LevelSelection.LevelNo == 9)
        {
            player2.transform.position = new Vector3(712.91f, 1.34f, 428.03f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = -90f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv9.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 130;
            RenderSettings.skybox = skybox2;
        }
        if (LevelSelection.LevelNo == 10)
        {
            player2.transform.position = new Vector3(751.58f, 1.47f, 389.2f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 0f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv10.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 190;
            RenderSettings.skybox = skybox3;
        }
        if (LevelSelection.LevelNo == 11)
        {
            player2.transform.position = new Vector3(389.3f, 1.61f, -3.08f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 90f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv11.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 140;
            RenderSettings.skybox = skybox4;
        }
        if (LevelSelection.LevelNo == 12)
        {
            player2.transform.position = new Vector3(409.75f, 1.56f, 16.14f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 180f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv12.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 160;
            RenderSettings.skybox = skybox5;
        }
        if (LevelSelection.LevelNo == 13)
        {
            player2.transform.position = new Vector3(71.08f, 1.54f, -480.61f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 272f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv13.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 190;
            RenderSettings.skybox = skybox6;
        }
        if (LevelSelection.LevelNo == 14)
        {
            player2.transform.position = new Vector3(25.36f, 1.54f, 401.6f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 0f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv14.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 190;
            RenderSettings.skybox = skybox7;
        }
        if (LevelSelection.LevelNo == 15)
        {
            player2.transform.position = new Vector3(425.96f, 1.36f, 780.46f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = -181.17f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv15.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 90;
            RenderSettings.skybox = skybox1;
        }
        if (LevelSelection.LevelNo == 16)
        {
            player2.transform.position = new Vector3(712.91f, 1.34f, 428.03f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = -90f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv16.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 130;
            RenderSettings.skybox = skybox2;
        }
        if (LevelSelection.LevelNo == 17)
        {
            player2.transform.position = new Vector3(751.58f, 1.47f, 389.2f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 0f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv17.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 190;
            RenderSettings.skybox = skybox3;
        }
        if (LevelSelection.LevelNo == 18)
        {
            player2.transform.position = new Vector3(389.3f, 1.61f, -3.08f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 90f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv18.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 140;
            RenderSettings.skybox = skybox4;
        }
        if (LevelSelection.LevelNo == 19)
        {
            player2.transform.position = new Vector3(409.75f, 1.56f, 16.14f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 180f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv19.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 160;
            RenderSettings.skybox = skybox5;
        }
        if (LevelSelection.LevelNo == 20)
        {
            player2.transform.position = new Vector3(71.08f, 1.54f, -480.61f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 272f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv20.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 190;
            RenderSettings.skybox = skybox6;
        }
        if (LevelSelection.LevelNo == 21)
        {
            player2.transform.position = new Vector3(25.36f, 1.54f, 401.6f);
            Vector3 angles = transform.rotation.eulerAngles;
            angles.y = 0f;
            player2.transform.rotation = Quaternion.Euler(angles);
            lv21.SetActive(true);
            MissionText.text = allmessage[0];
            targerTime = 190;
            RenderSettings.skybox = skybox7;
        }

        // With targerTime 0 (no matching level), the coroutine skips its loop and sets TimeOver at
        // once, so the next Update runs the fail path.
        StartCoroutine(LevelTimeDisplay(targerTime));

        if (ADManager.Instance)
        {
            ADManager.Instance.HideBannerTopLeft();
            ADManager.Instance.HideBannerTopRight();
        }
    }
    void Update()
    {
        // DropPoint sets this static flag; it is cleared here so the complete panel is handled
        // once per trigger.
        if (DropPoint.detectDropPoint == true)
        {
            rccButtons.SetActive(false);
            map.SetActive(false);
            lvComplete = true;
            completePanel.SetActive(true);
            bgImng.SetActive(true);
            DropPoint.detectDropPoint = false;
            // A scale of 0.01 leaves the scene running at one hundredth speed rather than stopping
            // it, so scaled-time coroutines such as the countdown also slow down 100 times.
            Time.timeScale = 0.01f;

            if (add)
            {
                if (ADManager.Instance)
                {
                    ADManager.Instance.GamePlay();
                    ADManager.Instance.ShowBannerTopLeft();
                    ADManager.Instance.ShowBannerTopRight();
                }
                add = false;
            }
        }
        // The timeout and the accident share one fail path. Both flags are cleared right away so
        // the fail coroutine starts only once per event; the accident flag is static and owned by
        // Accident.
        if (TimeOver == true || Accident.trafficAccident == true)
        {
            // Kinematic stops forces and collisions from moving the car during the two-second wait
            // before the fail panel.
            player.isKinematic = true;
            rccButtons.SetActive(false);
            blackImgWait.SetActive(true);
            map.SetActive(false);
            Accident.trafficAccident = false;
            TimeOver = false;
            // Started by name, so the string must match the coroutine method name exactly.
            StartCoroutine("failWait");

            if (add)
            {
                if (ADManager.Instance)
                {
                    ADManager.Instance.GamePlay();
                    ADManager.Instance.ShowBannerTopLeft();
                    ADManager.Instance.ShowBannerTopRight();
                }
                add = false;
            }
        }
        // Unlock keys have the form "lv" plus the level number and are written for levels 1 to 20
        // with the value 1.
        if (lvComplete)
        {
            if (LevelSelection.LevelNo == 1)
            {
                PlayerPrefs.SetInt("lv1", 1);
            }
            if (LevelSelection.LevelNo == 2)
            {
                PlayerPrefs.SetInt("lv2", 1);

            }
            if (LevelSelection.LevelNo == 3)
            {
                PlayerPrefs.SetInt("lv3", 1);
            }
            if (LevelSelection.LevelNo == 4)
            {
                PlayerPrefs.SetInt("lv4", 1);

            }
            if (LevelSelection.LevelNo == 5)
            {
                PlayerPrefs.SetInt("lv5", 1);
            }
            if (LevelSelection.LevelNo == 6)
            {
                PlayerPrefs.SetInt("lv6", 1);
            }
            if (LevelSelection.LevelNo == 7)
            {
                PlayerPrefs.SetInt("lv7", 1);

            }
            if (LevelSelection.LevelNo == 8)
            {
                PlayerPrefs.SetInt("lv8", 1);
            }
            if (LevelSelection.LevelNo == 9)
            {
                PlayerPrefs.SetInt("lv9", 1);

            }
            if (LevelSelection.LevelNo == 10)
            {
                PlayerPrefs.SetInt("lv10", 1);
            }
            if (LevelSelection.LevelNo == 11)
            {
                PlayerPrefs.SetInt("lv11", 1);
            }
            if (LevelSelection.LevelNo == 12)
            {
                PlayerPrefs.SetInt("lv12", 1);
            }
            if (LevelSelection.LevelNo == 13)
            {
                PlayerPrefs.SetInt("lv13", 1);

            }
            if (LevelSelection.LevelNo == 14)
            {
                PlayerPrefs.SetInt("lv14", 1);
            }
            if (LevelSelection.LevelNo == 15)
            {
                PlayerPrefs.SetInt("lv15", 1);

            }
            if (LevelSelection.LevelNo == 16)
            {
                PlayerPrefs.SetInt("lv16", 1);
            }
            if (LevelSelection.LevelNo == 17)
            {
                PlayerPrefs.SetInt("lv17", 1);

            }
            if (LevelSelection.LevelNo == 18)
            {
                PlayerPrefs.SetInt("lv18", 1);
            }
            if (LevelSelection.LevelNo == 19)
            {
                PlayerPrefs.SetInt("lv19", 1);

            }
            if (LevelSelection.LevelNo == 20)
            {
                PlayerPrefs.SetInt("lv20", 1);
            }
        }
    }

    /// <summary>
    /// Resets the time scale before loading so the level selection scene does not start at the
    /// paused 0.01 speed.
    /// </summary>
    public void next()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Time.timeScale = 1f;
        Application.LoadLevel("LevelSelection");

    }
    /// <summary>
    /// Reloads the current scene by index. The time scale is not reset here because Start in the
    /// reloaded scene sets it to 1.
    /// </summary>
    public void restart()
    {
        Application.LoadLevel(Application.loadedLevel);
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    /// <summary>
    /// Goes back to the scene named "Loading", resetting the time scale first as next does.
    /// </summary>
    public void home()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Time.timeScale = 1f;
        Application.LoadLevel("Loading");
    }
    /// <summary>
    /// Pauses by slowing time to 0.01, hiding the driving controls and map, and showing the pause
    /// panel with the banners; resume undoes each of these steps.
    /// </summary>
    public void pasue()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        pasuePanel.SetActive(true);
        bgImng.SetActive(true);
        rccButtons.SetActive(false);
        map.SetActive(false);
        Time.timeScale = 0.01f;

        if (ADManager.Instance)
        {
            ADManager.Instance.GamePlay();
            ADManager.Instance.ShowBannerTopLeft();
            ADManager.Instance.ShowBannerTopRight();
        }

    }
    /// <summary>
    /// Exact reverse of pasue: normal time, panels hidden, controls and map shown again, banners
    /// hidden.
    /// </summary>
    public void resume()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Time.timeScale = 1f;
        pasuePanel.SetActive(false);
        bgImng.SetActive(false);
        rccButtons.SetActive(true);
        map.SetActive(true);

        if (ADManager.Instance)
        {
            ADManager.Instance.HideBannerTopLeft();
            ADManager.Instance.HideBannerTopRight();
        }

    }
    /// <summary>
    /// Opens an external store listing through Application.OpenURL; the scene keeps running.
    /// </summary>
    public void more()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    /// <summary>
    /// WaitForSeconds uses scaled time, and Update has not slowed time before starting this, so the
    /// two seconds pass at normal speed; the game is slowed only after the fail panel appears.
    /// </summary>
    IEnumerator failWait()
    {
        yield return new WaitForSeconds(2f);
        failPanel.SetActive(true);
        bgImng.SetActive(true);
        blackImgWait.SetActive(false);
        Time.timeScale = 0.01f;
    }
    /// <summary>
    /// Each press moves to the next view in a fixed loop (second, third, fourth, RCC, then second
    /// again), activating exactly one of the four camera objects. The first press after loading
    /// goes from the RCC camera to secondCam.
    /// </summary>
    public void camSecond()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        if (camCheck == 0)
        {
            secondCam.SetActive(true);
            thirdCam.SetActive(false);
            forthCam.SetActive(false);
            rccCam.SetActive(false);
            camCheck = 1;
        }
        else if (camCheck == 1)
        {
            thirdCam.SetActive(true);
            secondCam.SetActive(false);
            forthCam.SetActive(false);
            rccCam.SetActive(false);
            camCheck = 2;
        }
        else if (camCheck == 2)
        {
            forthCam.SetActive(true);
            secondCam.SetActive(false);
            thirdCam.SetActive(false);
            rccCam.SetActive(false);
            camCheck = 3;
        }
        else
        {
            rccCam.SetActive(true);
            forthCam.SetActive(false);
            secondCam.SetActive(false);
            thirdCam.SetActive(false);
            camCheck = 0;
        }
    }
    /// <summary>
    /// Shows the horn object for three seconds. Pressing again while it is on starts another timer,
    /// and the earliest timer to finish hides it.
    /// </summary>
    public void horn()
    {
        truckhorn.SetActive(true);
        StartCoroutine("hornOff");
    }
    /// <summary>
    /// Hides the mission info screen, which Start shows at the beginning of every level.
    /// </summary>
    public void ok()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        infoScreen.SetActive(false);
    }
    IEnumerator hornOff()
    {
        yield return new WaitForSeconds(3f);
        truckhorn.SetActive(false);
    }
    /// <summary>
    /// Counts down one second per step and writes the time as "0M:SS". With time 90, minute starts
    /// at 1; after the first decrement, 89 shows "01:29". When time reaches 59, 59 % 60 == 59
    /// lowers minute to 0, giving "00:59". The single leading "0" gives two-digit minutes only
    /// under ten minutes; the largest limit set in Start is 190 seconds.
    /// </summary>
    public IEnumerator LevelTimeDisplay(int time)
    {
        int minute = time / 60;
        while (time > 0)
        {
            time--;
            // The minute counter is decremented separately rather than recomputed. It drops
            // exactly when the seconds wrap from :00 to :59, for example 120 to 119 turns "02:00"
            // into "01:59".
            if (time % 60 == 59)
            {
                minute--;
            }
            if (time >= 60)
            {
                // time - (time / 60) * 60 is the seconds part (time % 60); values 0 to 9 get an
                // extra "0" so they always show two digits.
                if (time - (time / 60) * 60 > 9)
                {
                    TimeDisplay.text = "0" + minute + ":" + (time - (time / 60) * 60).ToString();
                }
                else
                {
                    TimeDisplay.text = "0" + minute + ":0" + (time - (time / 60) * 60).ToString();
                }

            }
            else if (time > 9)
            {
                TimeDisplay.text = ("0" + minute + ":" + time.ToString());
            }
            else
            {
                TimeDisplay.text = ("0" + minute + ":0" + time.ToString());
            }
            // Scaled time, so while pause or complete sets timeScale to 0.01, each displayed
            // second takes about 100 real seconds.
            yield return new WaitForSeconds(1);
        }
        // Reached only when the loop runs out. Setting TimeOver sends the next Update into the
        // fail path.
        TimeDisplay.text = "00:00";
        TimeOver = true;
    }
}
