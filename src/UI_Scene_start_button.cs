/*
 * Drives the buttons of a map-select screen through static state on UI_Scene_start: Num 1 to 9
 * pick a map by writing Map_ID, and Num 0 is the action button for whichever map Map_ID names.
 * Each LateUpdate, the action button reads that map's owned flag, Gold and unlock price to choose
 * its label and enabled state. A click on it either sets Start_on when the map is owned or, for
 * maps 2 to 9, pays the unlock price from Gold and saves the flag and balance to PlayerPrefs.
 * Every accepted click also starts a 0.5 s lockout through on and timer.
 */
using UnityEngine;

public class UI_Scene_start_button : MonoBehaviour
{
    /// <summary>
    /// Selects the role: 0 is the start or unlock button, and 1 to 9 select that map; any other
    /// value only sets the click flags in OnClick and never touches the label.
    /// </summary>
    public int Num;
    /// <summary>
    /// Set by an accepted click and cleared by LateUpdate after 0.5 s; while it is set, OnClick
    /// ignores clicks.
    /// </summary>
    private bool on;
    /// <summary>
    /// Seconds since the click that set on; it only advances while on is set and is reset to 0 when
    /// the lockout ends.
    /// </summary>
    private float timer;

    /// <summary>
    /// Text target for the action button; it is written only when Num is 0 and Map_ID is 1 to 9.
    /// </summary>
    public UILabel label_use;

