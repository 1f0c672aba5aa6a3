/*
 * Each frame, casts a ray from this object's Camera through every touch position, with no distance
 * limit and only against the layers in TouchInputMask, and stores the result in hit.
 */
using UnityEngine;

public enum TouchPosition
{
    Shoot, Zoom
};

struct casthit
{
    public int index;
    public float distance;
    public string name;
};

public class TouchInput : MonoBehaviour
{
    public LayerMask TouchInputMask;
    RaycastHit hit;

    // Update is called once per frame
    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            var ray = gameObject.GetComponent<Camera>().ScreenPointToRay(touch.position);

            if (Physics.Raycast(ray, out hit, Mathf.Infinity, TouchInputMask))
            {

            }
        }
    }
}
