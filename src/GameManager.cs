/*
 * Holds game-wide state in one lazily created object: the chosen truck, colour and decorations
 * with their positions, and flags marking which cleaning and repair steps are finished. It is a
 * plain class rather than a component, so it outlives scene loads without DontDestroyOnLoad and
 * keeps its values until the app ends. Callers read and write its public fields directly through
 * Instance.
 */
using UnityEngine;

public class GameManager
{
    private static GameManager instance;
    public int i_TruckNo = 1, i_TruckColorNo = 3;
    public bool b_FirstTimeGame;
    public bool b_IsFirstTime;

    public Vector3 v_LastPosition = Vector3.zero;
    public Vector3 v_CurrentPosition = Vector3.zero;

    #region DirtUpdate
    /// <summary>
    /// Completion flags for the wash steps. Each starts false except b_SoapFirstPos,
    /// b_SoapUpdateStopper and b_WaterShowerFirst, which start true.
    /// </summary>
    public bool b_OneDirtDone = false;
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

    public bool b_SoapFirstPos = true;
    public bool b_SoapCompleted = false;
    public bool b_SoapUpdateStopper = true;

    public bool b_WaterShowerDone = false;
    public bool b_WaterShowerFirst = true;
    public bool b_WaterCompleted = false;

    public bool b_TowelDone = false;
    public bool b_TowelCompleted = false;

    public bool b_ShinerDone = false;
    public bool b_ShinerCompleted = false;

    public bool b_CrackFirstDone = false;
    public bool b_CrackSecondDone = false;
    public bool b_AllCrackDone = false;

    public bool b_ratingDialogShown = false;

    #endregion

    public bool b_ExitDialogEnable = false;

    /// <summary>
    /// The selection indices here start at 0, while i_SelectedCar, i_SelectedColor and
    /// i_SelectedTyre start at 1.
    /// </summary>
    public int i_SelectedSticker = 0, i_SelectedAddon = 0, i_SelectedLight = 0, i_SelectedSmiley = 0, i_SelectedBg = 0;
    public float f_StickerX = 0, f_StickerY = 0;
    public float f_SmileyX = 0, f_SmileyY = 0;
    public float f_AddonX = 0, f_AddonY = 0;
    public float f_SoapDummyValue = 0, f_ShowerDummyValue = 0;

    public bool b_BtnEnabled = false;
    public bool isCarrotEnabled = false;
    public GameObject HandObject;

    public int i_SelectedCar = 1;
    public int i_SelectedColor = 1;
    public int i_SelectedTyre = 1;

    public bool itemselect = false;

    public string s_DialogObjectName = string.Empty;

    /// <summary>
    /// Private, so Instance is the only way to get the object.
    /// </summary>
    private GameManager()
    {

    }

    public static GameManager Instance
    {
        get
        {
            // The object is created on first access, and every later access returns that same
            // object.
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
