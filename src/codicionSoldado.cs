/*
 * Once this object's Enemy_mesh_IA vida is under 1, adds one to objetivos and removes itself so
 * the enemy counts once.
 */
using UnityEngine;

public class codicionSoldado : MonoBehaviour
{
    public GameObject Contadorweapon;
    void Start()
    {
        
    }
    void Update()
    {
        if(gameObject.GetComponent<Enemy_mesh_IA>().vida < 1)
        {
            Contadorweapon.GetComponent<Condicion_contar_enemigos>().objetivos++;
            Destroy(this);
        }
    }
}
