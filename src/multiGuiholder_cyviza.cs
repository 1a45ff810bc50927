/*
 * Each instance is one opponent button on the stage map. It works out its opponent number from its
 * GameObject name and the chosen stage, and shows a locked, next or cleared texture based on the
 * saved unlock count. Clicking a playable button shows that opponent's car and starts the track
 * after 0.8 seconds. The static prevObject and currentOpponentNumber are shared across all buttons
 * and with the race scene.
 */
using UnityEngine;

public class multiGuiholder_cyviza : MonoBehaviour {
	public static multiGuiholder_cyviza mee=null;
	public Texture2D[] multi_texture;
	/// <summary>
	/// This gives the road path for each of the 20 opponents and is read with opponentNumber - 1.
	/// </summary>
	int[] trackNumber=new int[]{0,4,1,3,2,1,0,3,2,4,2,4,2,1,0,1,2,0,4,2};
	int opponentNumber=0;
	// Use this for initialization
	public static GameObject prevObject;
	public static int currentOpponentNumber;
	void Start () 
	{
		mee=this;
		// The characters after the first eight of the name are parsed as the opponent number. A
		// name that does not match this pattern throws in int.Parse or Substring.
		string sbstr=name.Substring(8,name.Length-8);
		if (tag == "Theif")
		{
			sbstr = name.Substring(9, name.Length - 9);
			if (tag == "Theif")
			{
				// A Theif-tagged button is not parsed. It is fixed to 5, the last opponent of the
				// first stage.
				opponentNumber = 5;
			}
		}
		else
		{
			opponentNumber = int.Parse(sbstr);
		}
		if (DragRaceMenu.comingfor=="stage2btn")
		{
			// Later stages shift the number by 5 per stage, so button 3 on stage 2 becomes 8. The
			// Theif button becomes 10, 15 or 20.
			opponentNumber+=5;
			if (tag == "Theif")
			{
				opponentNumber = 10;
			}
		}
		else if(DragRaceMenu.comingfor=="stage3btn")
		{
			opponentNumber+=10;
			if (tag == "Theif")
			{
				opponentNumber = 15;
			}
		}
		else if(DragRaceMenu.comingfor=="stage4btn")
		{
			opponentNumber+=15;
			if (tag == "Theif")
			{
				opponentNumber = 20;
			}
		}
		DragRaceMenu.OpponentsClearedNum = PlayerPrefs.GetInt(gameEnum.UnlockedLevels);
		print (DragRaceMenu.tournamentNumber+"  ::  "+DragRaceMenu.OpponentsClearedNum + "  ::prefabs >> "+PlayerPrefs.GetInt(gameEnum.UnlockedLevels)+"  :: "+name+" :: "+opponentNumber);
		// A boss button of the current tournament whose number has not yet been cleared becomes
		// prevObject.
		if (name=="stage"+DragRaceMenu.tournamentNumber+"btnboss" && opponentNumber>=DragRaceMenu.OpponentsClearedNum)
		{
			prevObject=gameObject;
			print (prevObject.name+"   name"+opponentNumber);
		}
		// Texture 2 means cleared, 1 means the next playable opponent, and 0 means locked. With 7
		// cleared, opponent 7 gets 2, opponent 8 gets 1, and opponent 9 gets 0.
		if (DragRaceMenu.OpponentsClearedNum>=opponentNumber)
		{
			guiTexture.texture=multi_texture[2];
		}
		else if(DragRaceMenu.OpponentsClearedNum==opponentNumber-1)
		{
			guiTexture.texture=multi_texture[1];
			prevObject=gameObject;
		}
		
		else
		{
			guiTexture.texture=multi_texture[0];
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnMouseDown()
	{
		print (DragRaceMenu.OpponentsClearedNum+" clearedd ?? ::"+opponentNumber);
				// Only cleared opponents and the single next one can be clicked.
				if (DragRaceMenu.OpponentsClearedNum>=opponentNumber-1)
				{
					print (DragRaceMenu.OpponentsClearedNum+" clearedd ::"+guiTexture.texture);
					print (DragRaceMenu.comingfor+"  start level "+name);
					iTween.PunchScale(guiTexture.gameObject,iTween.Hash("x",0.05f,
					                                                       "y", 0.05f,
					                                                      "time", 1));
					guiTexture.texture=multi_texture[1];
					prevObject=gameObject;
					foreach (GameObject car in selectOpponent.mee.AllCarsOpponents)
					{
						car.SetActive(false);
					}
					
					// The opponent car list is zero-based, so opponent 8 turns on element 7.
					selectOpponent.mee.AllCarsOpponents[opponentNumber-1].SetActive(true);
					
					print ("opponent to be played "+opponentNumber);
					Invoke("startgame",0.8f);
			
				}

	}
    void startgame()
    {
		// The zero-based index stored here is what the race scene compares with the saved unlock
		// count.
		currentOpponentNumber = opponentNumber - 1;
		AllPaths.roadPathIndex=trackNumber[opponentNumber-1];
		print ("current opponent number "+currentOpponentNumber);
        selectOpponent.mee.startTrack();
    }
}
