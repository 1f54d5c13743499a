using UnityEngine;

/// <summary>
/// Copies targuet's rotation every frame; position is left as it is.
/// </summary>
public class igualarrotacion : MonoBehaviour
{
    public Transform targuet;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.rotation = targuet.rotation;
    }
}
