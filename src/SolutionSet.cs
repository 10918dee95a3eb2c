/*
 * Inspector-driven tuning panel for the shot simulation. Each frame, Update compares every public
 * field with its private pre* copy and pushes only the changed values into the ShootSimulation
 * singleton, then updates the copy so each change is sent once. Float tunings are sent as
 * IM.Number values whose raw integer is the float times 1024, rounded. Open-in and bounce-in
 * exclude each other and both force success, and clearing success resets them. While a match is
 * playing it also computes the shot sector that OnGUI shows in a draggable window, red while
 * recording is neither at InitCurve nor Done.
 */
using UnityEngine;

public class SolutionSet : MonoBehaviour
{
    GUIStyle style;
    public SolutionSet()
    {

    }
    /// <summary>
    /// Every pre* field starts equal to its public twin, so Update never pushes the defaults; the
    /// simulation keeps its own values until a field is edited.
    /// </summary>
    private bool preIsInEditeMode = false;
    public bool isInEditeMode = false;
    private bool preIsLockMode = false;
    public bool isLockMode = false;
    private ShootSimulation.RecordState preState;
    public ShootSimulation.RecordState state;
    private bool preIsOpenIn;
    public bool isOpenIn = false;
    private bool preIsBounceIn;
    public bool isBounceIn = false;
    private bool preIsForward;
    public bool isForward = false;
    private float preAddUpForce = 0;
    public float addUpForce = 0;
    private bool preSuccess = false;
    public bool success = false;
    private float preCcount = 12;
    public float cCount = 12;
    private Rect startRect = new Rect(10, 10, 100, 50);
    private bool updateColor = true;
    private bool allowDrag = true;
    private float frequency = 0.5f;
    private int nbDecimal = 1;
    Color color = Color.white;
    string sector = string.Empty;
    private int preKeyIndex = 0;
    public int keyIndex = 0;
    // Use this for initialization
    void Start()
    {
        // Puts the simulation into recording before Update starts forwarding settings.
        Singleton<ShootSimulation>.Instance.EnterRecordState();
    }

    private bool preIsAddMiddleState = true;
    public bool isAddMiddleState = true;

    #region Fixed
    private float preXFixed = 1;
    public float xFixed = 1;
    private float preYFixed = 1;
    public float yFixed = 1;
    private float preZFixed = 1;
    public float zFixed = 1;
    private float preGFixed = 0.8f;
    public float gFixed = 0.8f;
    private float preH0 = 4.4f;
    public float H0 = 4.4f;
    private float preBOutAngleFixed = 1;
    public float bOutAngleFixed = 1;
    private float preBOutVecFixed = 1;
    public float bOutVecFixed = 1;
    private float preReduceFixed = 0.5f;
    public float reduceFixed = 0.5f;
    private int preFallInCount = 10;
    public int fallInCount = 10;
    private int preBCount = 3;
    public int BCount = 3;
    private float preCVec = 4;
    public float cVec = 4;

    private int preKeySector = 24;
    public int keySector = 24;