    // Use this for initialization
    void Start()
    {
        on = false;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Lockout example: at 60 fps deltaTime is about 0.0167, so about 30 frames pass before
        // timer reaches 0.5 and on is cleared.
        if (on)
        {
            // For Num 0 the map switch below runs later in this same frame and writes isEnabled
            // again, so for that button the map state decides what the player sees.
            GetComponent<UIButton>().isEnabled = false;
            timer += Time.deltaTime;
            if (timer >= 0.5)
            {
                timer = 0;
                on = false;
                GetComponent<UIButton>().isEnabled = true;
            }
        }

        // Only Num 0 updates its label here; the map buttons get nothing but the lockout above.
        switch (Num)
        {
            case 0:
                // A Map_ID outside 1 to 9 matches no case, so the label and enabled state keep
                // their last values.
                switch (UI_Scene_start.Map_ID)
                {
				    // Map 1 is shown as startable without checking Level_1_have or Gold.
				    case 1:
					  label_use.text = "开始";
					  GetComponent<UIButton>().isEnabled = true;
					break;
				    case 2:
					  // Maps 2 to 9 each follow this pattern with their own fields: a map that is
					  // not owned shows the unlock text or the not-enough text, chosen by
					  // comparing Gold with its price, and an owned map shows the start text. A
					  // have value other than 0 or 1 matches neither branch and leaves the label
					  // as it was.
					  if(UI_Scene_start.Level_2_have == 0)
					  {
						  // The two checks split on the same unlock price, so exactly one runs.
						  if(UI_Scene_start.Gold >= UI_Scene_start.Level_2_UnLock)
						  {
							  // Example: Gold 300 and Level_2_UnLock 200 give the unlock text with
							  // the button enabled; Gold 150 falls to the check below and disables
							  // it.
							  label_use.text = "解锁";
							  GetComponent<UIButton>().isEnabled = true;
						  }
						  if(UI_Scene_start.Gold < UI_Scene_start.Level_2_UnLock)
						  {
							  label_use.text = "条件不足";
							  GetComponent<UIButton>().isEnabled = false;
						  }
					  }
					  
					  if(UI_Scene_start.Level_2_have == 1)
					  {
                          label_use.text = "开始";
                          GetComponent<UIButton>().isEnabled = true;
					  }
					break;
					case 3:
					  if(UI_Scene_start.Level_3_have == 0)
					  {
						  if(UI_Scene_start.Gold >= UI_Scene_start.Level_3_UnLock)
						  {
							  label_use.text = "解锁";
							  GetComponent<UIButton>().isEnabled = true;
						  }
						  if(UI_Scene_start.Gold < UI_Scene_start.Level_3_UnLock)
						  {
							  label_use.text = "条件不足";
							  GetComponent<UIButton>().isEnabled = false;
						  }
					  }
					  
					  if(UI_Scene_start.Level_3_have == 1)
					  {
                          label_use.text = "开始";
                          GetComponent<UIButton>().isEnabled = true;
					  }
					break;
					case 4:
					  if(UI_Scene_start.Level_4_have == 0)
					  {
						  if(UI_Scene_start.Gold >= UI_Scene_start.Level_4_UnLock)
						  {
							  label_use.text = "解锁";
							  GetComponent<UIButton>().isEnabled = true;
						  }
						  if(UI_Scene_start.Gold < UI_Scene_start.Level_4_UnLock)
						  {
							  label_use.text = "条件不足";
							  GetComponent<UIButton>().isEnabled = false;
						  }
					  }
					  
					  if(UI_Scene_start.Level_4_have == 1)
					  {
                          label_use.text = "开始";
                          GetComponent<UIButton>().isEnabled = true;
					  }
					break;
					case 5:
					  if(UI_Scene_start.Level_5_have == 0)
					  {
						  if(UI_Scene_start.Gold >= UI_Scene_start.Level_5_UnLock)
						  {
							  label_use.text = "解锁";
							  GetComponent<UIButton>().isEnabled = true;
						  }
						  if(UI_Scene_start.Gold < UI_Scene_start.Level_5_UnLock)
						  {
							  label_use.text = "条件不足";
							  GetComponent<UIButton>().isEnabled = false;
						  }
					  }
					  
					  if(UI_Scene_start.Level_5_have == 1)
					  {
                          label_use.text = "开始";
                          GetComponent<UIButton>().isEnabled = true;
					  }
					break;
					case 6:
					  if(UI_Scene_start.Level_6_have == 0)
					  {
						  if(UI_Scene_start.Gold >= UI_Scene_start.Level_6_UnLock)
						  {
							  label_use.text = "解锁";
							  GetComponent<UIButton>().isEnabled = true;
						  }
						  if(UI_Scene_start.Gold < UI_Scene_start.Level_6_UnLock)
						  {
							  label_use.text = "条件不足";
							  GetComponent<UIButton>().isEnabled = false;
						  }
					  }
					  
					  if(UI_Scene_start.Level_6_have == 1)
					  {
                          label_use.text = "开始";
                          GetComponent<UIButton>().isEnabled = true;
					  }
					break;
					case 7:
					  if(UI_Scene_start.Level_7_have == 0)
					  {
						  if(UI_Scene_start.Gold >= UI_Scene_start.Level_7_UnLock)
						  {
							  label_use.text = "解锁";
							  GetComponent<UIButton>().isEnabled = true;
						  }
						  if(UI_Scene_start.Gold < UI_Scene_start.Level_7_UnLock)
						  {
							  label_use.text = "条件不足";
							  GetComponent<UIButton>().isEnabled = false;
						  }
					  }
					  
					  if(UI_Scene_start.Level_7_have == 1)
					  {
                          label_use.text = "开始";
                          GetComponent<UIButton>().isEnabled = true;
					  }
					break;
					case 8:
					  if(UI_Scene_start.Level_8_have == 0)
					  {
						  if(UI_Scene_start.Gold >= UI_Scene_start.Level_8_UnLock)
						  {
							  label_use.text = "解锁";
							  GetComponent<UIButton>().isEnabled = true;
						  }
						  if(UI_Scene_start.Gold < UI_Scene_start.Level_8_UnLock)
						  {
							  label_use.text = "条件不足";
							  GetComponent<UIButton>().isEnabled = false;
						  }
					  }
					  
					  if(UI_Scene_start.Level_8_have == 1)
					  {
                          label_use.text = "开始";
                          GetComponent<UIButton>().isEnabled = true;
					  }
					break;
					case 9:
					  if(UI_Scene_start.Level_9_have == 0)
					  {
						  if(UI_Scene_start.Gold >= UI_Scene_start.Level_9_UnLock)
						  {
							  label_use.text = "解锁";
							  GetComponent<UIButton>().isEnabled = true;
						  }
						  if(UI_Scene_start.Gold < UI_Scene_start.Level_9_UnLock)
						  {
							  label_use.text = "条件不足";
							  GetComponent<UIButton>().isEnabled = false;
						  }
					  }
					  
					  // Map 9 is the last case handled; adding a map needs a matching case both in
					  // this switch and in OnClick.
					  if(UI_Scene_start.Level_9_have == 1)
					  {
						  label_use.text = "开始";
						  GetComponent<UIButton>().isEnabled = true;
					  }
					break;
			}
			break;
        }
    }

