/*
 * Requests a rewarded video by setting UnityAdsExample.Num to 1 and UnityAdsExample.on; LateUpdate
 * disables the button while that flag, TGSDK_obj.on or its own on is set, and nothing here clears
 * its own on.
 */
using UnityEngine;

public class UI_video_button : MonoBehaviour
{
    private bool on;

    // Use this for initialization
    void Start ()
    {
        on = false;
    }

    // Update is called once per frame
    void LateUpdate ()
    {
        if(!UnityAdsExample.on && !TGSDK_obj.on && !on)
        {
            GetComponent<UIButton>().isEnabled = true;
        }

        if(UnityAdsExample.on || TGSDK_obj.on || on)
        {
            GetComponent<UIButton>().isEnabled = false;
        }
	}

    void OnClick()
    {
        if(!UnityAdsExample.on)
        {
            on = true;
            UnityAdsExample.Num = 1;
            UnityAdsExample.on = true;
        }
    }
}
