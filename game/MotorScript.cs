/*
 * Drives the motorbike and its ragdoll rider from keyboard input on each physics step. FixedUpdate
 * pushes the bike forward when IsBGrounded reports contact, tilts it with torque and leans rider
 * bodies found by name. F, R and X start a jump, a timed rocket boost and a wheel lock. Catch and
 * Let switch all control off and on through Anim. A true BodyTouch.temas drops every constraint
 * instead of steering.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class MotorScript : MonoBehaviour{
 public Rigidbody FirstWheel;
 public Rigidbody SecWheel;
 public Transform CenterOfMass;
 public float Speed;
 public float Katsayi;
 public float Zipla;
 private Vector3 LocPosW1;
 private Vector3 LocPosW2;
 private bool rocket = false;
 private GameObject rocketO;
 /// <summary>
 /// Static so other scripts can read them without a reference; Start copies them from the inspector
 /// fields below.
 /// </summary>
 [NonSerialized]
 public static float CamHorizontal;
 [NonSerialized]
 public static float CamVertical;
 [NonSerialized]
 public static float CamDistance;
 public float yatayCam;
 public float dikeyCam;
 public float Uzaklik;
 private bool Anim = false;
 private float Gaz;
 private float Kuvvet;
 /// <summary>
 /// Multiplier on jump height; Ziplat sets it, and Jump puts it back to 1, so it covers one jump.
 /// </summary>
 private int ZK = 1;
 // Keys held at the last physics step: a press or release is read once, on the step after it.
 private bool fBasili;
 private bool rBasili;
 private bool xBasili;
	public virtual void Start () {
	 CamHorizontal = yatayCam;
	 CamVertical = dikeyCam;
	 CamDistance = Uzaklik;
	 Anim = false;
	 // A GameObject named Rocket must exist, or the next line throws; it is hidden by zero scale
	 // and an inactive first child.
	 rocketO = GameObject.Find("Rocket");
	 Vector3 rocketScale = rocketO.transform.localScale;
	 rocketScale.x = 0;
	 rocketScale.y = 0;
	 rocketScale.z = 0;
	 rocketO.transform.localScale = rocketScale;
	 rocketO.transform.GetChild(0).gameObject.SetActive(false);
	 FirstWheel.maxAngularVelocity = 250;
	 GetComponent<Rigidbody>().maxAngularVelocity = 3;
	 // Scales the marker's local position by the body's scale, component by component: marker
	 // (0,-0.5,0) at scale 2 gives (0,-1,0).
	 GetComponent<Rigidbody>().centerOfMass = new Vector3(CenterOfMass.localPosition.x * transform.localScale.x,CenterOfMass.localPosition.y * transform.localScale.y,CenterOfMass.localPosition.z * transform.localScale.z);
	 // Saved local x positions are restored each step, so wheels cannot drift along the bike's
	 // length.
	 LocPosW1 = FirstWheel.transform.localPosition;
	 LocPosW2 = SecWheel.transform.localPosition;
	 rocket = false;
	}
	public virtual void FixedUpdate()
	{
	 // Lean strength falls with tilt: z 0 gives 1, 15 gives 0 and 29 about -0.93, which reverses
	 // the lean forces. At 30 or more it keeps its last value.
	 if(transform.eulerAngles.z < 30)
	  Kuvvet = 1-(transform.eulerAngles.z/15);
	if(Input.GetAxis("Vertical") != 0)
	 Gaz = Mathf.Lerp(Gaz,Input.GetAxis("Vertical")*2,Time.deltaTime/2);
	else
	 Gaz = 0;
	if(Anim == false){
	 if(BodyTouch.temas == false){
	if(IsBGrounded.IsGrounded){
	 // Above 20 on world x, only the rocket adds drive. Force is scaled by deltaTime, so Speed
	 // times Katsayi sets its strength.
	 if(GetComponent<Rigidbody>().velocity.x < 20){
	 GetComponent<Rigidbody>().AddForce(transform.right * Speed * Katsayi * Input.GetAxis("Vertical") * Time.deltaTime);
	 Debug.DrawRay(SecWheel.transform.position,transform.right * 100,Color.red);
	 }else{
	  if(rocket){
	   GetComponent<Rigidbody>().AddForce(transform.right * Speed * Katsayi * Input.GetAxis("Vertical") * Time.deltaTime);
	   Debug.DrawRay(SecWheel.transform.position,transform.right * 100,Color.red);
	  }
	 }
	}
	 FirstWheel.transform.localPosition = new Vector3(LocPosW1.x,FirstWheel.transform.localPosition.y,FirstWheel.transform.localPosition.z);
	 SecWheel.transform.localPosition = new Vector3(LocPosW2.x,SecWheel.transform.localPosition.y,SecWheel.transform.localPosition.z);
	
	 // Each step X is held, it pushes GobekKemigi forward and bleeds x velocity (about 10% per
	 // step at 0.02 s). It also locks wheel rotation and makes the wheels heavy.
	 if(Input.GetKey("x")){
	  GameObject.Find("GobekKemigi").GetComponent<Rigidbody>().AddForce(Vector3.right*1000);
	  Vector3 velocity = GetComponent<Rigidbody>().velocity;
	  velocity.x = Mathf.Lerp(GetComponent<Rigidbody>().velocity.x,0,Time.deltaTime*5);
	  GetComponent<Rigidbody>().velocity = velocity;
	  FirstWheel.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
	  SecWheel.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
	  FirstWheel.GetComponent<Rigidbody>().mass = 200;
	  SecWheel.GetComponent<Rigidbody>().mass = 200;
	  FirstWheel.GetComponent<Rigidbody>().maxAngularVelocity = 0;
	 }
	 // On the step after X is released, the wheels may spin about z again, go back to mass 3 and
	 // get an angular cap of 100.
	 if(xBasili && !Input.GetKey("x")){
	  FirstWheel.constraints = RigidbodyConstraints.None;
	  FirstWheel.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
	  SecWheel.constraints = RigidbodyConstraints.None;
	  SecWheel.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
	  FirstWheel.GetComponent<Rigidbody>().mass = 3;
	  SecWheel.GetComponent<Rigidbody>().mass = 3;
	  FirstWheel.GetComponent<Rigidbody>().maxAngularVelocity = 100; 
	  SecWheel.GetComponent<Rigidbody>().maxAngularVelocity = 100; 
	 
	 }
	  // Right input gives negative torque about world z.
	  GetComponent<Rigidbody>().AddTorque(Vector3.forward*200000*Time.deltaTime*-Input.GetAxis("Horizontal")); 
	  
	  // Vertical input leans the rider. The head is pushed against the input, SagAyak with it and
	  // GobekKemigi vertically, all scaled by Kuvvet. Find searches by name every step.
	  GameObject.Find("Head").GetComponent<Rigidbody>().AddForce(Vector3.right*800 * Kuvvet * -Input.GetAxis("Vertical"));
	  GameObject.Find("SagAyak").GetComponent<Rigidbody>().AddForce(Vector3.right*800 * Kuvvet* Input.GetAxis("Vertical"));
	  GameObject.Find("GobekKemigi").GetComponent<Rigidbody>().AddForce(Vector3.up*1000 * Kuvvet * -Input.GetAxis("Vertical"));
	  // Fires only on the step F goes down, and only when grounded.
	  if(Input.GetKey("f") && !fBasili)
		if(IsBGrounded.IsGrounded)
	     StartCoroutine(Jump());
	 // While a boost runs, rocket stays true, so R cannot start a second one.
	 if(!rocket)
	  if(Input.GetKey("r") && !rBasili)
	   StartCoroutine(Rocketf());
	 }else{
	  GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
	  FirstWheel.constraints = RigidbodyConstraints.None;
	  SecWheel.constraints = RigidbodyConstraints.None;
	 }
	}
	// Stored even while Anim is set, so a key held through a Catch counts as already pressed
	// afterwards.
	fBasili = Input.GetKey("f");
	rBasili = Input.GetKey("r");
	xBasili = Input.GetKey("x");
	}
	/// <summary>
	/// For 0.3 s the body and GobekKemigi turn very heavy. Then normal masses return and upward
	/// speed is set to 20 times ZK, for example 40 when ZK is 2.
	/// </summary>
	public virtual IEnumerator Jump(){
	 GetComponent<Rigidbody>().mass = 1200;
	 GameObject.Find("GobekKemigi").GetComponent<Rigidbody>().mass = 1000;
	 yield return new WaitForSeconds(0.3f);
	 GameObject.Find("GobekKemigi").GetComponent<Rigidbody>().mass = 3.125f;
	 GetComponent<Rigidbody>().mass = 180;
	 Vector3 velocity = GetComponent<Rigidbody>().velocity;
	 velocity.y = 20*ZK;
	 GetComponent<Rigidbody>().velocity = velocity;
	 if(Input.GetAxis("Vertical") != 0)
	  if(GetComponent<Rigidbody>().velocity.x < 7){
	  velocity = GetComponent<Rigidbody>().velocity;
	  // Below 7, forward speed becomes 7 minus the input: input 1 gives 6, input -1 gives 8.
	  velocity.x = (7-Input.GetAxis("Vertical"));
	  GetComponent<Rigidbody>().velocity = velocity;
      }
      if(ZK != 1)
       ZK = 1;
	}
	/// <summary>
	/// Doubles Speed and raises the spin cap to 5. The Rocket grows 0.2 per frame to scale 1 over
	/// five frames, burns for 5 seconds and then shrinks back over five more. The cap ends at 2 and
	/// rocket clears last.
	/// </summary>
	public virtual IEnumerator Rocketf(){
	 rocket = true;
	 Speed *= 2;
	 GetComponent<Rigidbody>().maxAngularVelocity = 5;
	 Vector3 rocketScale;
	 for(int c=0;c<5;c++){
	   rocketScale = rocketO.transform.localScale;
	   rocketScale.x += 0.2f;
	   rocketScale.y += 0.2f;
	   rocketScale.z += 0.2f;
	   rocketO.transform.localScale = rocketScale;
	   yield return null;
	  }
	 rocketO.transform.GetChild(0).gameObject.SetActive(true);
	 yield return new WaitForSeconds(5);
	 for(int c1=0;c1<5;c1++){
	   rocketScale = rocketO.transform.localScale;
	   rocketScale.x -= 0.2f;
	   rocketScale.y -= 0.2f;
	   rocketScale.z -= 0.2f;
	   rocketO.transform.localScale = rocketScale;
	   yield return null;
	 }
	 rocketO.transform.GetChild(0).gameObject.SetActive(false);
	 GetComponent<Rigidbody>().maxAngularVelocity = 2;
	 Speed /= 2;
	 rocket = false;

	}

	/// <summary>
	/// Logs both collider names when touching an object named Havuz.
	/// </summary>
	public virtual void OnCollisionEnter(Collision x){
	if(x.gameObject.name == "Havuz"){
	 print(x.contacts[0].otherCollider.name);
	 print(x.gameObject.name);
	}
	
	}
	/// <summary>
	/// Sets Anim, so FixedUpdate skips all control, and makes the body kinematic; Let reverses
	/// both.
	/// </summary>
	public virtual void Catch(bool g){
	 Anim = true;
	 GetComponent<Rigidbody>().isKinematic = true;
	}
	public virtual void Let(bool g){
	 Anim = false;
	 GetComponent<Rigidbody>().isKinematic = false;
	}
	/// <summary>
	/// The value is used by the next Jump only.
	/// </summary>
	public virtual void Ziplat(int x){
	 ZK = x;
	}
	
}
