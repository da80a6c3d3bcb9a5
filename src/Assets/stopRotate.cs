using UnityEngine;
using System;

public class stopRotate : MonoBehaviour
{
    private Rigidbody r;
    public GameObject magnet;
    public GameObject gear;

    // Start is called before the first frame update
    void Start()
    {
        // Checked once at start: a gear 0.5 or more off its magnet on any axis, z included, stays
        // frozen.
        r = GetComponent<Rigidbody>();
        if (Math.Abs(gear.transform.position[0] - magnet.transform.position[0]) >= 0.5 || Math.Abs(gear.transform.position[1] - magnet.transform.position[1]) >= 0.5 || Math.Abs(gear.transform.position[2] - magnet.transform.position[2]) >= 0.5)
        {
            r.freezeRotation = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
