using UnityEngine;
public class RotateSingular : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The step is one degree per frame, so the speed depends on frame rate.
        transform.Rotate(0, 0, -1);
    }
}
