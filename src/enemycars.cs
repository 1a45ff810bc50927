/*
 * Spawns enemy traffic from a pool through a coroutine that restarts itself. Each run picks a
 * random car and one of four lane depths, places an inactive car relative to the hero car and
 * activates it, then schedules the next run.
 */
using UnityEngine;
using System.Collections;

public class enemycars : MonoBehaviour {
	public static GameObject HeroCar;
	public GameObject[] enemyCarsArray;
	int R;
	GameObject runningCurve;
	/// <summary>
	/// Random.Range(0, maxCars) draws 0 to 7, so enemyCarsArray needs at least eight entries.
	/// </summary>
	int maxCars=8;
	public static int carposran;
	int Carsinright;
	int directionOfcars;
	private float[] carZpos=new float[4];
	public GameObject Alerter;
	int PrevCarPos;
	// Use this for initialization
	void Start () {
	// The first spawn waits 5 s, so HeroCar, looked up below, is already found by then.
	StartCoroutine(generateCar(5f));
		directionOfcars=colorChanger.mee.leftHand_Driving;
		for(int a=0;a<=3;a++){
			enemyCarsArray[a].gameObject.SetActive(false);
		}
		carZpos[0]=-5f;
		carZpos[1]=-1.5f;
		carZpos[2]=1.5f;
		carZpos[3]=5f;
		HeroCar=GameObject.Find("ChasisCollider");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	IEnumerator generateCar(float waitt){
		yield return new WaitForSeconds(waitt);
		print("heloooooooooooo");
		 R= Random.Range(0,maxCars);
		carposran= Random.Range(0,4);
		// A repeated lane is redrawn from lanes 2 and 3, which can still repeat.
		if(PrevCarPos==carposran){
			carposran= Random.Range(2,4);
		}
		// An active car gets one redraw; if the pick is still active, the run retries after 0.2 s.
		if(enemyCarsArray[R].activeSelf){
			R=Random.Range(0,maxCars);
		} 
		if(!enemyCarsArray[R].activeSelf){
			// In accelG or first-run mode cars appear 80 units ahead every 0.5 s. Otherwise the
			// Alerter marks the lane 5 units ahead, and the car starts 10 units behind, every 4 s.
			if(multitouchdemo.accelG || carControlls.firstRun){
				enemyCarsArray[R].gameObject.transform.position = new Vector3(HeroCar.gameObject.transform.position.x + 80, enemyCarsArray[R].gameObject.transform.position.y, carZpos[carposran]);
				StartCoroutine(generateCar(.5f));
			}
		else{

				Alerter.transform.position=new Vector3( HeroCar.gameObject.transform.position.x + 5, -0.1885536f, carZpos[carposran]);
				enemyCarsArray[R].gameObject.transform.position = new Vector3(HeroCar.gameObject.transform.position.x - 10, enemyCarsArray[R].gameObject.transform.position.y, carZpos[carposran]);
				StartCoroutine(generateCar(4f));
			}
			enemyCarsArray[R].gameObject.SetActive(true);
			PrevCarPos=carposran;
	}else{
		StartCoroutine(generateCar(.2f));
	}
}
}
