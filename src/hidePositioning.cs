/*
 * Eases this object, expected to be named position1 or position3, toward a show or hide height
 * chosen each frame from ZClass.TeamMode, ZClass.kilit, ZClass.CardHide and ZClass.playTurn. Each
 * branch only reassigns the target, so a case that assigns nothing leaves the previous target in
 * place. Any TeamMode other than 1, 2 or 3 keeps the starting position. Every target has x 0 and z
 * -1.5.
 */
using UnityEngine;

public class hidePositioning : MonoBehaviour {
	public float speed;
	Vector3 myDes;
    /// <summary>
    /// Hiding moves each object further from y 0 than showing: position3 goes from 3.31 up to 5.00,
    /// and position1 from -3.12 down to -5.10.
    /// </summary>
    float p3Show = 3.31f;
    float p1Show = -3.12f;
    float p1Hide = -5.10f;
    float p3Hide = 5.00f;

	// Use this for initialization
	void Start () {
		// Starting from the current position means nothing moves until a branch assigns a target.
		myDes = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
        if (ZClass.TeamMode == 1)
        {
            // With kilit set, position3 is shown and position1 hidden, whatever the turn.
            if (ZClass.kilit == true)
            {
                if (gameObject.name == "position3")
                {
                    myDes = new Vector3(0, p3Show, -1.5f);
                }
                else if (gameObject.name == "position1")
                {
                    myDes = new Vector3(0, p1Hide, -1.5f);
                }
            }
            else if (ZClass.CardHide == 1)
            {
                if (gameObject.name == "position1")
                {
                    // This test is false inside the TeamMode 1 branch, so position1 keeps its
                    // previous target here.
                    if (ZClass.TeamMode != 1)
                    {
                        if (ZClass.playTurn == 1)
                        {
                            myDes = new Vector3(0, p1Hide, -1.5f);
                        }
                        else
                        {
                            myDes = new Vector3(0, p1Show, -1.5f);
                        }
                    }
                }
                else if (gameObject.name == "position3")
                {
                    // For the same reason only the else arm runs here, always showing position3.
                    if (ZClass.TeamMode != 1)
                    {
                        if (ZClass.playTurn == 3)
                        {
                            myDes = new Vector3(0, p3Hide, -1.5f);
                        }
                        else
                        {
                            myDes = new Vector3(0, p3Show, -1.5f);
                        }
                    }
                    else
                    {
                        myDes = new Vector3(0, p3Show, -1.5f);
                    }
                }
            }
            else
            {
                if (gameObject.name == "position3")
                {
                    myDes = new Vector3(0, p3Hide, -1.5f);
                }
                else if (gameObject.name == "position1")
                {
                    myDes = new Vector3(0, p1Hide, -1.5f);
                }
            }

        }

        else if (ZClass.TeamMode == 2)
        {
            // TeamMode 2 has no kilit case or hidden default, so when CardHide is not 1 both
            // targets stay as they were.
            if (ZClass.CardHide == 1)
            {
                if (gameObject.name == "position1")
                {
                    if (ZClass.TeamMode != 1)
                    {
                        // Each hand hides on its own player's turn: position1 on turn 1 and
                        // position3 on turn 3. Otherwise it shows.
                        if (ZClass.playTurn == 1)
                        {
                            myDes = new Vector3(0, p1Hide, -1.5f);
                        }
                        else
                        {
                            myDes = new Vector3(0, p1Show, -1.5f);
                        }
                    }
                }
                else if (gameObject.name == "position3")
                {
                    // Here TeamMode is 2, so this test is true and the else arm is never reached.
                    if (ZClass.TeamMode != 1)
                    {
                        if (ZClass.playTurn == 3)
                        {
                            myDes = new Vector3(0, p3Hide, -1.5f);
                        }
                        else
                        {
                            myDes = new Vector3(0, p3Show, -1.5f);
                        }
                    }
                    else
                    {
                        myDes = new Vector3(0, p3Show, -1.5f);
                    }
                }
            }
        }

        else if (ZClass.TeamMode == 3)
        {
            // TeamMode 3 follows the TeamMode 1 layout, except that the inner TeamMode checks
            // below pass, so under CardHide the turn decides.
            if (ZClass.kilit == true)
            {
                if (gameObject.name == "position3")
                {
                    myDes = new Vector3(0, p3Show, -1.5f);
                }
                else if (gameObject.name == "position1")
                {
                    myDes = new Vector3(0, p1Hide, -1.5f);
                }
            }
            else if (ZClass.CardHide == 1)
            {
                if (gameObject.name == "position1")
                {
                    if (ZClass.TeamMode != 1)
                    {
                        if (ZClass.playTurn == 1)
                        {
                            myDes = new Vector3(0, p1Hide, -1.5f);
                        }
                        else
                        {
                            myDes = new Vector3(0, p1Show, -1.5f);
                        }
                    }
                }
                else if (gameObject.name == "position3")
                {
                    if (ZClass.TeamMode != 1)
                    {
                        if (ZClass.playTurn == 3)
                        {
                            myDes = new Vector3(0, p3Hide, -1.5f);
                        }
                        else
                        {
                            myDes = new Vector3(0, p3Show, -1.5f);
                        }
                    }
                    else
                    {
                        myDes = new Vector3(0, p3Show, -1.5f);
                    }
                }
            }
            else
            {
                if (gameObject.name == "position3")
                {
                    myDes = new Vector3(0, p3Hide, -1.5f);
                }
                else if (gameObject.name == "position1")
                {
                    myDes = new Vector3(0, p1Hide, -1.5f);
                }
            }
        }
        // Lerp with a factor of Time.deltaTime*speed covers a fixed share of the remaining
        // distance each frame, so the movement eases out. At 60 fps with speed 6, that share is
        // 10% per frame.
        transform.position = Vector3.Lerp(transform.position,myDes,Time.deltaTime*speed);
	}
}
