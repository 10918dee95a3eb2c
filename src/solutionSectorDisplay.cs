/*
 * Tuning panel for the shot simulation. Each frame, Update pushes changed public fields into the
 * ShootSimulation singleton, tracking each field with a private pre* copy that starts equal to it,
 * and sends float tunings as IM.Number raw values scaled by 1024. Open-in and bounce-in exclude
 * each other and force success, and clearing success resets both. OnGUI draws the shot sector,
 * computed while a match is playing, in a draggable window.
 */
using UnityEngine;

public class solutionSectorDisplay : MonoBehaviour
{
	GUIStyle style;
	public Rect startRect = new Rect(10, 10, 100, 50);
	public bool updateColor = true;
	public bool allowDrag = true;
	public float frequency = 0.5f;
	public int nbDecimal = 1;
	Color color = Color.white;
	string sector =string.Empty;

	// Use this for initialization
	void Start () {		

	}

	private bool preIsAddMiddleState = true;
	public bool isAddMiddleState = true;
	private bool preIsOpenIn = false;
	public bool isOpenIn = false;
	private bool preIsBounceIn = false;
	public bool isBounceIn = false;
	private bool preIsForward = false;
	public bool isForward = false;
    #region Fixed
    private float preXFixed = 1;
	public float xFixed = 1;
	private float preYFixed = 1;
	public float yFixed = 1;
	private float preZFixed = 1;
	public float zFixed = 1;
	private float preGFixed = 1;
	public float gFixed = 1;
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
	#endregion

	private float preAddUpForce = 0;
	public float addUpForce = 0;

