/*
 * Moves a car forward each frame in Update from three button-driven states (accelerating, coasting
 * after release and braking) and moves it sideways from the device's tilt. OnButtonPress,
 * OnButtonRelease and OnBrakePress only set flags and starting values, and Update applies tilt and
 * then picks one of Race, noRace or brake. All motion uses Transform.Translate in local space; the
 * Rigidbody is used only to set its center of mass.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarControllerScript : MonoBehaviour {

    public Transform centre;
    private bool isRacing;
    private bool noRacing;
    private bool brakeValue;
    private float i;
    private float j;
    private float brakePos;
    private Rigidbody rb;
    private float brakeSpeed = 5f;
    private float filter = 0.5f;
    private float speed = 120f;
    private float moveSpeed = 10f;
    private float maxSpeed = 10f;
    private float reverse = 14f;
    private float maxReverse = 12f;
    private float maxBrake = 1f;
    
    /// <summary>
    /// Sets the center of mass from the centre transform when the scene starts.
    /// </summary>
    private void Start()
    {
        rb = GetComponent<Rigidbody>();
        GetComponent<Rigidbody>().centerOfMass =centre.localPosition;
    }
   
    /// <summary>
    /// Called every frame from Update while isRacing; moveSpeed grows by 1 per frame and each step
    /// is moveSpeed * deltaTime * 0.5.
    /// </summary>
    public void Race()
    {
        Debug.Log("Race called");
        if (isRacing)
        {
            moveSpeed += 1;
            maxSpeed += 2f;
            Debug.Log("Inside race called");
            double oldPos = transform.position.z;

            transform.Translate(Vector3.forward * (moveSpeed * Time.deltaTime * filter));

            double newPos = transform.position.z;
            double dist = newPos - oldPos;

            Debug.Log(string.Format("Speed:{0}",dist));

           
          
           
        }
    }

    public void OnButtonPress()
    {
        Debug.Log("PointerDown");
        isRacing = true;

    }


    public void OnButtonRelease()
    {
        Debug.Log("OnPointerUp");
        isRacing = false;
        noRacing = true;
        i = 0.2f;
        reverse = 14f;
       
    }

    /// <summary>
    /// Uses reverse = moveSpeed - i, with i growing 0.3 per call; for moveSpeed 20 the calls use
    /// 19.8, 19.5, 19.2 and so on. The first value at or below 12 is still used for one step, then
    /// the check fails.
    /// </summary>
    public void noRace()
    {
        Debug.Log("noRace Called");
        // Each release sets reverse to 14, above maxReverse 12. It is then set to moveSpeed - i, so
        // the loop continues only while that result stays above 12.
        if (reverse > maxReverse)
        {
            reverse = moveSpeed - i;
            i = i + 0.3f;
            double oldPos = transform.position.z;
           
           
            transform.Translate(Vector3.forward * (reverse * (Time.deltaTime*filter)));

            double newPos = transform.position.z;
            double dist = newPos - oldPos;
            
            Debug.Log(string.Format("Normal Speed:{0},Value of i :{1}", dist,i));
        }
        
    }

    /// <summary>
    /// Records the z where braking starts; brake moves the car only while it is less than 5 units
    /// past that point.
    /// </summary>
    public void OnBrakePress()
    {
        brakeValue = true;
        noRacing = false;
        brakePos = transform.position.z;
        Debug.Log(string.Format("Z original:{0}",brakePos));
        j = 1f;
        brakeSpeed = 5f;
    }

    public void brake()
    {
        Debug.Log("Brake");

        Debug.Log(string.Format("Z position:{0}", brakePos));

        float zAxisPos = brakePos + 5f;
        if (transform.position.z < zAxisPos)
        {
            if (j < 5f)
            {
                // j grows by 0.5 each call and is subtracted each time, so brakeSpeed quickly falls
                // to 0 and the car stands until j reaches 5.
                brakeSpeed = Mathf.Max(brakeSpeed - j, 0f);
                // From brakeSpeed 5, the calls give 4, 2.5, 0.5, then 0.
                j = j + 0.5f;
                transform.Translate(Vector3.forward * (brakeSpeed*(Time.deltaTime*filter)));
               
            }
            else if(j==5f)
            {
                Debug.Log("Inside Brake");
                transform.Translate(new Vector3(0, 0, 0));
            }
        }

    }

    private void TiltControl()
    {
        Vector3 dir = Vector3.zero;

        dir.x = Input.acceleration.x;

        // Only |x| above about 1.095 is normalized, so ordinary tilts pass through unscaled.
        if (dir.sqrMagnitude > 1.2)
        {
            dir.Normalize();
        }

        dir *= Time.deltaTime;

        transform.Translate(dir * speed);

    }

    void Clamp()
    {
        float xPos = transform.rotation.x;
        float xMin = -30f;
        float xMax = 30f; 
        xPos = Mathf.Clamp(xPos, xMin, xMax); 
    }


    // Update is called once per frame

   
    void Update () {

        // Tilt applies every frame; then held accelerate takes priority over coasting, and
        // coasting over braking.
        TiltControl();
        if (isRacing)
        {
            Race();
        }
        else if (!isRacing && noRacing)
        {
            noRace();
        }
        else if (brakeValue && !noRacing)
        {
            brake();
        }
    }
   
}
