// Does the host's part, in place of a Unity scene
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    // Gears two to seven each on its magnet, moved along x by its offset
    public static GameObject[] Scene(params float[] offsets)
    {
        // Clears scripts, coroutines, time and the quit flag left by an earlier scene, since each
        // script added with AddComponent joins Engine's static list.
        Engine.Reset();
        GameObject[] gear = new GameObject[8];
        GameObject[] magnet = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            gear[i] = new GameObject();
            gear[i].transform.position.x = 2 * i;
            if (i > 0 && i < 7)
            {
                magnet[i] = new GameObject();
                magnet[i].transform.position.x = 2 * i;
                // offsets[0] shifts gear two, so Scene(0, 0.6f) puts gear three at x 4.6 beside
                // its magnet at 4; a gear with no offset stays on its magnet, and offsets past the
                // sixth are ignored.
                gear[i].transform.position.x += i <= offsets.Length ? offsets[i - 1] : 0;
                gear[i].AddComponent<Rigidbody>();
                stopRotate stop = gear[i].AddComponent<stopRotate>();
                stop.gear = gear[i];
                stop.magnet = magnet[i];
            }
        }
        // Added after every stopRotate, so Engine calls its Start and Update after theirs.
        rotateGear chain = new GameObject().AddComponent<rotateGear>();
        chain.gearOne = gear[0];
        chain.gearTwo = gear[1];
        chain.magnet2 = magnet[1];
        chain.gearThree = gear[2];
        chain.magnet3 = magnet[2];
        chain.gearFour = gear[3];
        chain.magnet4 = magnet[3];
        chain.gearFive = gear[4];
        chain.magnet5 = magnet[4];
        chain.gearSix = gear[5];
        chain.magnet6 = magnet[5];
        chain.gearSeven = gear[6];
        chain.magnet7 = magnet[6];
        chain.gearEight = gear[7];
        return gear;
    }

    static void Main(string[] args)
    {
        // Parsing with the invariant culture makes "0.6" read the same whatever the machine's
        // locale.
        GameObject[] gear = Scene(Array.ConvertAll(args, a => float.Parse(a, CultureInfo.InvariantCulture)));
        Engine.Play(600);
        for (int i = 0; i < 8; i++)
        {
            // Gears one and eight have no Rigidbody, so they print as not frozen.
            Console.WriteLine($"gear {i + 1}: turned {gear[i].transform.eulerAngles.z}, frozen {gear[i].GetComponent<Rigidbody>()?.freezeRotation == true}");
        }
        Console.WriteLine(Engine.quit ? $"quit after {Engine.time} s" : "no quit in 10 s");
    }
}
