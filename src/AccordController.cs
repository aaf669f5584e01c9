/*
 * Drives a physics motorcycle. Start finds the object tagged Motorcycle and takes its wheels,
 * body, forks and smoke emitters from fixed child slots. Each frame, Update turns the input flags
 * into tyre smoke, flip counting, engine pitch and air-time tracking. FixedUpdate applies the
 * jump, drive, brake and lean forces, then refreshes onGround and inAir from the two wheel
 * collision detectors. The flags are set either by keyboard polling in Update or by the public UI
 * handlers such as AccelerateA, and both paths write the same fields. The remaining public methods
 * reload scenes by build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AccordController : MonoBehaviour
{

	public CollisionDetection _colDetobjone;
	public CollisionDetection _colDetobjtwo;
	/// <summary>
	/// Both flags are static, so they are shared by every instance and keep their values across
	/// scene loads; Start and RecallStart reset both to false.
	/// </summary>
	public static bool crashed;
	public static bool crash = false;
	public GameObject bikeObject;

    public bool forMobile;

	public Rigidbody body;
	public Rigidbody frontFork;
	public Rigidbody rearFork;
	public Rigidbody frontWheel;
	public Rigidbody rearWheel;
	public bool jump;
	public bool onGround;
	public bool inAir;
	public bool flip;
	public bool bikeEngineSound;
	public bool accelerate;
	public bool brake;
	public bool left;
	public bool right;
	/// <summary>
	/// Used three ways: as the maxAngularVelocity cap on both wheels, as the drive torque per
	/// physics step, and as the divisor when computing engine pitch.
	/// </summary>
	public float speed = 48;
	public ParticleSystem tyreBurnoutSmokeRear;
	public ParticleSystem tyreBurnoutSmokeFront;
	public Fall _fins;
	/// <summary>
	/// Grows while inAir is true and returns to zero on landing; maxAirTIme keeps the longest
	/// stretch seen so far.
	/// </summary>
	public float airTime;
	public float maxAirTIme;
	/// <summary>
	/// Counts backflips only; frontflips are added to the PlayerPrefs total but not to this field.
	/// </summary>
	public int backfC;
	/// <summary>
	/// Stays between 0.5 and 1.8 once Update has run with either branch.
	/// </summary>
	public float pitch;

	void Awake ()
	{
	}

	void Start ()
	{
		forMobile = false;
        // A GameObject tagged Motorcycle must exist when Start runs, because AssignWheelParameters
        // reads its children straight away.
        bikeObject = GameObject.FindGameObjectWithTag ("Motorcycle");
		
		// Overwrites any rigidbodies, detectors and emitters assigned in the Inspector, so the
		// bike hierarchy must match the child slots used there.
		AssignWheelParameters();

		Input.multiTouchEnabled = true;
		crash = false;
		crashed = false;
		// The wheel colliders sit against the body collider; ignoring these pairs stops them from
		// pushing each other apart.
		Physics.IgnoreCollision (frontWheel.GetComponent <Collider> (), body.GetComponent <Collider> ());
		Physics.IgnoreCollision (rearWheel.GetComponent <Collider> (), body.GetComponent <Collider> ());
		Physics.IgnoreLayerCollision (LayerMask.NameToLayer ("Motorcycle"), LayerMask.NameToLayer ("Ragdoll"), true);
		Physics.IgnoreLayerCollision (LayerMask.NameToLayer ("Motorcycle"), LayerMask.NameToLayer ("Motorcycle"), true);
		// Caps wheel spin at speed radians per second, which is 48 by default.
		rearWheel.GetComponent <Rigidbody> ().maxAngularVelocity = speed;
		frontWheel.GetComponent <Rigidbody> ().maxAngularVelocity = speed;

	}

	void Update ()
	{
		// Smoke plays only when the rear wheel moves at 5.7 units per second or faster and both
		// wheels report Groundedvar; otherwise both emitters stop.
		if (rearWheel.velocity.magnitude >= 5.7f && rearWheel.GetComponent <CollisionDetection> ().Groundedvar && frontWheel.GetComponent <CollisionDetection> ().Groundedvar) {
			tyreBurnoutSmokeRear.Play ();
			tyreBurnoutSmokeFront.Play ();
		} else {
			tyreBurnoutSmokeRear.Stop ();
			tyreBurnoutSmokeFront.Stop ();
		}
		// Searched for every frame until found, because the flip checks below read _fins.isCon and
		// _fins.crashed.
		if (_fins == null) {
			_fins = FindObjectOfType <Fall> ();
		}

		Physics.IgnoreLayerCollision (LayerMask.NameToLayer ("Motorcycle"), LayerMask.NameToLayer ("Ragdoll"), true);
		Physics.IgnoreLayerCollision (LayerMask.NameToLayer ("Motorcycle"), LayerMask.NameToLayer ("Motorcycle"), true);
		
		Physics.IgnoreCollision (frontWheel.GetComponent <Collider> (), body.GetComponent <Collider> ());
		Physics.IgnoreCollision (rearWheel.GetComponent <Collider> (), body.GetComponent <Collider> ());
        // Keyboard polling runs only while forMobile is true; Start sets it to false, so by
        // default the flags come from the UI handlers further down.
        if (forMobile)
        {
            if (Input.GetKey(KeyCode.Space))
            {
                jump = true;
            }
            else
            {
                jump = false;
            }
            if (Input.GetAxisRaw("Horizontal") > 0)
            {
                right = true;
            }
            else
            {
                right = false;
            }
            if (Input.GetAxisRaw("Horizontal") < 0)
            {
                left = true;
            }
            else
            {
                left = false;
            }
            if (Input.GetAxisRaw("Vertical") > 0 || Input.GetKey(KeyCode.UpArrow))
            {
                accelerate = true;
            }
            else
            {
                accelerate = false;
            }
            if (Input.GetAxisRaw("Vertical") < 0 || Input.GetKey(KeyCode.DownArrow))
            {
                brake = true;
            }
            else
            {
                brake = false;
            }
        }
       
        // Arrow keys override the axis results; if both arrows are held, DownArrow runs last,
        // leaving brake true and accelerate false.
        if (forMobile) {
			if (Input.GetKey (KeyCode.UpArrow)) {
				accelerate = true;
				brake = false;
			}
			if (Input.GetKey (KeyCode.DownArrow)) {
				accelerate = false;
				brake = true;
			}
		}
		// eulerAngles.z lies in 0–360. A z between 210 and 220 while _fins.isCon holds arms flip.
		// Crossing above 320 then counts a frontflip, and dropping below 30 counts a backflip, but
		// only while airborne and not crashed. Example: z rises to 215, which arms the flag, then
		// passes 330, so one frontflip is counted. If z instead keeps falling from 215 to 20, one
		// backflip is counted.
		if (body.rotation.eulerAngles.z > 210) {
			if (body.rotation.eulerAngles.z < 220 && _fins.isCon) {
				flip = true;
			}
		}
		if (body.rotation.eulerAngles.z > 320) {
			if (flip)
				if (!_fins.crashed) {
					if (inAir) {
						Debug.Log ("Frontflip Tracked");
						flip = false;
						// Read-modify-write on a stored key; a missing key reads as 0, so the
						// first flip stores 1.
						PlayerPrefs.SetInt ("flipcount", PlayerPrefs.GetInt ("flipcount") + 1);
					}
				}
		}
		if (body.rotation.eulerAngles.z < 30) {
			if (flip)
				if (!_fins.crashed) {
					if (inAir) {
						Debug.Log ("BackFlip Tracked");
						backfC++;
						flip = false;
						PlayerPrefs.SetInt ("flipcount", PlayerPrefs.GetInt ("flipcount") + 1);
					}
				}
		}
		// Recomputed each frame rather than accumulated. Example: rear spin of 20 rad/s gives
		// sqrMagnitude 400, and 400/48 ≈ 8.33; times 0.016 × 2 gives ≈ 0.27, plus 1 gives ≈ 1.27.
		// When not accelerating, pitch falls by 2 per second down to 0.5.
		if (accelerate) {
			pitch = rearWheel.angularVelocity.sqrMagnitude / speed;
			pitch *= Time.deltaTime * 2.0f;
			pitch = Mathf.Clamp (pitch + 1.0f, 0.5f, 1.8f);
		} else {
			pitch = Mathf.Clamp (pitch - Time.deltaTime * 2.0f, 0.5f, 1.8f);
		}

		if (inAir) {
			airTime += Time.deltaTime;
		}

		// The maximum is recorded before airTime is cleared below, so the landing frame still sees
		// the full airborne stretch.
		if (onGround && airTime > maxAirTIme) {
			maxAirTIme = airTime;
		}
		if (onGround) {
			airTime = 0;
		}
	}

	void FixedUpdate ()
	{
		// Inside FixedUpdate, Time.deltaTime is the fixed step; with a 0.02 step the impulse is
		// 5.4 upward at the centre of mass. It repeats every step in which jump is held and inAir
		// is still false.
		if (jump && !inAir) {
			body.AddForceAtPosition (new Vector3 (0, 270 * Time.deltaTime, 0), body.worldCenterOfMass, ForceMode.Impulse);
		}
		// Rotation is unfrozen first because braking may have frozen the wheel. The torque is
		// about -z, for example 48 × 0.02 = 0.96 per step.
		if (accelerate && onGround) {
			rearWheel.freezeRotation = false;
			rearWheel.AddTorque (new Vector3 (0, 0, -speed * Time.deltaTime), ForceMode.Impulse);
			if (!left && !right) {
				// The extra upward impulse on the front wheel applies only when neither lean flag
				// is set.
				frontWheel.AddForceAtPosition (new Vector3 (0, 55 * Time.deltaTime, 0), frontWheel.transform.up, ForceMode.Impulse);
			}
		}
		// Wheels lock only while both are grounded; holding brake in the air leaves their freeze
		// state unchanged, and releasing brake unfreezes both.
		if (brake) {
			if (rearWheel.GetComponent <CollisionDetection> ().Groundedvar && frontWheel.GetComponent <CollisionDetection> ().Groundedvar) {
				rearWheel.freezeRotation = true;
				frontWheel.freezeRotation = true;
			}
		} else {
			rearWheel.freezeRotation = false;
			frontWheel.freezeRotation = false;
		}
		// left is checked first, so it wins when both flags are set. Per-second torques before
		// deltaTime are as follows. Left on the ground without accelerating gets 10500; left
		// otherwise gets 3450. Right on the ground gets -8000 and right in the air gets -1800;
		// right ignores accelerate.
		if (left) {
			if (!inAir && !accelerate) {
				body.AddTorque ((new Vector3 (0, 0, 1) * 20 * 5.25f * 100) * Time.deltaTime);
			} else {
				body.AddTorque ((new Vector3 (0, 0, 1) * 100 * 34.5f) * Time.deltaTime);
			}
		} else if (right) {
			if (!inAir) {
				body.AddTorque ((new Vector3 (0, 0, 1) * -20 * 4f * 100) * Time.deltaTime);
			} else {
				body.AddTorque ((new Vector3 (0, 0, 1) * -100 * 18) * Time.deltaTime);
			}
		}

		// Either detector being grounded counts as on the ground. This runs last, so this step's
		// forces use the previous step's state.
		if (_colDetobjone.Groundedvar || _colDetobjtwo.Groundedvar) {
			onGround = true;
			inAir = false;
		} else {
			onGround = false;
			inAir = true;
		}
	}

	/// <summary>
	/// These setters are the input path used by UI buttons; Update and FixedUpdate read the same
	/// fields.
	/// </summary>
	public void AccelerateA (bool a)
	{
		accelerate = a;
	}

	public void BrakeB (bool b)
	{
		brake = b;
	}

	public void groundLeftR (bool l)
	{
		left = l;
	}

	public void groundRightR (bool r)
	{
		right = r;
	}

	/// <summary>
	/// Reloading builds a fresh scene, and the new instance's Start resets the static crash flags.
	/// </summary>
	public void Restart ()
	{
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}

	public void jumpJ (bool ja)
	{
		jump = ja;
	}

	/// <summary>
	/// Each lvl method loads one fixed build index, from lvlO at 0 up to lvlTwenteen at 19, and
	/// MainScreen loads 20; each index must exist in the build settings.
	/// </summary>
	public void lvlO ()
	{
		SceneManager.LoadScene (0);
	}

	public void lvlT ()
	{
		SceneManager.LoadScene (1);
	}

	public void lvlTh ()
	{
		SceneManager.LoadScene (2);
	}

	public void lvlFr ()
	{
		SceneManager.LoadScene (3);
	}

	public void lvlFv ()
	{
		SceneManager.LoadScene (4);
	}

	public void lvlSx ()
	{
		SceneManager.LoadScene (5);
	}

	public void lvlSev ()
	{
		SceneManager.LoadScene (6);
	}

	public void lvlEigh ()
	{
		SceneManager.LoadScene (7);
	}

	public void lvlNine ()
	{
		SceneManager.LoadScene (8);
	}

	public void lvlTen ()
	{
		SceneManager.LoadScene (9);
	}

	public void lvlEleven ()
	{
		SceneManager.LoadScene (10);
	}

	public void lvlTwelve ()
	{
		SceneManager.LoadScene (11);
	}

	public void lvlThirteen ()
	{
		SceneManager.LoadScene (12);
	}

	public void lvlFourteen ()
	{
		SceneManager.LoadScene (13);
	}

	public void lvlFifteen ()
	{
		SceneManager.LoadScene (14);
	}

	public void lvlSixteen ()
	{
		SceneManager.LoadScene (15);
	}

	public void lvlSevteen ()
	{
		SceneManager.LoadScene (16);
	}

	public void lvlEighteen ()
	{
		SceneManager.LoadScene (17);
	}

	public void lvlNinteen ()
	{
		SceneManager.LoadScene (18);
	}

	public void lvlTwenteen ()
	{
		SceneManager.LoadScene (19);
	}

	public void MainScreen ()
	{
		SceneManager.LoadScene (20);
	}

	// Method to assign bike gameobject if levels are not co-operating
	public void AssignWheelParameters ()
	{
        // Slot map on the bike: child 0 is the rear wheel and detector one, child 4 is the front
        // wheel and detector two, and child 1/0 is the body. Under the body, child 1 holds the
        // rear smoke at 0 and the front smoke at 1. Children 2 and 3 are the front and rear forks.
        _colDetobjone = this.bikeObject.transform.GetChild (0).gameObject.GetComponent<CollisionDetection>();
        _colDetobjtwo = this.bikeObject.transform.GetChild(4).gameObject.GetComponent<CollisionDetection>();
        body = this.bikeObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.GetComponent<Rigidbody>();
        tyreBurnoutSmokeRear = this.body.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.GetComponent <ParticleSystem>();
        tyreBurnoutSmokeFront = this.body.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject.GetComponent <ParticleSystem>();
        frontFork = this.bikeObject.transform.GetChild(2).gameObject.GetComponent<Rigidbody>();
        rearFork = this.bikeObject.transform.GetChild(3).gameObject.GetComponent<Rigidbody>();
        rearWheel = this.bikeObject.transform.GetChild(0).gameObject.GetComponent<Rigidbody>();
        frontWheel = this.bikeObject.transform.GetChild(4).gameObject.GetComponent<Rigidbody>();
    }
	// Function to recall start methods on restart
	public void RecallStart ()
	{
		// Repeats Start's physics setup but does not run AssignWheelParameters again, so the
		// existing wheel and body references must still be valid.
		Input.multiTouchEnabled = true;
		crash = false;
		crashed = false;
		Physics.IgnoreCollision (frontWheel.GetComponent <Collider> (), body.GetComponent <Collider> ());
		Physics.IgnoreCollision (rearWheel.GetComponent <Collider> (), body.GetComponent <Collider> ());
		Physics.IgnoreLayerCollision (LayerMask.NameToLayer ("Motorcycle"), LayerMask.NameToLayer ("Ragdoll"), true);
		Physics.IgnoreLayerCollision (LayerMask.NameToLayer ("Motorcycle"), LayerMask.NameToLayer ("Motorcycle"), true);
		rearWheel.GetComponent <Rigidbody> ().maxAngularVelocity = speed;
		frontWheel.GetComponent <Rigidbody> ().maxAngularVelocity = speed;
	}
}