    private bool preIsSucSector = true;
    public bool isSucSector = true;
    #endregion
    void Update()
    {
        // These four settings are forwarded before the edit-mode check, so they still apply on the
        // frame that returns early below.
        if (preIsLockMode != isLockMode)
        {
            Singleton<ShootSimulation>.Instance.inLockMode = isLockMode;
            preIsLockMode = isLockMode;
        }
        if (preKeySector != keySector)
        {
            Singleton<ShootSimulation>.Instance.keySector = keySector;
            preKeySector = keySector;
        }
        if (preKeyIndex != keyIndex)
        {
            Singleton<ShootSimulation>.Instance.keyIndex = keyIndex;
            preKeyIndex = keyIndex;
        }
        if (preIsSucSector != isSucSector)
        {
            Singleton<ShootSimulation>.Instance.successSector = isSucSector;
            preIsSucSector = isSucSector;
        }
        if (preIsInEditeMode != isInEditeMode)
        {
            Singleton<ShootSimulation>.Instance.inEditeMode = isInEditeMode;
            preIsInEditeMode = isInEditeMode;
            // Only the frame on which edit mode is switched off returns here; later frames see no
            // change and run the rest of Update.
            if (!isInEditeMode)
            {
                return;
            }
        }
        if (preState != state)
        {
            Singleton<ShootSimulation>.Instance.SetRecordState(state);
            preState = state;
        }
        if (preIsAddMiddleState != isAddMiddleState)
        {
            Singleton<ShootSimulation>.Instance.isAddMiddleState = isAddMiddleState;
            preIsAddMiddleState = isAddMiddleState;
        }
        // The block runs every frame while isOpenIn is false, or when isOpenIn changed with
        // isAddMiddleState off. Turning it on is accepted only if success is already true,
        // otherwise the field snaps back; for example, with success false a ticked isOpenIn
        // returns to false. While isAddMiddleState is true, a ticked isOpenIn is neither pushed
        // nor reverted.
        if ((!isAddMiddleState && preIsOpenIn != isOpenIn) || !isOpenIn)
        {
            if ((isOpenIn && success) || !isOpenIn)
            {
                Singleton<ShootSimulation>.Instance.isOpenIn = isOpenIn;
                preIsOpenIn = isOpenIn;
            }
            else
            {
                isOpenIn = preIsOpenIn;
            }
            // Accepting open-in clears bounce-in and forces success; both reach the singleton
            // through the bounce-in and success checks further down in this same frame.
            if (isOpenIn)
            {
                isBounceIn = false;
                success = true;
            }
        }
        // A bounce-in turned on while success is false is not reverted but stays pending, and it
        // is pushed once success becomes true. Accepting it clears isOpenIn, which the open-in
        // block pushes on the next frame.
        if (!isBounceIn || (isBounceIn && success))
        {
            if (preIsBounceIn != isBounceIn)
            {
                Singleton<ShootSimulation>.Instance.isBounceIn = isBounceIn;
                preIsBounceIn = isBounceIn;
                if (isBounceIn)
                {
                    isOpenIn = false;
                    success = true;
                }
            }
        }

        if (preIsForward != isForward)
        {
            Singleton<ShootSimulation>.Instance.isForward = isForward;
            preIsForward = isForward;
        }

        if (preXFixed != xFixed)
        {
            IM.Number xf;
            // Fixed-point conversion: the default gFixed 0.8 gives raw round(819.2) = 819, and H0
            // 4.4 gives 4506.
            xf.raw = Mathf.RoundToInt(xFixed * 1024);
            Singleton<ShootSimulation>.Instance.xFixed = xf;
            preXFixed = xFixed;
        }
        if (preYFixed != yFixed)
        {
            IM.Number yf;
            yf.raw = Mathf.RoundToInt(yFixed * 1024);
            Singleton<ShootSimulation>.Instance.yFixed = yf;
            preYFixed = yFixed;
        }
        if (preZFixed != zFixed)
        {
            IM.Number zf;
            zf.raw = Mathf.RoundToInt(zFixed * 1024);
            Singleton<ShootSimulation>.Instance.zFixed = zf;
            preZFixed = zFixed;
        }
        if (gFixed != preGFixed)
        {
            IM.Number gf;
            gf.raw = Mathf.RoundToInt(gFixed * 1024);
            Singleton<ShootSimulation>.Instance.gFixed = gf;
            preGFixed = gFixed;
        }
        if (preH0 != H0)
        {
            IM.Number h0;
            h0.raw = Mathf.RoundToInt(H0 * 1024);
            Singleton<ShootSimulation>.Instance.H0 = h0;
            preH0 = H0;
        }

        if (preAddUpForce != addUpForce)
        {
            IM.Number af;
            af.raw = Mathf.RoundToInt(addUpForce * 1024);
            Singleton<ShootSimulation>.Instance.addUpForce = af;
            preAddUpForce = addUpForce;
        }
        if (preBOutAngleFixed != bOutAngleFixed)
        {
            IM.Number bAf;
            bAf.raw = Mathf.RoundToInt(bOutAngleFixed * 1024);
            Singleton<ShootSimulation>.Instance.bOutAngleFixed = bAf;
            preBOutAngleFixed = bOutAngleFixed;
        }
        if (preBOutVecFixed != bOutVecFixed)
        {
            IM.Number bVf;
            bVf.raw = Mathf.RoundToInt(bOutVecFixed * 1024);
            Singleton<ShootSimulation>.Instance.bOutVecFixed = bVf;
            preBOutVecFixed = bOutVecFixed;
        }
        if (preReduceFixed != reduceFixed)
        {
            IM.Number rfi;
            rfi.raw = Mathf.RoundToInt(reduceFixed * 1024);
            Singleton<ShootSimulation>.Instance.reduceFixed = rfi;
            preReduceFixed = reduceFixed;
        }
        if (preCVec != cVec)
        {
            IM.Number cv;
            cv.raw = Mathf.RoundToInt(cVec * 1024);
            // cVec and cCount feed cOnVecFixed and cCountFixed; the default cCount of 12 becomes
            // raw 12288.
            Singleton<ShootSimulation>.Instance.cOnVecFixed = cv;
            preCVec = cVec;
        }
        if (preCcount != cCount)
        {
            IM.Number cc;
            cc.raw = Mathf.RoundToInt(cCount * 1024);
            Singleton<ShootSimulation>.Instance.cCountFixed = cc;
            preCcount = cCount;
        }
        if (preFallInCount != fallInCount)
        {
            Singleton<ShootSimulation>.Instance.FallInCount = fallInCount;
            preFallInCount = fallInCount;
        }
        if (preBCount != BCount)
        {
            // Setting min and max to the same value pins the bounce count to BCount.
            Singleton<ShootSimulation>.Instance.bounceCountMin = BCount;
            Singleton<ShootSimulation>.Instance.bounceCountMax = BCount;
            preBCount = BCount;
        }
        if (preSuccess != success)
        {
            Singleton<ShootSimulation>.Instance.isSuccess = success;
            preSuccess = success;
            // Clearing success resets open-in, bounce-in and fallInCount to 100; the checks above
            // push these changes on the next frame.
            if (!success)
            {
                isOpenIn = false;
                isBounceIn = false;
                fallInCount = 100;
            }
        }
        // The sector is refreshed only while the match state machine is in ePlaying; otherwise the
        // last computed text stays on screen.
        if (GameSystem.Instance.mClient.mCurMatch != null
            && GameSystem.Instance.mClient.mCurMatch.m_stateMachine != null
            && GameSystem.Instance.mClient.mCurMatch.m_stateMachine.m_curState != null
            && GameSystem.Instance.mClient.mCurMatch.m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying)
        {
            var pos0 = GameSystem.Instance.mClient.mCurMatch.mCurScene.mBasket.m_rim.center;
            var pos1 = Singleton<GameSystem>.Instance.mClient.mCurMatchView.mainRole.position;
            sector = Singleton<GameSystem>.Instance.shootSolutionManager.CalcSectorIdx(pos0, pos1).ToString();
        }
    }
    void OnGUI()
    {
		// The style is built lazily here because GUI.skin can only be read inside OnGUI.
		if (style == null) {
			style = new GUIStyle(GUI.skin.label);
			style.normal.textColor = Color.white;
			style.alignment = TextAnchor.MiddleCenter;
			style.fontSize = 20;
		}
		// Red marks a recording in progress, meaning any state other than InitCurve or Done; it
		// tints both the window and the label text.
		GUI.color = ((Singleton<ShootSimulation>.Instance.currentState !=
            ShootSimulation.RecordState.InitCurve)&&(Singleton<ShootSimulation>.Instance.currentState != ShootSimulation.RecordState.Done))? Color.red : color;
        style.normal.textColor = ((Singleton<ShootSimulation>.Instance.currentState !=
            ShootSimulation.RecordState.InitCurve)&&(Singleton<ShootSimulation>.Instance.currentState != ShootSimulation.RecordState.Done)) ? Color.red : color;
        // Storing the returned rect keeps the window where it was dragged.
        startRect = GUI.Window(0, startRect, DoMyWindow, string.Empty);
    }
    void DoMyWindow(int windowID)
    {
        GUI.Label(new Rect(0, 0, startRect.width, startRect.height), sector, style);
        if (allowDrag)
        {
            // A drag area the size of the screen makes the whole window a drag handle.
            GUI.DragWindow(new Rect(0, 0, Screen.width, Screen.height));
        }
    }
}
