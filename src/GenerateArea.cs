/*
 * When the object named "jeep" enters this trigger, the second road section
 * (AreaManager.currObject2) is placed 1280 units past the current one and switched on. With
 * GenerateArea2 moving the other section forward, two sections keep swapping places ahead of the
 * car. This works for StageLevels.count from 0 to 30, and the three branches do the same thing.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class GenerateArea : MonoBehaviour {

    public static GameObject prevObject;
    internal static GameObject nextObject;

	
	void OnTriggerEnter(Collider col){
        // This is set on every trigger entry, including ones from colliders other than the jeep.
        prevObject = AreaManager.currObject;
        if (col.gameObject.name == "jeep" && StageLevels.count >= 0 && StageLevels.count <= 10)
        {
            var sectionZ = AreaManager.currObject.transform.position.z;
            // Example: with the current section at z 2560, the second section goes to z 3840.
            AreaManager.currObject2.transform.position = new Vector3(0, 0f, sectionZ + 1280);
            AreaManager.currObject2.SetActive(true);
        }
        else
        if (col.gameObject.name == "jeep" && StageLevels.count >= 11 && StageLevels.count <= 20)
        {
            var sectionZ = AreaManager.currObject.transform.position.z;
            AreaManager.currObject2.transform.position = new Vector3(0, 0f, sectionZ + 1280);
            AreaManager.currObject2.SetActive(true);
        }
        else
        if (col.gameObject.name == "jeep" && StageLevels.count >= 21 && StageLevels.count <= 30)
        {
            var sectionZ = AreaManager.currObject.transform.position.z;
            AreaManager.currObject2.transform.position = new Vector3(0, 0f, sectionZ + 1280);
            AreaManager.currObject2.SetActive(true);
        }




    }

	}
