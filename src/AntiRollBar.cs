/*
 * Each physics step, gives two wheels equal and opposite suspension forces in proportion to how
 * much their compressions differ.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour
{
    public Wheel wheel1;
    public Wheel wheel2;
    public float coefficient = 10000.0f;

    void FixedUpdate()
    {
        float totalForce = (wheel1.compression - wheel2.compression) * coefficient;

        wheel1.suspensionForceInput = totalForce;
        wheel2.suspensionForceInput = -totalForce;
    }
}
