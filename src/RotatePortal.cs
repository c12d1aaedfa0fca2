using UnityEngine;

public class RotatePortal : MonoBehaviour
{
    public float change = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Rotate();
    }

    private void Rotate()
    {
        // Turns change degrees per frame, so at 60 fps, 0.5 gives 30 degrees per second.
        transform.Rotate(Vector3.forward * change);
    }
}
