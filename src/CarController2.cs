/*
 * Drives a player car along the z axis in FixedUpdate, moving it with Transform.Translate instead
 * of physics, and runs its speedometer, engine audio, progress bar and stage-finish logic. UI
 * button handlers only set the isRacing, noRacing and brakeValue flags. Each fixed step then runs
 * the level check, the audio restart, the x clamp, a base forward step and tilt steering, and
 * finally one of Race, noRace or brake, chosen by those flags. The int count comes from how far z
 * moved in a step and feeds both the speed text and the needle. Public static fields publish the
 * car's position and steering each step, and isCollide halts the moving block once it is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarController2 : MonoBehaviour {

    /// <summary>
    /// While true, FixedUpdate skips movement, audio and level checks entirely; Start clears it and
    /// finishing a stage sets it.
    /// </summary>
    public static bool isCollide = false;
    private float counter;
    public GameObject Slider;
    /// <summary>
    /// The Slider component taken from the Slider object; its value follows the car's z, and Levels
    /// sets its range for each stage.
    /// </summary>
    private Slider Bar;
    /// <summary>
    /// Position snapshots written each fixed step: Jeep and JeepDist always, JeepPos only while
    /// isCollide is false.
    /// </summary>
    public static Vector3 Jeep;
    public static float JeepDist;
    public static float JeepPos;
    public Text CountText;
    public Transform centre;
    /// <summary>
    /// isRacing is true while the accelerate button is held and noRacing after it is released;
    /// FixedUpdate tests them before brakeValue, so racing wins over coasting and coasting over
    /// braking.
    /// </summary>
    private bool isRacing;
    private bool noRacing;
    private bool brakeValue;
    private float i;
    private float j;
    private float brakePos;
    /// <summary>
    /// Whole units of z the car moved in the last movement call, plus a small offset in Race,
    /// noRace and brake; it drives the speed text, the needle and the gear sounds.
    /// </summary>
    private int count;
    /// <summary>
    /// Tilt results from TiltControl: steering.z holds the raw tilt x, and dir holds the scaled
    /// sideways step.
    /// </summary>
    public static Vector3 dir;
    public static Vector3 steering = Vector3.zero;
    private float brakeSpeed = 17f;
    /// <summary>
    /// Forward distance per call is moveSpeed * deltaTime * filter, so moveSpeed 100 at a 0.02 s
    /// step moves 1 unit.
    /// </summary>
    private float filter = 0.5f;
    /// <summary>
    /// Sideways scale for tilt: at a 0.02 s step, a tilt of 0.3 moves 0.3 * 0.02 * 200 = 1.2 units.
    /// </summary>
    private float speed = 200f;
    /// <summary>
    /// Current forward rate; starts at 5, gains 1 per Race call up to maxSpeed 400, and falls in
    /// noRace and brake only while it is above maxReverse 12.
    /// </summary>
    private float moveSpeed = 5f;
    private float maxSpeed = 400.0f;
    private float reverse = 14f;
    private float maxReverse = 12f;
    private float maxBrake = 1f;
    /// <summary>
    /// Read once from TrafficRules.Traf when the component is created.
    /// </summary>
    private float trafpos = TrafficRules.Traf;
    public AudioClip raceSound;
    /// <summary>
    /// Starts at 100; Start reads the saved "Hscore" with this as its default and writes it back.
    /// </summary>
    public static int HighScore = 100;
    public static AudioSource source;
    public GameObject LevelCompleted;

    /// <summary>
    /// Count that maps to the top needle angle: count 9 gives 9 * 20 / 180 = 1, so any higher count
    /// pins the needle at maximumKMHNeedleAngle.
    /// </summary>
    public float maxspeed = 180;

    // values used for the engine RPM needle rotation
    public float minimumRPMNeedleAngle = 20f;
    public float maximumRPMNeedleAngle = 160f;

    // values used for the engine KMH needle rotation
    public float minimumKMHNeedleAngle = -25f;
    public float maximumKMHNeedleAngle = 155f;

    private float vol;

    RaycastHit hit;


    private bool isLevelcompleted;

    // Use this for initialization
    void Start () {
        isCollide = false; //when game starts isCollide becomes false
        // The score for this run starts from zero; HighScoreCalc later compares it with HighScore.
        CollisionRules.CountScore = 0;
        counter = 0.00f;  //time counter startes
        Bar = Slider.GetComponent<Slider>();  //progress bar taken from the slider object
        // A saved high score is kept; 100 stands until one is saved.
        HighScore = PlayerPrefs.GetInt("Hscore", HighScore);
        PlayerPrefs.SetInt("Hscore", HighScore);
        // The engine AudioSource on this object; FixedUpdate changes its pitch every step.
        source = GetComponent<AudioSource>();
        vol = source.pitch;
        
         vol = moveSpeed / 2.5f * Time.deltaTime;
        // Engine pitch starts at 0.7, then rises while racing and falls while coasting.
        source.pitch = 0.7f;
        // FixedUpdate rotates KMHNeedle, so needle must be assigned before the first fixed step.
        KMHNeedle = needle;
    }


    private bool gear1, gear2;
    public AudioClip sound;
    private RectTransform KMHNeedle;
    private float KMHNeedleRotation;
    private float smoothedNeedleRotation;
    public GameObject KMHNeedleNGUI;
    public RectTransform needle;

    
    /// <summary>
    /// Runs once per physics step; with Time.timeScale at 0 Unity stops calling it, which together
    /// with isCollide stops the car after a stage ends.
    /// </summary>
    private void FixedUpdate()
    {
        //needle is mainly responsible for the speedometer / for updating Speed

        KMHNeedleRotation = Mathf.Lerp(minimumKMHNeedleAngle, maximumKMHNeedleAngle, count * 20 / maxspeed);
        // This smoothed value eases 5 * deltaTime of the way toward the target each step.
        smoothedNeedleRotation = Mathf.Lerp(smoothedNeedleRotation, KMHNeedleRotation, Time.deltaTime * 5f);
        // The target angle is Lerp(-25, 155, count * 20 / maxspeed), clamped to that range; count
        // 5 gives 100 / 180 ≈ 0.56, about 75 degrees. The z angle is negated, so higher speeds
        // turn the needle clockwise.
        KMHNeedle.transform.eulerAngles = new Vector3(KMHNeedle.transform.eulerAngles.x, KMHNeedle.transform.eulerAngles.y, -smoothedNeedleRotation);

        
        
        // Written before the isCollide check, so these keep the car's position even after it has
        // stopped.
        Jeep = transform.position;
        JeepDist = transform.position.x;
       
            if (isCollide == false)
            { 
                JeepPos = transform.position.z;
                // The bar takes the raw z, so the ranges set in Levels must be in the same world
                // units.
                Bar.value = JeepPos;
                // Levels may set isCollide, but the rest of this block still runs for the current
                // step; the block is skipped from the next step on.
                Levels();
                 RaceSound();
                // Clamp runs before TiltControl, so this step's tilt can push x past the range
                // until the next step clamps it.
                Clamp();
                // NormalSpeed moves the car one unit forward every step; the branches below move
                // it further and overwrite count.
                NormalSpeed();
                TiltControl();
                // Only one branch runs per step: held accelerate first, then coasting after
                // release, then braking.
                if (isRacing)
                {
                    Race();
                    Debug.Log("speed:" + count);
                    // gear1 and gear2 clear each other, so each gear sound plays once when its
                    // count is reached and can play again only after the other one has.
                    if (gear1 == false && count == 3)  //(gear and sound)playing at a speed of 3
                    {
                        gear1 = true;
                        gear2 = false;
                        AudioSource.PlayClipAtPoint(sound, transform.position);
                    }
                    if (gear2 == false && count == 5)   //(gear and sound) playing at a speed of 5
                    {
                        gear2 = true;
                        gear1 = false;
                        AudioSource.PlayClipAtPoint(sound, transform.position);
                    }
                    source.pitch += 0.1f * Time.deltaTime;  //sound of car when it is racing/ pitch of the car
                    // Pitch rises 0.1 per second while racing, so from 0.7 it passes 1.5 after
                    // about 8 seconds and drops back to 0.5.
                    if (source.pitch > 1.5f)
                    {
                        source.pitch = 0.5f;
                    }
                }
                else if (!isRacing && noRacing)
                {
                    noRace();
                    source.pitch -= 0.3f * Time.deltaTime;
                    // Coasting lowers the pitch 0.3 per second; a result below zero is set to 0.1.
                    if (source.pitch < 0f)
                    {
                        source.pitch = 0.1f;
                    }
                }
                else if (brakeValue && !noRacing)
                {
                    brake();  //applying the brake
                }
            }
        
    }

    void Score()
    {


    }

    /// <summary>
    /// Starts raceSound again whenever the source has stopped, so the engine clip restarts each
    /// time it ends.
    /// </summary>
    void RaceSound()
    {
        if (!source.isPlaying)
        {
            source.clip = raceSound;
            source.Play();
        }
    }

    /// <summary>
    /// Raises and saves HighScore only when this run's CountScore is strictly greater; an equal
    /// score leaves it unchanged.
    /// </summary>
    void HighScoreCalc()
    {
        if (CollisionRules.CountScore > HighScore)
        {
            HighScore = CollisionRules.CountScore;
            PlayerPrefs.SetInt("Hscore", HighScore);
        }

    }

    void SetValues(float min, float max)
    {
        Bar.minValue = min;
        Bar.maxValue = max;
    }

    /// <summary>
    /// The finish distance comes from StageLevels.count: 8000 + 500 * (n - 1) for stages 1 to 15
    /// and 20000 + 500 * (n - 16) for stages 16 to 30, so stage 3 ends at 9000 and stage 20 at
    /// 22000. Reaching it freezes time, mutes audio, shows LevelCompleted and stores the next stage
    /// number under unlock for stages 1 to 10, unlock2 for 11 to 20 and unlock3 for 21 to 30. A
    /// count outside 1 to 30 matches no branch and leaves the bar range unchanged.
    /// </summary>
    void Levels()
    {

        if (StageLevels.count == 1)
        {
            SetValues(0f, 8000f);
            // JeepPos is this step's z; because the test is >=, landing exactly on 8000 also
            // finishes the stage.
            if (JeepPos >= 8000)
            {
                Time.timeScale = 0f;
                source.mute = true;

                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                // Stages 1 and 2 also check the high score here; the shared block below calls it
                // again, which changes nothing because the score no longer exceeds HighScore.
                HighScoreCalc();
                PlayerPrefs.SetInt("unlock", 2);
            }
        }
        else if (StageLevels.count == 2)
        {
            SetValues(0f, 8500f);
            if (JeepPos >= 8500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                HighScoreCalc();
                PlayerPrefs.SetInt("unlock", 3);
            }
        }
        else if (StageLevels.count == 3)
        {
            SetValues(0f, 9000f);
            if (JeepPos >= 9000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                
                PlayerPrefs.SetInt("unlock", 4);
            }
        }
        else if (StageLevels.count == 4)
        {
            SetValues(0f, 9500f);
            if (JeepPos >= 9500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock", 5);
            }
        }
        else if (StageLevels.count == 5)
        {
            SetValues(0f, 10000f);
            if (JeepPos >= 10000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock", 6);
            }
        }
        else if (StageLevels.count == 6)
        {
            SetValues(0f, 10500f);
            if (JeepPos >= 10500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock", 7);
            }
        }
        else if (StageLevels.count == 7)
        {
            SetValues(0f, 11000f);
            if (JeepPos >= 11000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock", 8);
            }
        }
        else if (StageLevels.count == 8)
        {
            SetValues(0f, 11500f);
            if (JeepPos >= 11500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock", 9);
            }
        }
        else if (StageLevels.count == 9)
        {
            SetValues(0f, 12000f);
            if (JeepPos >= 12000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock", 10);
            }
        }
        else if (StageLevels.count == 10)
        {
            SetValues(0f, 12500f);
            if (JeepPos >= 12500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock", 11);
            }
        }
        else if (StageLevels.count == 11)
        {
            SetValues(0f, 13000f);
            if (JeepPos >= 13000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                // From stage 11 the next stage number goes to the key unlock2, and from stage 21
                // to unlock3.
                PlayerPrefs.SetInt("unlock2", 12);
            }
        }
        else if (StageLevels.count == 12)
        {
            SetValues(0f, 13500f);
            if (JeepPos >= 13500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock2", 13);
            }
        }
        else if (StageLevels.count == 13)
        {
            SetValues(0f, 14000f);
            if (JeepPos >= 14000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock2", 14);
            }
        }
        else if (StageLevels.count == 14)
        {
            SetValues(0f, 14500f);
            if (JeepPos >= 14500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock2", 15);
            }
        }
        else if (StageLevels.count == 15)
        {
            SetValues(0f, 15000f);
            if (JeepPos >= 15000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock2", 16);
            }
        }
        else if (StageLevels.count == 16)
        {
            // Stage 16 jumps to 20000, 5000 beyond stage 15, after which steps of 500 resume.
            SetValues(0f, 20000f);
            if (JeepPos >= 20000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock2", 17);
            }
        }
        else if (StageLevels.count == 17)
        {
            SetValues(0f, 20500f);
            if (JeepPos >= 20500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock2", 18);
            }
        }
        else if (StageLevels.count == 18)
        {
            SetValues(0f, 21000f);
            if (JeepPos >= 21000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock2", 19);
            }
        }
        else if (StageLevels.count == 19)
        {
            SetValues(0f, 21500f);
            if (JeepPos >= 21500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock2", 20);
            }
        }
        else if (StageLevels.count == 20)
        {
            SetValues(0f, 22000f);
            if (JeepPos >= 22000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock2", 21);
            }
        }
        else if (StageLevels.count == 21)
        {
            SetValues(0f, 22500f);
            if (JeepPos >= 22500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock3", 22);
            }
        }
        else if (StageLevels.count == 22)
        {
            SetValues(0f, 23000f);
            if (JeepPos >= 23000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock3", 23);
            }
        }
        else if (StageLevels.count == 23)
        {
            SetValues(0f, 23500f);
            if (JeepPos >= 23500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock3", 24);
            }
        }
        else if (StageLevels.count == 24)
        {
            SetValues(0f, 24000f);
            if (JeepPos >= 24000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock3", 25);
            }
        }
        else if (StageLevels.count == 25)
        {
            SetValues(0f, 24500f);
            if (JeepPos >= 24500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock3", 26);
            }
        }
        else if (StageLevels.count == 26)
        {
            SetValues(0f, 25000f);
            if (JeepPos >= 25000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock3", 27);
            }
        }
        else if (StageLevels.count == 27)
        {
            SetValues(0f, 25500f);
            if (JeepPos >= 25500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock3", 28);
            }
        }
        else if (StageLevels.count == 28)
        {
            SetValues(0f, 26000f);
            if (JeepPos >= 26000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock3", 29);
            }
        }
        else if (StageLevels.count == 29)
        {
            SetValues(0f, 26500f);
            if (JeepPos >= 26500)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock3", 30);
            }
        }
        else if (StageLevels.count == 30)
        {
            SetValues(0f, 27000f);
            if (JeepPos >= 27000)
            {
                source.mute = true;
                Time.timeScale = 0f;
                LevelCompleted.SetActive(true);
                isLevelcompleted = true;
                PlayerPrefs.SetInt("unlock3", 31);
            }
        }
        
        // Shared finish steps for every stage: setting isCollide stops FixedUpdate's moving block,
        // and clearing the flag makes this run once per finish.
        if (isLevelcompleted)
        {
            HighScoreCalc();
            // Shows an ad through the AdsManager instance each time a stage is finished.
            AdsManager.Instance.ShowUnityAdmobApplovinStartapp();
            isCollide = true;
            isLevelcompleted = false;
        }

    }

    void CountSpeed(int count)
    {
        CountText.text = count.ToString();
    }

    /// <summary>
    /// Moves one unit forward in the car's local space, so count here is the z change truncated: 1
    /// when facing straight along z, dropping to 0 when turned away.
    /// </summary>
    public void NormalSpeed()
    {
        Clamp();
        {

            float oldPos = transform.position.z;
            transform.Translate(Vector3.forward * 1f);
            float newPos = transform.position.z;

            float dist = (newPos - oldPos); //this will be the distance, speed = distance/time

            count = (int)dist; //the speedometer will be accessed using dist variable

            CountSpeed(count);

        }

    }

    /// <summary>
    /// Keeps world x between -388 and -316; y and z pass through unchanged.
    /// </summary>
    public void Clamp()
    {
        float x = transform.position.x;
        float y = transform.position.y;
        float z = transform.position.z;

        //clamping the car horizontally
        float Hmin = -388f;
        float Hmax = -316f;

        transform.position = new Vector3(Mathf.Clamp(x, Hmin, Hmax), y, z);



    }

    /// <summary>
    /// Adds 1 to moveSpeed per call until 400. At a 0.02 s step, moveSpeed 150 moves 150 * 0.02 *
    /// 0.5 = 1.5 units, so count = 1 + 2 = 3, which triggers the first gear sound.
    /// </summary>
    public void Race()
    {
        if (isRacing)
        {
            if (moveSpeed < maxSpeed)
            {
                moveSpeed += 1;
                double oldPos = transform.position.z;
                Clamp();

                transform.Translate(Vector3.forward * (moveSpeed * Time.deltaTime * filter));


                double newPos = transform.position.z;

                double dist = newPos - oldPos;

                count = (int)dist + 2;

                CountSpeed(count);
            }
            else if (moveSpeed >= maxSpeed)
            {
                // At the cap the step is taken without the Clamp call and with an offset of 1
                // instead of 2; moveSpeed 400 at 0.02 s moves 4 units, giving count 5.
                moveSpeed = maxSpeed;
                double oldPos = transform.position.z;

                transform.Translate(Vector3.forward * (moveSpeed * Time.deltaTime * filter));

                double newPos = transform.position.z;

                double dist = newPos - oldPos;

                count = (int)dist +1;

                CountSpeed(count);
            }
        }
    }

    /// <summary>
    /// Sets the accelerate flag and moves once immediately; later moves come from FixedUpdate while
    /// the flag stays true.
    /// </summary>
    public void OnButtonPress()
    {

        isRacing = true;
        Race();
    }


    /// <summary>
    /// Starts coasting, so noRace slows the car each step; brakeValue keeps whatever value it had.
    /// </summary>
    public void OnButtonRelease()
    {

        isRacing = false;
        noRacing = true;
        i = 0.2f;

    }

    /// <summary>
    /// Slows the car by 0.5 per call while moveSpeed is above 12; from 400 that takes 776 calls,
    /// about 15.5 s at 0.02 s steps. At or below 12 it does nothing, so only NormalSpeed's one-unit
    /// step remains.
    /// </summary>
    public void noRace()
    {
        if (!isRacing && noRacing)
        {
            if (moveSpeed > maxReverse)
            {
                moveSpeed -= 0.5f;
                i = i + 0.3f;
                double oldPos = transform.position.z;
                Clamp();

                transform.Translate(Vector3.forward * (moveSpeed * (Time.deltaTime * filter)));

                double newPos = transform.position.z;

                double dist = newPos - oldPos;

                count = (int)dist + 2;

                CountSpeed(count);
            }
        }
    }

    /// <summary>
    /// Clearing noRacing lets FixedUpdate pick brake while isRacing is false; brake also runs once
    /// right away.
    /// </summary>
    public void OnBrakePress()
    {
        brakeValue = true;
        noRacing = false;
        brake();
        j = 1f;
    }

    /// <summary>
    /// Cuts moveSpeed by 4 per call while it is above 12, eight times faster than coasting; from
    /// 400 it takes 97 calls. The last cut can leave it below 12, for example 14 becomes 10.
    /// </summary>
    public void brake()
    {
        if (brakeValue && !noRacing)
        {

            if (moveSpeed > maxReverse)
            {
                moveSpeed -= 4f;
                //start code for brake
                double oldPos = transform.position.z;
                Clamp();
                transform.Translate(Vector3.forward * (moveSpeed * (Time.deltaTime * filter)));

                double newPos = transform.position.z;

                double dist = newPos - oldPos;

                count = (int)dist + 2;

                CountSpeed(count);
            }
        }
    }

    /// <summary>
    /// Reads the device's sideways acceleration; when its square exceeds 0.5 (|x| above about 0.71)
    /// it is normalized to ±1, which caps the step. The result is scaled by deltaTime and speed and
    /// applied in local space.
    /// </summary>
    private void TiltControl()
    {
        dir = Vector3.zero;
        dir.x = Input.acceleration.x;

        steering.z = dir.x;

        if (dir.sqrMagnitude > 0.5f)
        {
            dir.Normalize();
        }
        dir *= Time.deltaTime;

        transform.Translate(dir * speed);

    }


}
