/*
 * Drives a CarControllerScript directly, with no scene: OpenCar builds a car with a Rigidbody and
 * a centre transform and sends Start, then each test sends button messages and Update calls by
 * hand and reads how far the transform moved. Nothing here steps Time.time, so each Update's
 * movement is read straight from the position.
 */
using UnityEngine;
using Xunit;

public class CarControllerScriptTests : SceneTests
{
    static GameObject OpenCar()
    {
        var car = new GameObject("car");
        car.AddComponent<Rigidbody>();
        var script = car.AddComponent<CarControllerScript>();
        // Start is sent only after centre is set, because the first test expects Start to copy
        // centre's local y of -1 into the Rigidbody's centre of mass.
        script.centre = new GameObject("centre").transform;
        script.centre.localPosition = new Vector3(0f, -1f, 0f);
        car.SendMessage("Start");
        return car;
    }

    /// <summary>
    /// Sends Update count times in a row, with no FixedUpdate or trigger pass between them.
    /// </summary>
    static void Updates(GameObject car, int count)
    {
        for (int update = 0; update < count; update++)
            car.SendMessage("Update");
    }

    [Fact]
    public void StartSetsTheCentreOfMassAndRaceAndTiltMoveTheCar()
    {
        var car = OpenCar();
        Assert.Equal(-1f, car.GetComponent<Rigidbody>().centerOfMass.y);

        car.SendMessage("OnButtonPress");
        Input.acceleration = new Vector3(0.5f, 0f, 0f);
        Updates(car, 2);
        // After the press, the two Updates are expected to move 0.11 and then 0.12 forward, and
        // 2.4 sideways in all at tilt 0.5.
        Assert.Equal(0.11f + 0.12f, car.transform.position.z, 4);
        Assert.Equal(2.4f, car.transform.position.x, 4);
    }

    [Fact]
    public void ReleaseCoastsAndBrakeSlowsThenHoldsEachTime()
    {
        var car = OpenCar();
        // The same car runs both rounds, so whatever the first round leaves behind carries into
        // the second; the first coasting Update is expected to cover 0.198 and then 0.298.
        foreach (float coast in new[] { 0.198f, 0.298f })
        {
            car.SendMessage("OnButtonPress");
            Updates(car, 10);
            car.SendMessage("OnButtonRelease");
            float before = car.transform.position.z;
            car.SendMessage("Update");
            Assert.Equal(coast, car.transform.position.z - before, 4);
            Updates(car, 100);
            before = car.transform.position.z;
            car.SendMessage("Update");
            // After 100 more Updates the car has stopped coasting: one more Update leaves z as it
            // was.
            Assert.Equal(before, car.transform.position.z);

            car.SendMessage("OnBrakePress");
            Updates(car, 20);
            // The 20 Updates after the brake press are expected to add 0.07 to z in all, on both
            // rounds.
            Assert.Equal(0.07f, car.transform.position.z - before, 4);
        }
    }
}
