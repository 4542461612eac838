/*
 * A static float, Traf, that any script can read or set without an instance.
 */
using UnityEngine;

public class TrafficRules : MonoBehaviour {

    public static float Traf;
}
