/*
 * Moves one pooled enemy car along x and returns it to the pool when it is too far from the hero
 * car. Each frame it checks the range, then sets the x velocity at carControlls.EnemyCarSpeed by
 * lane side, with a y velocity of -2.
 */
using UnityEngine;

public class enemycarMovement : MonoBehaviour {
	/// <summary>
	/// Private and never assigned, so it keeps its default 0 and only the == 0 branches act.
	/// </summary>
	int directionOfEnemies;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			// Out of range means the hero is more than 20 units ahead in x, or the car is 200 or
			// more units ahead.
			if(enemycars.HeroCar.gameObject.transform.position.x>transform.position.x+20f || transform.position.x>=enemycars.HeroCar.gameObject.transform.position.x+200){
				gameObject.SetActive(false);
				GetComponent<Rigidbody>().velocity=Vector3.zero;
				GetComponent<Rigidbody>().angularVelocity=Vector3.zero;
			}
		// Outside accelG and first-run mode the forward limit tightens to 100 units.
		if(!multitouchdemo.accelG && !carControlls.firstRun){
			if(transform.position.x>=enemycars.HeroCar.gameObject.transform.position.x+100){
				gameObject.SetActive(false);
				GetComponent<Rigidbody>().velocity=Vector3.zero;
				GetComponent<Rigidbody>().angularVelocity=Vector3.zero;
			}
		}

		// Cars with negative z drive toward -x, cars with positive z toward +x, and cars at z
		// exactly 0 keep their velocity. For example, with EnemyCarSpeed 30 a car at z -1.5 is
		// reset to (-30, -2, 0) unless it already moves faster toward -x.
		if (transform.position.z < 0f) {
			if (directionOfEnemies == 0) {
				if (GetComponent<Rigidbody>().velocity.x >= -carControlls.EnemyCarSpeed) {
					GetComponent<Rigidbody>().velocity = new Vector3 (-1f * carControlls.EnemyCarSpeed, -2f, 0f);
				}				
			}
			if (directionOfEnemies == 1) {
				if (GetComponent<Rigidbody>().velocity.x <= carControlls.EnemyCarSpeed) {
					GetComponent<Rigidbody>().velocity = new Vector3 (directionOfEnemies * carControlls.EnemyCarSpeed, -2f, 0f);
				  
				}
				
			}
		}
		if (GetComponent<Rigidbody>().velocity.x <= carControlls.EnemyCarSpeed) {
			if (transform.position.z > 0f) {
				if (directionOfEnemies == 0) {
					if (GetComponent<Rigidbody>().velocity.x >= -carControlls.EnemyCarSpeed) {
						GetComponent<Rigidbody>().velocity = new Vector3 (1f * carControlls.EnemyCarSpeed, -2f, 0f);
					}				
				}
				if (directionOfEnemies == 1) {
					if (GetComponent<Rigidbody>().velocity.x <= carControlls.EnemyCarSpeed) {
						GetComponent<Rigidbody>().velocity = new Vector3 (-directionOfEnemies * carControlls.EnemyCarSpeed, -2f, 0f);
				   
					}
				
				}
			}
		}
      }
}
