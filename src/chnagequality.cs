/*
 * Restores the saved sound, graphics-quality and control-scheme choices from PlayerPrefs when the
 * menu starts, and provides click handlers that change each choice and store it under the same
 * key. Each group of three toggles works as a one-of-three selector: the chosen toggle is switched
 * on and made non-interactable, and the other two are switched off and enabled. Start and the
 * handlers set the same states, so their integer codes must stay matched.
 */
using UnityEngine;
using UnityEngine.UI;

public class chnagequality : MonoBehaviour 
{
	public Toggle low,simple,high;
	public GameObject myplane;
	public Toggle ButtonOption;
	public Toggle TiltOption;
	public Toggle SteerOption;
	public GameObject soundoffbtn, soundonbtn;

	void Start()
	{
		// Sound code 1 means muted and 2 means playing. A missing key reads as 2, so audio starts
		// unmuted. Any other stored value leaves the listener and both buttons untouched.
		int getsoundstate = PlayerPrefs.GetInt ("sound", 2);
		if (getsoundstate == 1) 
		{
			AudioListener.pause = true;
			soundonbtn.SetActive (true);
			soundoffbtn.SetActive (false);
		}
		if (getsoundstate == 2) {
			AudioListener.pause = false;
			soundonbtn.SetActive (false);
			soundoffbtn.SetActive (true);
		}

		// Stored quality codes 1, 2 and 3 map to QualitySettings levels 0, 2 and 4. A missing key
		// reads as 2, which selects level 2, and any other value changes nothing.
		int getstate = PlayerPrefs.GetInt("selectedQuality", 2);
		if(getstate == 1)
		{
			low.isOn = true;
			simple.isOn = false;
			high.isOn = false;
			QualitySettings.SetQualityLevel(0);
			low.interactable = false;
			simple.interactable = true;
			high.interactable = true;
		}
		else if(getstate == 2)
		{
			simple.isOn = true;
			low.isOn = false;
			high.isOn = false;
			QualitySettings.SetQualityLevel(2);
			simple.interactable= false;
			low.interactable= true;
			high.interactable= true;

		}
		else if(getstate == 3)
		{
			high.isOn = true;
			low.isOn = false;
			simple.isOn = false;
			QualitySettings.SetQualityLevel(4);
			high.interactable= false;
			low.interactable= true;
			simple.interactable= true;

		}

		// Control codes are 1 for steering, 2 for buttons and 3 for tilt. Each branch writes its
		// code back, so a missing key, read as 2, gets saved as 2.
		int getIntialState = PlayerPrefs.GetInt ("Controls", 2);
		if (getIntialState == 1) {
			SteerOption.isOn = true;
			ButtonOption.isOn = false;
			TiltOption.isOn = false;
			SteerOption.interactable = false;
			ButtonOption.interactable = true;
			TiltOption.interactable = true;
			PlayerPrefs.SetInt("Controls", 1);
		} else if (getIntialState == 2) {
			ButtonOption.isOn = true;
			TiltOption.isOn = false;
			SteerOption.isOn = false;
			ButtonOption.interactable = false;
			TiltOption.interactable = true;
			SteerOption.interactable = true;
			PlayerPrefs.SetInt("Controls", 2);
		} else if (getIntialState == 3) {
			TiltOption.isOn = true;
			ButtonOption.isOn = false;
			SteerOption.isOn = false;
			TiltOption.interactable = false;
			ButtonOption.interactable = true;
			SteerOption.interactable = true;
			PlayerPrefs.SetInt ("Controls", 3);

		}

	}
	/// <summary>
	/// Writes the same code and level as the getstate == 1 branch in Start, so a choice made here
	/// is restored the same way next time.
	/// </summary>
	public void lowtoggle()
	{
		PlayerPrefs.SetInt("selectedQuality", 1);
		QualitySettings.SetQualityLevel(0);
		low.isOn = true;
		simple.isOn = false;
		high.isOn = false;
		low.interactable= false;
		simple.interactable= true;
		high.interactable= true;
	}
	public void simpletoggle()
	{
		PlayerPrefs.SetInt("selectedQuality", 2);
		simple.isOn = true;
		low.isOn = false;
		high.isOn = false;
		QualitySettings.SetQualityLevel(2);
		simple.interactable= false;
		low.interactable= true;
		high.interactable= true;

	}
	public void hightoggle()
	{
		PlayerPrefs.SetInt("selectedQuality", 3);
		high.isOn = true;
		low.isOn = false;
		simple.isOn = false;
		QualitySettings.SetQualityLevel(4);
		high.interactable= false;
		low.interactable= true;
		simple.interactable= true;
	}
	/// <summary>
	/// Only the button that reverses the current state stays visible.
	/// </summary>
	public void soundoff()
	{
		PlayerPrefs.SetInt("sound",1);
		AudioListener.pause = true;
		soundonbtn.SetActive (true);
		soundoffbtn.SetActive (false);
	}

	public void soundon()
	{
		PlayerPrefs.SetInt("sound",2);
		AudioListener.pause = false;
		soundonbtn.SetActive (false);
		soundoffbtn.SetActive (true);
	}

	public void ButtonsOptionClicked()
	{
		ButtonOption.isOn = true;
		TiltOption.isOn = false;
		SteerOption.isOn = false;
		ButtonOption.interactable = false;
		TiltOption.interactable = true;
		SteerOption.interactable = true;
		// Needs a scene object named buttonclick that has an AudioSource. The choice is saved only
		// after the click sound starts.
		GameObject.Find ("buttonclick").GetComponent<AudioSource>().Play();
		PlayerPrefs.SetInt ("Controls", 2);
	}

	public void SteeringOptionClicked ()
	{
		SteerOption.isOn = true;
		ButtonOption.isOn = false;
		TiltOption.isOn = false;
		SteerOption.interactable = false;
		ButtonOption.interactable = true;
		TiltOption.interactable = true;
		GameObject.Find ("buttonclick").GetComponent<AudioSource>().Play();
		PlayerPrefs.SetInt ("Controls", 1);

	}

	public void TiltOptionClicked()
	{
		TiltOption.isOn = true;
		ButtonOption.isOn = false;
		SteerOption.isOn = false;
		TiltOption.interactable = false;
		ButtonOption.interactable = true;
		SteerOption.interactable = true;
		GameObject.Find ("buttonclick").GetComponent<AudioSource>().Play();
		PlayerPrefs.SetInt ("Controls", 3);

	}
}
