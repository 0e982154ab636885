/*
 * Shows a board of number buttons 0 to 13, where a value is picked by pressing and releasing the
 * same button; the choice is stored in ZClass.ElArray[0]. The pick also fills ElArray[1..3] from
 * the other rows of PlayerCards, chooses who plays first, and slides the board toward y = 14. Taps
 * are ignored until SetBool runs 1.2 seconds after Start.
 */
using UnityEngine;

public class ElTablosu : MonoBehaviour 
{
	int el;
	bool lerpReady;
    Vector3 myDestination;
    public float speed;
    bool readyBool;
	bool tap;
	Vector3 standardPushVector = new Vector3(.85f,.85f,1f);

	/// <summary>
	/// Marks which button got a touch Began; a release counts only on a button that was pressed.
	/// </summary>
	bool[] tapBool = new bool[14];

	public GameObject[] numberPool = new GameObject[14];
	public GameObject pauseButton;

	void Start () 
    {
        myDestination = new Vector3(0, 14f, 0);
		Invoke("SetBool",1.2f);

		for (int i=0;i<14;i++)
		{
			tapBool[i] = false;
		}
	}

	void Update()
	{
		if (Input.touchCount > 0 && tap)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)) 
			{
				if (hit.collider.name != "blank" && hit.collider.name != "Background")
				{
					// Any other collider name must parse as an integer, or int.Parse throws.
					el = int.Parse(hit.collider.name);

					if(el <= 13 && el >= 0 && !lerpReady && tap)
					{
						if(Input.GetTouch(0).phase == TouchPhase.Began)
						{
							hit.collider.transform.localScale = standardPushVector;
							tapBool[el] = true;
						}
						else if(Input.GetTouch(0).phase == TouchPhase.Ended)
						{
							hit.collider.transform.localScale = Vector3.one;
							if(tapBool[el])
							{
							ZClass.ElArray[0] = el;
							tap = false;
							GetHands();
							GetFirstPlayer();
							lerpReady = true;	
							}
						}
					}
					else
					{
						// Touching anything else, or any touch after the pick, resets all buttons.
						for(int i=0;i<14;i++)
						{
							tapBool[i] = false;
							numberPool[i].transform.localScale = Vector3.one;
						}
					}
				}
				else
				{
					for(int i=0;i<14;i++)
					{
						tapBool[i] = false;
						numberPool[i].transform.localScale = Vector3.one;
					}
				}
			}
		}
		else if(!lerpReady)
		{
			for(int i=0;i<14;i++)
			{
				tapBool[i] = false;
				numberPool[i].transform.localScale = Vector3.one;
			}
		}

        if (lerpReady &&readyBool)
        {
            transform.position = Vector3.Lerp(transform.position, myDestination, Time.deltaTime * speed);
        }
	}


    void GetHands() // Finds and Sets the Hand Numbers for each player
    {
        int el = 0;
        for (int j = 1; j < 4; j++)
        {
            for (int i = 0; i < 13; i++)
            {
                // Per row: cards with rank 13 or more, plus half (rounded down) the cards in suit
                // 4, capped at 13. Example: 2 such cards and 5 of suit 4 give 2 + 2 = 4.
                if (ZClass.PlayerCards[j, i] % 100 >= 13)
                {
                    el++;
                }
            }
			el+=(ZClass.playerSuitCount[j,3])/2;

			if(el>13){el=13;}

            ZClass.ElArray[j] = el; //HAND NUMBERS FORMED HERE
            el = 0;
        }
    }

    void GetFirstPlayer() //Finds and Sets firstPlayer & playTurn for the first hand of the round
    {
        if (ZClass.firstPlayer == 0)
        {
            // Random.Range with ints excludes its maximum, so the first round starts at seat 1 to
            // 4; later rounds advance one seat, with 4 wrapping to 1.
            ZClass.playTurn = Random.Range(1, 5);
			ZClass.firstPlayer = ZClass.playTurn;
        }
        else
        {
            ZClass.firstPlayer++;
            if (ZClass.firstPlayer > 4)
            {
                ZClass.firstPlayer = 1;
            }
            ZClass.playTurn = ZClass.firstPlayer;
        }
    }

    void SetBool()
    {
        readyBool = true;
		tap = true;
    }
}
