/*
 * When "jeep" enters, the next Stage2 section is spawned 1280 units ahead of
 * AreaManager.currObject and becomes the current section. The previous section is destroyed after
 * a 25-second delay.
 */
using UnityEngine;

public class GenerateStage2Area : MonoBehaviour {

    public static GameObject prevObject;
    internal static GameObject nextObject;


    void OnTriggerEnter(Collider col)
    {
        prevObject = AreaManager.currObject;
        if (col.gameObject.name == "jeep")
        {
           

            var sectionZ = AreaManager.currObject.transform.position.z;
            nextObject = Instantiate(Resources.Load("prefabs/Stage2"), new Vector3(0, 0, sectionZ + 1280), Quaternion.identity) as GameObject;

            AreaManager.currObject = nextObject;
            Destroy(prevObject, 25);
        }
    }
}
