using UnityEngine;

/// <summary>
/// The player's controller: ControlCharacter's movement with the player's flags. Every frame the
/// flags go to the animator under their own names, with the stick's push as "Speed".
/// </summary>
public class ControlenC : ControlCharacter {
	public bool hitme;
	public bool hitme2;
	public bool primeraper;
	public bool ahorcar;
	public bool atack;
	public bool rodar;
	public bool stoposition;
	public bool die;
	public bool pared;
	public bool camparedIZQ;
	public bool camparedDER;
	public bool agachado;
	public Animator anim;

	public override void Update () {
		base.Update ();
		anim.SetBool ("stop", stop);
		anim.SetBool ("hitme", hitme);
		anim.SetBool ("hitme2", hitme2);
		anim.SetBool ("primeraper", primeraper);
		anim.SetBool ("ahorcar", ahorcar);
		anim.SetBool ("atack", atack);
		anim.SetBool ("rodar", rodar);
		anim.SetBool ("stoposition", stoposition);
		anim.SetBool ("die", die);
		anim.SetBool ("pared", pared);
		anim.SetBool ("camparedIZQ", camparedIZQ);
		anim.SetBool ("camparedDER", camparedDER);
		anim.SetBool ("agachado", agachado);
		// The push is the larger stick axis, as ControlCharacter scales its speed; guards and
		// cameras read it to tell a still box from a moving one.
		float horizontal = Mathf.Abs (Input.GetAxis ("Horizontal"));
		float vertical = Mathf.Abs (Input.GetAxis ("Vertical"));
		if (stop) {
			anim.SetFloat ("Speed", 0);
		} else {
			anim.SetFloat ("Speed", horizontal > vertical ? horizontal : vertical);
		}
	}
}