    /// <summary>
    /// Runs on a click, and accepts it only outside the lockout and before any map has been
    /// started.
    /// </summary>
    void OnClick()
    {
        // Once Start_on is true, every one of these buttons ignores clicks, because they all check
        // the same static flag.
        if (!on && !UI_Scene_start.Start_on)
        {
            on = true;
            // Set for every accepted click, including map selection and an unlock the player
            // cannot afford.
            UI_Scene_start.Map_ReTurn_on = true;
            switch (Num)
            {
                case 0:
                    switch (UI_Scene_start.Map_ID)
                    {
                        case 1:
                            // Map 1 has no unlock path here: if Level_1_have is not 1, the click
                            // does nothing beyond starting the lockout.
                            if (UI_Scene_start.Level_1_have == 1)
                            {
                                UI_Scene_start.Start_on = true;
                            }
                            break;
						case 2:
							// The owned check comes before the unlock, so a click that unlocks map
							// 2 does not also start it; setting Start_on takes a second click
							// after the 0.5 s lockout.
							if (UI_Scene_start.Level_2_have == 1)
							{
								UI_Scene_start.Start_on = true;
							}

							if(UI_Scene_start.Level_2_have == 0)
							{
								// Gold cannot go negative here; what remains is saved with the
								// unlock flag.
								if (UI_Scene_start.Gold >= UI_Scene_start.Level_2_UnLock)
								{
									// Example: Gold 300 and a price of 200 leave 100; Gold of
									// exactly 200 is accepted and leaves 0.
									UI_Scene_start.Gold = UI_Scene_start.Gold - UI_Scene_start.Level_2_UnLock;
									UI_Scene_start.Level_2_have = 1;
									// The unlock flag and the new gold are written to PlayerPrefs
									// so both persist.
									PlayerPrefs.SetInt("Level_2_have", 1);

									PlayerPrefs.SetInt("Gold", UI_Scene_start.Gold);
								}
							}
							break;

						// Maps 3 to 9 repeat map 2's logic, each with its own owned flag, price
						// and PlayerPrefs key.
						case 3:
							if (UI_Scene_start.Level_3_have == 1)
							{
								UI_Scene_start.Start_on = true;
							}

							if(UI_Scene_start.Level_3_have == 0)
							{
								if (UI_Scene_start.Gold >= UI_Scene_start.Level_3_UnLock)
								{
									UI_Scene_start.Gold = UI_Scene_start.Gold - UI_Scene_start.Level_3_UnLock;
									UI_Scene_start.Level_3_have = 1;
									PlayerPrefs.SetInt("Level_3_have", 1);

									PlayerPrefs.SetInt("Gold", UI_Scene_start.Gold);
								}
							}
							break;

						case 4:
							if (UI_Scene_start.Level_4_have == 1)
							{
								UI_Scene_start.Start_on = true;
							}

							if(UI_Scene_start.Level_4_have == 0)
							{
								if (UI_Scene_start.Gold >= UI_Scene_start.Level_4_UnLock)
								{
									UI_Scene_start.Gold = UI_Scene_start.Gold - UI_Scene_start.Level_4_UnLock;
									UI_Scene_start.Level_4_have = 1;
									PlayerPrefs.SetInt("Level_4_have", 1);

									PlayerPrefs.SetInt("Gold", UI_Scene_start.Gold);
								}
							}
							break;

						case 5:
							if (UI_Scene_start.Level_5_have == 1)
							{
								UI_Scene_start.Start_on = true;
							}

							if(UI_Scene_start.Level_5_have == 0)
							{
								if (UI_Scene_start.Gold >= UI_Scene_start.Level_5_UnLock)
								{
									UI_Scene_start.Gold = UI_Scene_start.Gold - UI_Scene_start.Level_5_UnLock;
									UI_Scene_start.Level_5_have = 1;
									PlayerPrefs.SetInt("Level_5_have", 1);

									PlayerPrefs.SetInt("Gold", UI_Scene_start.Gold);
								}
							}
							break;

						case 6:
							if (UI_Scene_start.Level_6_have == 1)
							{
								UI_Scene_start.Start_on = true;
							}

							if(UI_Scene_start.Level_6_have == 0)
							{
								if (UI_Scene_start.Gold >= UI_Scene_start.Level_6_UnLock)
								{
									UI_Scene_start.Gold = UI_Scene_start.Gold - UI_Scene_start.Level_6_UnLock;
									UI_Scene_start.Level_6_have = 1;
									PlayerPrefs.SetInt("Level_6_have", 1);

									PlayerPrefs.SetInt("Gold", UI_Scene_start.Gold);
								}
							}
							break;

						case 7:
							if (UI_Scene_start.Level_7_have == 1)
							{
								UI_Scene_start.Start_on = true;
							}

							if(UI_Scene_start.Level_7_have == 0)
							{
								if (UI_Scene_start.Gold >= UI_Scene_start.Level_7_UnLock)
								{
									UI_Scene_start.Gold = UI_Scene_start.Gold - UI_Scene_start.Level_7_UnLock;
									UI_Scene_start.Level_7_have = 1;
									PlayerPrefs.SetInt("Level_7_have", 1);

									PlayerPrefs.SetInt("Gold", UI_Scene_start.Gold);
								}
							}
							break;

						case 8:
							if (UI_Scene_start.Level_8_have == 1)
							{
								UI_Scene_start.Start_on = true;
							}

							if(UI_Scene_start.Level_8_have == 0)
							{
								if (UI_Scene_start.Gold >= UI_Scene_start.Level_8_UnLock)
								{
									UI_Scene_start.Gold = UI_Scene_start.Gold - UI_Scene_start.Level_8_UnLock;
									UI_Scene_start.Level_8_have = 1;
									PlayerPrefs.SetInt("Level_8_have", 1);

									PlayerPrefs.SetInt("Gold", UI_Scene_start.Gold);
								}
							}
							break;

						case 9:
							if (UI_Scene_start.Level_9_have == 1)
							{
								UI_Scene_start.Start_on = true;
							}

							if(UI_Scene_start.Level_9_have == 0)
							{
								if (UI_Scene_start.Gold >= UI_Scene_start.Level_9_UnLock)
								{
									UI_Scene_start.Gold = UI_Scene_start.Gold - UI_Scene_start.Level_9_UnLock;
									UI_Scene_start.Level_9_have = 1;
									PlayerPrefs.SetInt("Level_9_have", 1);

									PlayerPrefs.SetInt("Gold", UI_Scene_start.Gold);
								}
							}
							break;
					}
					break;

                // Map buttons only set Map_ID; the action button's next LateUpdate then shows that
                // map's state.
                case 1:
                    UI_Scene_start.Map_ID = 1;
                    break;
				case 2:
                    UI_Scene_start.Map_ID = 2;
                    break;
				case 3:
                    UI_Scene_start.Map_ID = 3;
                    break;
				case 4:
                    UI_Scene_start.Map_ID = 4;
                    break;
				case 5:
                    UI_Scene_start.Map_ID = 5;
                    break;
				case 6:
                    UI_Scene_start.Map_ID = 6;
                    break;
				case 7:
                    UI_Scene_start.Map_ID = 7;
                    break;
				case 8:
                    UI_Scene_start.Map_ID = 8;
                    break;
				case 9:
                    UI_Scene_start.Map_ID = 9;
                    break;
            }
        }
    }
}
