/*
 * Holds game-wide progress flags, player selections and positions in one lazily created instance
 * that scripts reach through GameManager.Instance. It is a plain class, not a component, so it
 * lives outside any scene. Because the instance is held in a static field, its values persist
 * across scene loads. Nothing here updates the fields; scripts read and write them directly.
 */
using UnityEngine;

public class GameManager 
{
    public bool b_OneDirtDone=false;
    public bool b_TwoDirtDone = false;
    public bool b_ThreeDirtDone = false;
    public bool b_FourDirtDone = false;
    public bool b_FiveDirtDone = false;
    public bool b_SixDirtDone = false;
    public bool b_DirstCompleted = false;
    public bool b_SecondTyreDone = false;
    public bool b_ThirdTyreDone = false;
    public bool b_FirstTyreDone = false;
    public bool b_AllTyreDone = false;
    public bool b_SoapFirstPos = false;
    public bool b_SoapCompleted=false;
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
	public bool b_FirstTimeGame = false;
	public bool b_IsFirstTime=false;
    public bool b_BtnEnabled = false;
    public bool b_ratingDialogShown = false;

    public int i_TruckNo = 1;
    public int i_TruckColorNo = 3;
    public int i_SelectedCar = 1;
    public int i_SelectedColor = 1;
    public int i_SelectedTyre = 1;
    public int i_SelectedSticker = 0;
    public int i_SelectedAddon = 0;
    public int i_SelectedLight = 0;
    public int i_SelectedSmiley = 0;
    public int i_SelectedBg = 0;
    /// <summary>
    /// s1_drag reads itemCheck to choose sorting orders for the dragged ingredient. Values 1 to 4
    /// select a child layout, and any other value leaves the orders unchanged.
    /// </summary>
    public int itemCheck = 0;
    public int candyColor1 = 0;
    public int candyColor2 = 0;
    public int candyColor3 = 0;
    public int candyColor4 = 0;
    public int candyColor5 = 0;
    public int candyColor6 = 0;
    public int candyColor7 = 0;
    public int candyColor8 = 0;
    public int camCheck = 1;
    public int candyColoring = 0;
    public int candySort = 0;

    public float f_StickerX = 0f;
    public float f_StickerY = 0f;
    public float f_SmileyX = 0f;
    public float f_SmileyY = 0f;
    public float f_AddonX = 0f;
    public float f_AddonY = 0f;

    public float f_SoapDummyValue = 0f;
    public float f_ShowerDummyValue = 0f;
    public string s_DialogObjectName = string.Empty;

    public Vector3 v_LastPosition = Vector3.zero;
    public Vector3 v_CurrentPosition = Vector3.zero;

    public bool isCarrotEnabled = false;

    public GameObject HandObject;

    /// <summary>
    /// The private constructor makes Instance the only way to obtain the object.
    /// </summary>
    private GameManager()
    {

    }

    private static GameManager instance;

    public static GameManager Instance
    {
        get
        {
            // The instance is created on first access, and later calls return that same object.
            // Its fields hold the defaults above until a script changes them.
            if (instance == null)
            { instance = new GameManager(); }
            return instance;
        }

    }
}
