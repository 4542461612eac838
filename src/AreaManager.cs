using UnityEngine;

/// <summary>
/// Holds the road sections that GenerateArea, GenerateArea2, GenerateArea3 and GenerateStage2Area move
/// and replace. The game scene fills the public fields with its sections.
/// </summary>
public class AreaManager : MonoBehaviour {

    public GameObject firstArea, secondArea, area2a, area3;
    public static GameObject currObject, currObject2, Area2a, Area3;

    void Awake()
    {
        currObject = firstArea;
        currObject2 = secondArea;
        Area2a = area2a;
        Area3 = area3;
    }
}
