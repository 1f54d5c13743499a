using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Both methods are empty, so this component has no effect.
/// </summary>
public class cuadrarenc : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
