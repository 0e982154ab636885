/*
 * Eases this object's rotation toward one of two poses chosen by ZClass.harbiCevir: Y at 0 with Z
 * at startRotation, or Y at 180 with Z mirrored to 360 - startRotation.
 */
using UnityEngine;

public class FlipScript : MonoBehaviour
{
    public float rotationSpeed;
    Quaternion target;
    public float startRotation;
    // Use this for initialization
    void Start()
    {
        target = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, startRotation);
    }

    // Update is called once per frame
    void Update()
    {
        if (ZClass.harbiCevir == false)
        {
            target = Quaternion.Euler(transform.eulerAngles.x, 0, startRotation);
        }
        else
        {
            target = Quaternion.Euler(transform.eulerAngles.x, 180f, 360f - startRotation);    
        }
        // Each frame closes a Time.deltaTime * rotationSpeed share of the remaining angle.
        transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * rotationSpeed);
    }
}
