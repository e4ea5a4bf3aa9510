/*
 * Holds game-wide state in one lazily created object: the static Instance getter builds it on
 * first use and returns that same object afterwards, and callers read and write its public fields
 * directly. As a plain class rather than a MonoBehaviour it belongs to no scene, so values set in
 * one scene are still there after a level load.
 */
using UnityEngine;

public class GameManager
{
	/************************************************************
	 Name  : Singleton instance
	 Desc  : Global Variable
	 ***********************************************************/

	private static GameManager instance = null;
	/************************************************************
	 Name  : Property
	 Desc  : Gets or Sets the Instance of GameManager
	 ***********************************************************/
	public static GameManager Instance {
		get {
			// First access creates the instance; nothing here resets it, so fields keep their
			// values until the program ends.
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}

	/// <summary>
	/// Private, so Instance is the only way to obtain one.
	/// </summary>
	private GameManager ()
	{
	}

	/// <summary>
	/// Flags start false and selections at the values below; this class does not save them between
	/// runs.
	/// </summary>
	public bool b_FirstTimeGame = false;
	public bool b_IsFirstTime = false;
	public bool b_ratingDialogShown = false;
	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;
	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;
	public bool b_OneDirtDone = false;
	public bool b_TwoDirtDone = false;
	public bool b_ThreeDirtDone = false;
	public bool b_FourDirtDone = false;
	public bool b_FiveDirtDone = false;
	public bool b_SixDirtDone = false;
	public bool b_DirstCompleted = false;
	public int i_SelectedCar = 1;
	public int i_SelectedColor = 1;
	public int i_SelectedTyre = 1;
	public bool b_SecondTyreDone = false;
	public bool b_ThirdTyreDone = false;
	public bool b_FirstTyreDone = false;
	public bool b_AllTyreDone = false;
	public bool b_SoapFirstPos = false;
	public bool b_SoapCompleted = false;
	public bool b_SoapUpdateStopper = false;
	public bool b_WaterShowerDone = false;
	public bool b_WaterShowerFirst = false;
	public bool b_WaterCompleted = false;
	public bool b_TowelDone = false;
	public bool b_TowelCompleted = false;
	public bool b_ShinerDone = false;
	public bool b_ShinerCompleted = false;
	public bool b_CrackFirstDone = false;
	public bool b_CrackSecondDone = false;
	public bool b_AllCrackDone = false;
	public bool b_ExitDialogEnable = false;
	public string s_DialogObjectName = string.Empty;
	public bool b_BtnEnabled = false;
	public int i_SelectedSticker = 0;
	public int i_SelectedAddon = 0;
	public int i_SelectedLight = 0;
	public int i_SelectedSmiley = 0;
	public int i_SelectedBg = 0;
	public float f_StickerX = 0;
	public float f_StickerY = 0;
	public float f_SmileyX = 0;
	public float f_SmileyY = 0;
	public float f_AddonX = 0;
	public float f_AddonY = 0;
	public float f_SoapDummyValue = 0;
	public float f_ShowerDummyValue = 0;
	public bool isCarrotEnabled = false;
	/// <summary>
	/// Starts null; nothing in this class assigns it.
	/// </summary>
	public GameObject HandObject;

	public bool endminigame=false;

}
