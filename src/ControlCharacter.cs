/*
 * Moves a CharacterController each frame from the Horizontal and Vertical axes. The input is
 * turned into camera space through cameraTransform and flattened onto the ground plane. Start
 * caches the components that Update needs, and stop suppresses movement.
 */
using UnityEngine;
[System.Serializable]
public class ControlCharacter : MonoBehaviour{
	private Transform thisTransform;
	private CharacterController character;
	public bool stop;
	public float speed;
	private Vector3 velocity;
	public Transform cameraTransform;
	public GameObject Player;
	public ControlCharacter(){
		speed = 5.0f;
	}
	public virtual void Start(){
		thisTransform = this.GetComponent<Transform>();
		character = this.GetComponent<CharacterController>();
	}
	public virtual void FaceMovementDirection(){
	}
	public virtual void Update(){
		var aux = cameraTransform.TransformDirection(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")));
		aux.y = 0;
		// Below a magnitude of 0.1 the facing is kept as it is.
		if(aux.magnitude>0.1f){
		thisTransform.forward = aux.normalized;
		}
		var direction = cameraTransform.TransformDirection(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")));
		direction.y = 0;
		direction.Normalize();
		if(!stop){
			var flecha = new Vector2(Mathf.Abs(Input.GetAxis("Horizontal")),Mathf.Abs(Input.GetAxis("Vertical")));
			// Speed is scaled by the larger axis magnitude: inputs of 0.3 and 0.8 give speed*0.8,
			// so full diagonal input moves no faster than straight input.
			direction *= speed * ( flecha.x > flecha.y?flecha.x:flecha.y);
		}
		if(!stop){
			direction += velocity;			
			direction += Physics.gravity;
			direction *= Time.deltaTime;
			character.Move(direction);
		}
		else{
			direction *= 0;
		}
	}
}
