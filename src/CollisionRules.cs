using UnityEngine;

/// <summary>
/// Sits on each traffic car: every time the jeep enters the car's trigger the run scores one point.
/// </summary>
public class CollisionRules : MonoBehaviour {

    public static int CountScore;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "jeep")
        {
            CountScore++;
        }
    }
}
