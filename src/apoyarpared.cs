/*
 * Handles pressing against walls each frame using rays of length 1 on layerMask. A stick push
 * beyond 0.9 on one axis, when the player's ControlenC is not stopped, crouched or rolling, casts
 * from origen in that direction. A hit sets ControlenC.pared, turns this object to a fixed yaw
 * facing the wall and feeds the other axis into SpeedMov, which goes to the animator's "SpeedMov"
 * float. A miss, or no strong push, clears pared and both edge flags. While pared is set, the rays
 * from origenIZQ and origenDER mark whether anything lies ahead of each side. The vertical field
 * records a side-wall press across frames.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class apoyarpared : MonoBehaviour
{
    public LayerMask layerMask;
    public Transform origen;
    public Transform origenIZQ;
    public Transform origenDER;
    public Transform Player;
    public float SpeedMov;
    public Animator anim;
    bool vertical = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Edge flags are refreshed only while against a wall; each becomes true when its side ray
        // finds nothing within 1 unit.
        if (Player.GetComponent<ControlenC>().pared == true)
        {
            if (Physics.Raycast(origenIZQ.transform.position, origenIZQ.forward, out RaycastHit hit, 1, layerMask))
            {
                Player.GetComponent<ControlenC>().camparedIZQ = false;
            }
            else
            {
                Player.GetComponent<ControlenC>().camparedIZQ = true;
            }

            if (Physics.Raycast(origenDER.transform.position, origenDER.forward, out RaycastHit hit2, 1, layerMask))
            {
                Player.GetComponent<ControlenC>().camparedDER = false;
            }
            else
            {
                Player.GetComponent<ControlenC>().camparedDER = true;
            }
        }
        // The release branches never reset SpeedMov, so the animator keeps the last wall speed
        // until a new press writes it.
        anim.SetFloat("SpeedMov", SpeedMov);
        // vertical is only set true by the left and right presses further down, so this block sees
        // the value from the previous frame.
        if (vertical == true)
        {
           
            // A wall straight ahead or behind origen clears vertical, which lets the forward and
            // back branches below run again.
            if (Physics.Raycast(origen.transform.position, origen.forward, out RaycastHit hit, 1, layerMask))
            {
                vertical = false;
            }
            if (Physics.Raycast(origen.transform.position, origen.forward * -1, out RaycastHit hit3, 1, layerMask))
            {
                vertical = false;
            }

            // Easing the horizontal push below 0.9 either way while on a side wall drops the wall
            // state; for example, an axis of 0.5 clears pared and both edge flags.
            if (CrossPlatformInputManager.GetAxis("Horizontal") > -0.9 && CrossPlatformInputManager.GetAxis("Horizontal") < 0.9)
            {
                vertical = false;
                Player.GetComponent<ControlenC>().pared = false;
                Player.GetComponent<ControlenC>().camparedIZQ = false;
                Player.GetComponent<ControlenC>().camparedDER = false;
            }
        }
       
        // Pushes are tested in the order forward, back, left, right, so with a diagonal stick only
        // the first axis past 0.9 counts.
        if (CrossPlatformInputManager.GetAxis("Vertical") > 0.9)
        {
            // vertical must be false here, so a side-wall press blocks front and back walls until
            // something clears it.
            if (Player.GetComponent<ControlenC>().stop == false && Player.GetComponent<ControlenC>().agachado == false && Player.GetComponent<ControlenC>().rodar == false && vertical == false)
            {
                if (Physics.Raycast(origen.transform.position, origen.forward, out RaycastHit hit, 1, layerMask))
                {
                    vertical = false;
                    // Yaw 0 faces a wall ahead; the back, left and right cases use 180, 270 and
                    // 90.
                    transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
                    Player.GetComponent<ControlenC>().pared = true;
                    // Along a front wall the horizontal axis passes into SpeedMov unchanged; for
                    // example, 0.4 gives 0.4.
                    if (CrossPlatformInputManager.GetAxis("Horizontal") > 0)
                    {
                        Debug.Log("giramos");
                        SpeedMov = CrossPlatformInputManager.GetAxis("Horizontal");
                    }
                    else
                    {
                        SpeedMov = CrossPlatformInputManager.GetAxis("Horizontal");
                    }
                }
                else
                {
                    // No wall within 1 unit in the pushed direction, so the wall state is dropped.
                    vertical = false;
                    Player.GetComponent<ControlenC>().pared = false;
                    Player.GetComponent<ControlenC>().camparedIZQ = false;
                    Player.GetComponent<ControlenC>().camparedDER = false;
                }
            }

        }
        else if (CrossPlatformInputManager.GetAxis("Vertical") < -0.9)
        {
            if (Player.GetComponent<ControlenC>().stop == false && Player.GetComponent<ControlenC>().agachado == false && Player.GetComponent<ControlenC>().rodar == false && vertical == false)
            {
                if (Physics.Raycast(origen.transform.position, origen.forward * -1, out RaycastHit hit2, 1, layerMask))
                {
                    transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
                    vertical = false;
                    Player.GetComponent<ControlenC>().pared = true;
                    // Facing the back wall swaps the sides, so the horizontal axis is negated; for
                    // example, 0.4 gives SpeedMov -0.4.
                    if (CrossPlatformInputManager.GetAxis("Horizontal") > 0)
                    {
                        Debug.Log("giramos");
                        SpeedMov = CrossPlatformInputManager.GetAxis("Horizontal") * -1;
                    }
                    else
                    {
                        SpeedMov = CrossPlatformInputManager.GetAxis("Horizontal") * -1;
                    }
                }
                else
                {
                    vertical = false;
                    Player.GetComponent<ControlenC>().pared = false;
                    Player.GetComponent<ControlenC>().camparedIZQ = false;
                    Player.GetComponent<ControlenC>().camparedDER = false;
                }
            }


        }
        else if (CrossPlatformInputManager.GetAxis("Horizontal") < -0.9)
        {
            // Side presses do not check vertical, so they can take over from a front or back wall
            // press.
            if (Player.GetComponent<ControlenC>().stop == false && Player.GetComponent<ControlenC>().agachado == false && Player.GetComponent<ControlenC>().rodar == false)
            {
               
                if (Physics.Raycast(origen.transform.position, origen.right * -1, out RaycastHit hit2, 1, layerMask))
                {
                            transform.rotation = Quaternion.Euler(new Vector3(0, 270, 0));
                            // Marks a side wall so the checks near the top watch for the
                            // horizontal push ending.
                            vertical = true;
                    Player.GetComponent<ControlenC>().pared = true;
                    // Reaching a side branch means the vertical axis lies within -0.9 to 0.9, so
                    // SpeedMov stays in that range; the left wall uses it unchanged.
                    if (CrossPlatformInputManager.GetAxis("Vertical") > 0)
                    {
                            Debug.Log("giramos");
                            SpeedMov = CrossPlatformInputManager.GetAxis("Vertical");
                    }
                    else
                    {
                            SpeedMov = CrossPlatformInputManager.GetAxis("Vertical");
                    }
                }
                else
                {
                        vertical = false;
                        Player.GetComponent<ControlenC>().pared = false;
                        Player.GetComponent<ControlenC>().camparedIZQ = false;
                        Player.GetComponent<ControlenC>().camparedDER = false;
                }
            }
        }
        else if (CrossPlatformInputManager.GetAxis("Horizontal") > 0.9)
        {
            if (Player.GetComponent<ControlenC>().stop == false && Player.GetComponent<ControlenC>().agachado == false && Player.GetComponent<ControlenC>().rodar == false)
            {
               
                if (Physics.Raycast(origen.transform.position, origen.right, out RaycastHit hit, 1, layerMask))
                {
                    
                    transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
                    vertical = true;
                    Player.GetComponent<ControlenC>().pared = true;
                    // The right wall negates the vertical axis; for example, 0.5 gives SpeedMov
                    // -0.5.
                    if (CrossPlatformInputManager.GetAxis("Vertical") > 0)
                    {
                        Debug.Log("giramos");
                        SpeedMov = CrossPlatformInputManager.GetAxis("Vertical") * -1;
                    }
                    else
                    {
                        SpeedMov = CrossPlatformInputManager.GetAxis("Vertical") * -1;
                    }
                }
                else
                {
                    vertical = false;
                    Player.GetComponent<ControlenC>().pared = false;
                    Player.GetComponent<ControlenC>().camparedIZQ = false;
                    Player.GetComponent<ControlenC>().camparedDER = false;
                }
            }
        }
        else
        {
            // No axis is pushed past 0.9, so leaving the wall is the default each frame.
            vertical = false;
            Player.GetComponent<ControlenC>().pared = false;
            Player.GetComponent<ControlenC>().camparedIZQ = false;
            Player.GetComponent<ControlenC>().camparedDER = false;
        }
    }
}
