/*
 * Hides this object in any frame where the saved LastLevel preference is below minivelboton, and
 * logs that value.
 */
using UnityEngine;

public class botondesactiva : MonoBehaviour
{
    public int minivelboton;
    void Start()
    {
        
    }
    void Update()
    {
        Debug.Log(PlayerPrefs.GetInt("LastLevel"));
        if (PlayerPrefs.GetInt("LastLevel") < minivelboton)
        {
            gameObject.SetActive(false);
        }
    }
}
