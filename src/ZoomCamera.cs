using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Runs in FixedUpdate: backs the camera away from origen up to a set distance, and moves it in
/// when a ray from origen finds a layerMask object behind or above.
/// </summary>
public class ZoomCamera : MonoBehaviour
{
    public Transform origen;
    float dist;
    float distup;

    public bool palante;
    public bool palanteup;

    public float distmaxorigen = 10f;
    public float distmaxorigenup = 10f;

    public float distobjeto;
    public float distobjetoup;
    public LayerMask layerMask;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Only the z gap counts, because x and y are taken from origen.
        dist = Vector3.Distance(origen.position, new Vector3(origen.transform.position.x, origen.transform.position.y, transform.position.z));
        if (dist < distmaxorigen && palante == false)
        {
            transform.Translate(Vector3.forward * Time.deltaTime * -10);//salimos un poco de la pantalla
        }

        RaycastHit hit;

        // The ray reaches 2 units past the camera so a wall is found before the camera gets there.
        if (Physics.Raycast(origen.transform.position, origen.forward * -1, out hit, dist + 2, layerMask))//al estar cerca de un objeto yendo hacia atng atras
        {
            distobjeto = hit.distance;
            palante = true;
        }
        else
        {
            palante = false;
        }
        if (palante == true)
        {
            // Moves forward at twice the retreat speed, so when both run in a frame the camera
            // still ends up moving in.
            if ( dist > distobjeto) {//la camara entra un poco en el objeto
                transform.Translate(Vector3.forward * Time.deltaTime * 20);
            }
        }

        //UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP UP 

        distup = Vector3.Distance(origen.position, new Vector3(origen.position.x, transform.position.y, origen.position.z));
        // The rise is capped by distmaxorigenup.
        if (distup < distmaxorigenup && palanteup == false)
        {
            transform.Translate(Vector3.up * Time.deltaTime * 10);//salimos un poco de la pantalla
        }

        RaycastHit hitup;
        // The margin is 3 units here, against 2 for the backward ray.
        if (Physics.Raycast(origen.transform.position, origen.up, out hitup, distup + 3, layerMask))//al estar cerca de un objeto yendo hacia atng atras
        {
            distobjetoup = hitup.distance;
            palanteup = true;
        }
        else
        {
            palanteup = false;
        }
        if (palanteup == true)
        {
            if (distup > distobjetoup)
            {//la camara entra un poco en el objeto
                transform.Translate(Vector3.up * Time.deltaTime * -20);
            }
        }

    }
}
