/*
 * Drives a chain of gears each frame. The first gear always turns one degree about z. Each later
 * gear turns one degree the opposite way, but only while the gear before it turned this frame and
 * it sits near its magnet on x and y. The turning flags are rebuilt in every Update, so a gear
 * moved off its magnet halts everything after it from the next frame on. Once the last gear turns,
 * a coroutine waits two seconds and quits the application.
 */
using UnityEngine;
using System.Collections;
using System;

public class rotateGear : MonoBehaviour
{
    public GameObject gearOne;
    public GameObject gearTwo;
    public GameObject magnet2;
    public GameObject gearThree;
    public GameObject magnet3;
    public GameObject gearFour;
    public GameObject magnet4;
    public GameObject gearFive;
    public GameObject magnet5;
    public GameObject gearSix;
    public GameObject magnet6;
    public GameObject gearSeven;
    public GameObject magnet7;
    public GameObject gearEight;
    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Started from Update on each frame the whole chain turns, so more than one wait can be
    /// pending at once; the first to finish ends the application.
    /// </summary>
    IEnumerator DelayLittle()
    {
        yield return new WaitForSeconds(2);
        Application.Quit();
    }

    // Update is called once per frame
    void Update()
    {
        // Created with all entries false each frame; index i records whether the (i+1)th gear
        // turned this frame, and each check reads only the flag before it.
        bool[] turning = new bool[8];
        gearOne.transform.Rotate(0, 0, 1);
        turning[0] = true;
        if (turning[0])
        {
            // Gear two allows a gap of under 1 on x and y, wider than the 0.5 used by later gears;
            // for example, an x gap of 0.8 passes here but would fail at gear three. The z
            // position is not compared.
            if (Math.Abs(gearTwo.transform.position[0] - magnet2.transform.position[0]) < 1)
            {
                if (Math.Abs(gearTwo.transform.position[1] - magnet2.transform.position[1]) < 1)
                {
                    // The sign alternates along the chain, so neighbouring gears spin in opposite
                    // directions.
                    gearTwo.transform.Rotate(0, 0, -1);
                    turning[1] = true;
                }
            }
        }

        if (turning[1])
        {
            if (Math.Abs(gearThree.transform.position[0] - magnet3.transform.position[0]) < 0.5)
            {
                if (Math.Abs(gearThree.transform.position[1] - magnet3.transform.position[1]) < 0.5)
                {
                    gearThree.transform.Rotate(0, 0, 1);
                    turning[2] = true;
                }
            }
        }
        if (turning[2])
        {
            if (Math.Abs(gearFour.transform.position[0] - magnet4.transform.position[0]) < 0.5)
            {
                if (Math.Abs(gearFour.transform.position[1] - magnet4.transform.position[1]) < 0.5)
                {
                    gearFour.transform.Rotate(0, 0, -1);
                    turning[3] = true;
                }
            }
        }
        if (turning[3])
        {
            if (Math.Abs(gearFive.transform.position[0] - magnet5.transform.position[0]) < 0.5)
            {
                if (Math.Abs(gearFive.transform.position[1] - magnet5.transform.position[1]) < 0.5)
                {
                    gearFive.transform.Rotate(0, 0, 1);
                    turning[4] = true;
                }
            }
        }
        if (turning[4])
        {
            if (Math.Abs(gearSix.transform.position[0] - magnet6.transform.position[0]) < 0.5)
            {
                if (Math.Abs(gearSix.transform.position[1] - magnet6.transform.position[1]) < 0.5)
                {
                    gearSix.transform.Rotate(0, 0, -1);
                    turning[5] = true;
                }
            }
        }
        if (turning[5])
        {
            if (Math.Abs(gearSeven.transform.position[0] - magnet7.transform.position[0]) < 0.5)
            {
                if (Math.Abs(gearSeven.transform.position[1] - magnet7.transform.position[1]) < 0.5)
                {
                    gearSeven.transform.Rotate(0, 0, 1);
                    turning[6] = true;
                }
            }
        }
        // Gear eight has no magnet check and turns whenever gear seven does.
        if (turning[6])
        {
            gearEight.transform.Rotate(0, 0, -1);
            turning[7] = true;
        }
        if (turning[7])
        {
            StartCoroutine(DelayLittle());
        }
    }
}
