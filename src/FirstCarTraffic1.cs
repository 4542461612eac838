using UnityEngine;

public class FirstCarTraffic1 : MonoBehaviour
{
    /// <summary>
    /// CarPos is refreshed every physics step from this object's z position, just before TrafficGen
    /// runs, so other scripts and TrafficGen read the latest value.
    /// </summary>
    public static float CarPos;
    public static GameObject FirstObj;
    public static GameObject Traffic1;
    float firstPos;
    float secPos;
    static GameObject received;
    void FixedUpdate()
    {
        CarPos = transform.position.z;
        TrafficGen();
    }

    void TrafficGen()
    {
        // Spawns only once this car has fallen behind the jeep, placing the new car 20 units ahead
        // of the jeep.
        if (CarPos < CarController2.JeepPos)
        {
            firstPos = CarController2.JeepPos + 20;
            Traffic1 = Instantiate((GameObject)Resources.Load("prefabs/Traffic2"), new Vector3(-358f, 10.31798f, firstPos), Quaternion.identity);
        }
    }


}
