using UnityEngine;

/// <summary>
/// Aerodynamic resistance      Réssitance aérodynamique
/// Air resistance              Résistance de l'air
/// Resistance to flow of air       Résistance à l'écoulement de l'air
/// </summary>
public class AerodynamicResistance : MonoBehaviour
{
    // The coefficients are half ( 0.5 * k * v^2 ).  Y is up.
    public Vector3 coefficients = new Vector3(3, 4, .5f);

    void FixedUpdate()
    {
        // Local-space velocity lets each axis use its own coefficient.
        Vector3 realVelocity = transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity);
        Vector3 posVelocity = new Vector3(Mathf.Abs(realVelocity.x), Mathf.Abs(realVelocity.y), Mathf.Abs(realVelocity.z));
        // v times |v| keeps the sign, so the force always opposes motion. For example, a local z
        // speed of 10 with coefficient 0.5 gives -100.
        Vector3 resistance = Vector3.Scale(Vector3.Scale(realVelocity, posVelocity), -2f * coefficients);
        GetComponent<Rigidbody>().AddForce(transform.TransformDirection(resistance));
    }
}