	private bool preSuccess = false;
	public bool success = false;
	// Update is called once per frame
	void Update ()
	{
		if (preIsAddMiddleState != isAddMiddleState) {
			Singleton<ShootSimulation>.Instance.isAddMiddleState = isAddMiddleState;
			preIsAddMiddleState = isAddMiddleState;
		}
		// Runs while isOpenIn is false, or when it changed with isAddMiddleState off; turning it
		// on is kept only if success is true, otherwise it snaps back to the previous value.
		if ((!isAddMiddleState && preIsOpenIn != isOpenIn) || !isOpenIn) {
			if ((isOpenIn && success) || !isOpenIn) {
				Singleton<ShootSimulation>.Instance.isOpenIn = isOpenIn;
				preIsOpenIn = isOpenIn;
			} else {
				isOpenIn = preIsOpenIn;
			}
			if (isOpenIn) {
				isBounceIn = false;
				success = true;
			}
		}
		// A bounce-in turned on while success is false waits unpushed until success becomes true;
		// accepting it clears isOpenIn and forces success.
		if (!isBounceIn || (isBounceIn && success)) {
			if (preIsBounceIn != isBounceIn) {
				Singleton<ShootSimulation>.Instance.isBounceIn = isBounceIn;
				preIsBounceIn = isBounceIn;
				if (isBounceIn) {
					isOpenIn = false;
					success = true;
				}
			}
		}
		
		if (preIsForward != isForward) {
			Singleton<ShootSimulation>.Instance.isForward = isForward;
			preIsForward = isForward;
		}

        #region Fixed
        if (preXFixed != xFixed) {
			IM.Number xf;
			// xFixed 1 becomes raw 1024, and reduceFixed 0.5 becomes 512.
			xf.raw = Mathf.RoundToInt (xFixed * 1024);
			Singleton<ShootSimulation>.Instance.xFixed = xf;
			preXFixed = xFixed;
		}
		if (preYFixed != yFixed) {
			IM.Number yf;
			yf.raw = Mathf.RoundToInt (yFixed * 1024);
			Singleton<ShootSimulation>.Instance.yFixed = yf;
			preYFixed = yFixed;
		}
		if (preZFixed != zFixed) {
			IM.Number zf;
			zf.raw = Mathf.RoundToInt (zFixed * 1024);
			Singleton<ShootSimulation>.Instance.zFixed = zf;
			preZFixed = zFixed;
		}
		if (gFixed != preGFixed) {
			IM.Number gf;
			gf.raw = Mathf.RoundToInt (gFixed * 1024);
			Singleton<ShootSimulation>.Instance.gFixed = gf;
			preGFixed = gFixed;
		}
		if (preH0 != H0) {
			IM.Number h0;
			h0.raw = Mathf.RoundToInt (H0 * 1024);
			Singleton<ShootSimulation>.Instance.H0 = h0;
			preH0 = H0;
		}

		if (preAddUpForce != addUpForce) {
			IM.Number af;
			af.raw = Mathf.RoundToInt (addUpForce * 1024);
			Singleton<ShootSimulation>.Instance.addUpForce = af;
			preAddUpForce = addUpForce;
		}
		if (preBOutAngleFixed != bOutAngleFixed) {
			IM.Number bAf;
			bAf.raw = Mathf.RoundToInt (bOutAngleFixed * 1024);
			Singleton<ShootSimulation>.Instance.bOutAngleFixed = bAf;
			preBOutAngleFixed = bOutAngleFixed;
		}
		if (preBOutVecFixed != bOutVecFixed) {
			IM.Number bVf;
			bVf.raw = Mathf.RoundToInt (bOutVecFixed * 1024);
			Singleton<ShootSimulation>.Instance.bOutVecFixed = bVf;
			preBOutVecFixed = bOutVecFixed;
		}
		if (preReduceFixed != reduceFixed) {
			IM.Number rfi;
			rfi.raw = Mathf.RoundToInt (reduceFixed * 1024);
			Singleton<ShootSimulation>.Instance.reduceFixed = rfi;
			preReduceFixed = reduceFixed;
		}

		// fallInCount is pushed only while success is true, so the 100 set when success is cleared
		// stays local until success is turned back on.
		if (preFallInCount != fallInCount&&success)
        {
			Singleton<ShootSimulation>.Instance.FallInCount = fallInCount;
			preFallInCount = fallInCount;
		}
		if (preBCount != BCount)
        {
			// Equal min and max fix the bounce count at BCount.
			Singleton<ShootSimulation>.Instance.bounceCountMin = BCount;
			Singleton<ShootSimulation>.Instance.bounceCountMax = BCount;
			preBCount = BCount;
		}

		if(preSuccess!=success){
			Singleton<ShootSimulation>.Instance.isSuccess = success;
			preSuccess = success;
			// The resets below reach the singleton on later frames through the checks above, with
			// fallInCount going through only once success is true again.
			if (!success) {
				isOpenIn = false;
				isBounceIn = false;
				fallInCount = 100;
			}
		}
        #endregion

        // Sector text is refreshed only during ePlaying and otherwise keeps its last value.
        if (GameSystem.Instance.mClient.mCurMatch!=null
                &&GameSystem.Instance.mClient.mCurMatch.m_stateMachine!=null
                &&GameSystem.Instance.mClient.mCurMatch.m_stateMachine.m_curState!=null
                && GameSystem.Instance.mClient.mCurMatch.m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying)
        {
            var pos0 = GameSystem.Instance.mClient.mCurMatch.mCurScene.mBasket.m_rim.center;
            var pos1 = Singleton<GameSystem>.Instance.mClient.mCurMatchView.mainRole.position;
            sector = Singleton<GameSystem>.Instance.shootSolutionManager.CalcSectorIdx(pos0, pos1).ToString();
        }
	}
	void OnGUI(){
		// Built lazily because GUI.skin is only readable inside OnGUI.
		if (style == null) {
			style = new GUIStyle(GUI.skin.label);
			style.normal.textColor = Color.white;
			style.alignment = TextAnchor.MiddleCenter;
			style.fontSize = 20;
		}
		// With updateColor off the tint is white; otherwise the color field is used.
		GUI.color = (updateColor)? color : Color.white;
		// Keeping the returned rect preserves the dragged position; startRect is public, so the
		// Inspector sets the starting place and size.
		startRect = GUI.Window (0, startRect, DoMyWindow, string.Empty);
	}

	// Make the contents of the window
	void DoMyWindow (int windowID) {
		GUI.Label(new Rect(0,0,startRect.width,startRect.height), sector, style);
		if (allowDrag) {
			// A screen-sized drag area lets the window be dragged from anywhere inside it.
			GUI.DragWindow(new Rect(0,0,Screen.width, Screen.height));
		}
	}
}
