/*
 * Fills a slider from 0 to 10 in timed steps and then loads build scene 1. Start also removes the
 * small native ads and shows large ones.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadingScreen : MonoBehaviour
{

    public GameObject slider;
    Slider Bar;
    private int count = 0;

    // Use this for initialization
    void Start()
    {
        Bar = slider.GetComponent<Slider>();
        Bar.minValue = 0;
        Bar.maxValue = 10;
        // The coroutine is started by name, so this string must match the Delay method's name.
        StartCoroutine("Delay");
        AdsManager.Instance.DestroyNativeSmallTopRight();
        AdsManager.Instance.DestroyNativeSmallTopLeft();
        AdsManager.Instance.DestroyNativeSmallTopCentre();
        AdsManager.Instance.ShownativeaddLargeTopLeft();
        AdsManager.Instance.ShownativeaddLargeTopRight();

    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator Delay()
    {
        // Each step adds 2 every 3 seconds (2, 4, 6, 8, 10), so the exact check ends after five
        // steps, about 15 seconds.
        while (Bar.value != Bar.maxValue)
        {
            yield return new WaitForSeconds(3);
            count += 2;
            Bar.value = count;
        }

        Application.LoadLevel(1);
    }
}
