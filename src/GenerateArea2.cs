/*
 * This is the other half of GenerateArea's leapfrog. When "jeep" enters and StageLevels.count is
 * between 0 and 30, AreaManager.currObject is placed 1280 units past currObject2. Each trigger
 * therefore pushes the section just driven off to the front of the road.
 */
using UnityEngine;

public class GenerateArea2 : MonoBehaviour {

	public static GameObject prevObject2, nextObject2;
    int num = GenerateArea3.count;
    internal float posZ1, posZ2;
    internal static GameObject secNextObject, destroy;

    void OnTriggerEnter(Collider col)
    {
        // This is saved before any check. GenerateArea3 reads this object's z position, so its
        // trigger depends on this one having fired first.
        secNextObject = AreaManager.currObject;
        if (col.gameObject.name == "jeep" && StageLevels.count >= 0 && StageLevels.count <= 10)
        {
            var sectionZ = AreaManager.currObject2.transform.position.z;
            AreaManager.currObject.transform.position = new Vector3(0, 0f, sectionZ + 1280);
        }
        else
        if (col.gameObject.name == "jeep" && StageLevels.count >= 11 && StageLevels.count <= 20)
        {
            var sectionZ = AreaManager.currObject2.transform.position.z;
            AreaManager.currObject.transform.position = new Vector3(0, 0f, sectionZ + 1280);
        }
        else
        if (col.gameObject.name == "jeep" && StageLevels.count >= 21 && StageLevels.count <= 30)
        {
            var sectionZ = AreaManager.currObject2.transform.position.z;
            AreaManager.currObject.transform.position = new Vector3(0, 0f, sectionZ + 1280);
        }

    }
}
