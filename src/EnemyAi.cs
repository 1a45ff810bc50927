/*
 * Drives a rival car from the gear timings and torques of its opponentGearBox component.
 * ChangetheopponentGears starts a chain of iTween moves on a dummy GUI texture, and each finished
 * move raises dallelix through completetween and changeGears. Each frame, Update reads dallelix to
 * set the torque on all four wheel colliders. Once lvlcomplete.winneris holds a winner it brakes
 * instead, and it also slides a marker by the car's x position and spins the wheel meshes. Start
 * must run before the timer chain, because it finds the dummy texture that the tweens move.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Rival car: gear index dallelix advances on timers, and Update drives all four wheel colliders with
/// that gear's torque.
/// </summary>
public class EnemyAi : MonoBehaviour {
	private float DistanceBtwnPoliceNtheif;
	float randomSpeedForEnemy;
	public static EnemyAi mee;
	float gg;
	public static float Opponentspeed = 20.0f;
	float acualBoostSpeed = 0;
	bool slowdownSpeedAfterBooster=false;
	
	public static bool opponentBoosterIs=false;
	
	public GameObject wheelFLTrans;
	public GameObject wheelFRTrans;
	public GameObject wheelRLTrans ;
	public GameObject WheelRRTrans;
	
	GUITexture dummyy;
	
	float directionx;
	float directiony;
	float directionz;
	
	public bool xdirec;
	
	public bool ydirec;
	
	public bool Zdirec;
	
	public WheelCollider[] EnemyWcollider;
	
	public int dallelix;
	
	public static float Maxenemyspeed;
	
	float boostSpeed=50.0f;
	
	float normalSpeed=50.0f;
	
	bool runonce=true;
	
	float amounttomove = 0;	
	
	bool makeitslerp = false;
	
	public bool controls=true;
	
	/// <summary>
	/// Resets the shared Maxenemyspeed and publishes this instance through the static mee so other
	/// scripts can reach it.
	/// </summary>
	void Start () {
		Maxenemyspeed = 0.0f;
		dummyy = GUIItils.FindAndFit("dummy");
		mee = this;
		controls = true;
		directionx = 0;
		directiony = 0;
		directionz = 0;
		
	}
	
	/// <summary>
	/// Starts the gear timer. The tween on the dummy texture lasts carGearboxes[dallelix] seconds and
	/// then calls completetween.
	/// </summary>
	public void ChangetheopponentGears() {
		iTween.MoveTo(dummyy.gameObject,iTween.Hash("x",0,"time", this.GetComponent<opponentGearBox>().carGearboxes[dallelix],"onComplete","completetween","onCompleteTarget",this.gameObject));
	}
	
	/// <summary>
	/// iTween calls this by its name string through onComplete, so renaming it silently ends the
	/// gear chain.
	/// </summary>
	void completetween() {
		StartCoroutine(changeGears(0));
		
	}
	
	/// <summary>
	/// Snaps the dummy back to y 2.31 at once and moves to the next gear. Past the last entry dallelix
	/// is stepped back, so with 4 timings it stays at 3 and no further timer starts.
	/// </summary>
	IEnumerator changeGears(float delay){
		yield return new WaitForSeconds(delay);
		iTween.MoveTo(dummyy.gameObject, iTween.Hash("y", 2.31f, "time", 0,"delay",0));
		dallelix+=1;
		// This bound keeps dallelix a valid index here. Update indexes SpeedOnGears with the same
		// value, so that array needs at least as many entries as carGearboxes.
		if(this.GetComponent<opponentGearBox>().carGearboxes.Length > dallelix)
			iTween.MoveTo(dummyy.gameObject,iTween.Hash("x",0,"time", this.GetComponent<opponentGearBox>().carGearboxes[dallelix],"onComplete","completetween","onCompleteTarget",this.gameObject));
		else
			dallelix-=1;
	}
	
	void OnCollisionEnter(Collision obj){
	}
	
	void Update () {

		// Until camfollow.GameStartNow is set, or while stoppedforhelp holds, no torque is applied
		// and the wheel meshes do not spin.
		if(camfollow.GameStartNow && !SpeedometerDallelix.stoppedforhelp )
		{
			// In gear 0 the torque is set whatever lvlcomplete.winneris holds; only later gears
			// reach the braking branch.
			if(dallelix==0){
				EnemyWcollider[0].motorTorque = this.GetComponent<opponentGearBox>().SpeedOnGears[dallelix];
				EnemyWcollider[1].motorTorque = this.GetComponent<opponentGearBox>().SpeedOnGears[dallelix];
				EnemyWcollider[2].motorTorque = this.GetComponent<opponentGearBox>().SpeedOnGears[dallelix];
				EnemyWcollider[3].motorTorque = this.GetComponent<opponentGearBox>().SpeedOnGears[dallelix];
			}
			else{
				print(carControlls.gearNum+" : "+dallelix+" gear number "+lvlcomplete.winneris);
				if(lvlcomplete.winneris!="none"){
					// Brakes only while moving toward +x. Each frame velocity moves by deltaTime*5
					// of the way toward (x-25, -2, 0); at 60 fps that is about 0.083 of the gap.
					if(rigidbody.velocity.x >0){
					print ("applybrakes "+lvlcomplete.winneris);
					
					rigidbody.velocity = Vector3.Lerp(rigidbody.velocity, new Vector3(rigidbody.velocity.x - 25, -2, 0), Time.deltaTime * 5);
					EnemyWcollider[0].brakeTorque = 10;
					EnemyWcollider[1].brakeTorque = 10;
					EnemyWcollider[2].brakeTorque = 10;
					EnemyWcollider[3].brakeTorque = 10;
					}
				}
				else{
					EnemyWcollider[0].motorTorque = this.GetComponent<opponentGearBox>().SpeedOnGears[dallelix];
					EnemyWcollider[1].motorTorque = this.GetComponent<opponentGearBox>().SpeedOnGears[dallelix];
					EnemyWcollider[2].motorTorque = this.GetComponent<opponentGearBox>().SpeedOnGears[dallelix];
					EnemyWcollider[3].motorTorque = this.GetComponent<opponentGearBox>().SpeedOnGears[dallelix];
				}				
				// Maxenemyspeed is not updated while dallelix is 0.
				Maxenemyspeed  =	this.GetComponent<opponentGearBox>().SpeedOnGears[dallelix];
			}
				
				if(lvlcomplete.winneris=="none" && !SpeedometerDallelix.engineStalled ){
					// Only x of the marker changes: 0.21 + x/(TrackWidth*1.8). For example,
					// TrackWidth 100 and x 90 give 0.21 + 0.5 = 0.71.
					camfollow.mee.opponentRef.transform.position = new Vector3(0.21f + transform.position.x/(camfollow.TrackWidth * 1.8f), camfollow.mee.opponentRef.transform.position.y, camfollow.mee.opponentRef.transform.position.z);
				}
				
				// One axis is set per frame, with xdirec checked first and z as the default. The
				// other direction fields keep their last values, which start at zero. The angle
				// per frame is the negated x velocity in degrees, not scaled by deltaTime.
				if(xdirec==true){
	                directionx = -rigidbody.velocity.x;
				}
				else if(ydirec==true){
	                directiony = -rigidbody.velocity.x;
				}
				else{
	                directionz = -rigidbody.velocity.x;
				}
				wheelFLTrans.transform.Rotate(directionx,directiony,directionz);
				wheelFRTrans.transform.Rotate(directionx,directiony,directionz);
				wheelRLTrans.transform.Rotate(directionx,directiony,directionz);
				WheelRRTrans.transform.Rotate(directionx,directiony,directionz);
		}
		
	}
}
