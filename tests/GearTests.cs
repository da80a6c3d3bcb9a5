/*
 * Lays out scenes with Program.Scene, plays up to 600 frames, then checks each gear's z angle,
 * which gears ended frozen, and whether and when Application.Quit stopped play. A gear without a
 * Rigidbody counts as not frozen.
 */
using System;
using UnityEngine;
using Xunit;

// One class, so that the tests, sharing the stand-in's time and quit state, run one after another
public class GearTests
{
    static float Turned(GameObject gear) => gear.transform.eulerAngles.z;

    static bool Frozen(GameObject gear) => gear.GetComponent<Rigidbody>()?.freezeRotation == true;

    [Fact]
    public void WholeChainTurnsAndQuitsTwoSecondsAfter()
    {
        GameObject[] gear = Program.Scene();
        Engine.Play(600);
        Assert.True(Engine.quit);
        // Time is frame / 60, so a quit during frame 120 leaves 2 seconds.
        Assert.Equal(2f, Engine.time);
        Assert.Equal([121, -121, 121, -121, 121, -121, 121, -121], Array.ConvertAll(gear, Turned));
        Assert.DoesNotContain(true, Array.ConvertAll(gear, Frozen));
    }

    [Fact]
    public void GearOffItsMagnetStopsTheChainAndIsFrozen()
    {
        // Gear three sits 0.6 off its magnet and gear five 0.4 off.
        GameObject[] gear = Program.Scene(0, 0.6f, 0, 0.4f);
        Engine.Play(600);
        Assert.False(Engine.quit);
        Assert.Equal([600, -600, 0, 0, 0, 0, 0, 0], Array.ConvertAll(gear, Turned));
        Assert.Equal([false, false, true, false, false, false, false, false], Array.ConvertAll(gear, Frozen));
    }

    [Fact]
    public void GearTwoMayBeOffByUnderOneAndStopRotateLooksAtZ()
    {
        GameObject[] gear = Program.Scene(0.9f);
        // Moves gear four along z while its magnet stays at z zero.
        gear[3].transform.position.z = 0.5f;
        Engine.Play(600);
        Assert.True(Engine.quit);
        Assert.Equal([false, true, false, true, false, false, false, false], Array.ConvertAll(gear, Frozen));
    }
}
