using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the muertes count once at load; a missing key reads 0.
/// </summary>
public class continuesusados : MonoBehaviour
{
    void Start()
    {
        GetComponent<Text>().text = "Continues used: " + PlayerPrefs.GetInt("muertes");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
