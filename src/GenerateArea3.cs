/*
 * When "Stockcar" enters, an Area2 prefab is spawned 1280 units past GenerateArea2.secNextObject.
 * It is stored as AreaManager.Area3, and the old Area3 is destroyed.
 */
using UnityEngine;

public class GenerateArea3 : MonoBehaviour {

    internal GameObject prevObject3, destroy;
    public static GameObject nextObject3;
    public static GameObject thirdNextObject;


    public static int count;
    void OnTriggerEnter(Collider col)
    {
        prevObject3 = AreaManager.Area2a;
        // This is captured before Area3 is overwritten below, so Destroy removes the old section
        // and not the new one.
        destroy = AreaManager.Area3;
        if (col.gameObject.name == "Stockcar")
        {
            var sectionZ = GenerateArea2.secNextObject.transform.position.z;


            thirdNextObject = Instantiate(Resources.Load("prefabs/Area2"), new Vector3(0, 0, sectionZ + 1280), Quaternion.identity) as GameObject;
            count = 1;
            AreaManager.Area3 = thirdNextObject;
            Destroy(destroy);


        }
    }
}
