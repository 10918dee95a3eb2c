/*
 * Builds and animates the result panel for a scream-score round. ParseData reads the main player's
 * latest scream info, sums all its fields into a total, and keeps the nonzero ones as
 * achievements. PlayAchivementListAnimation then spawns one row per achievement under the grid and
 * plays them one by one. The other coroutines play a sound and timed particle effects for star
 * generation, star movement, score progress and protection, and refresh the child
 * UIScreamScorePanel at set moments. They rely on the nodes and effects that Awake caches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using telnorix.proto.msg;
using telnorix.proto.config;

public class UIScreamScoreResultPanel : MonoBehaviour {
    /// <summary>
    /// Values start at 1 and count up, so NOT_PASSIVE is 13. The member names also build the label
    /// keys in PlayAchivementListAnimation ("STR_AT_" plus the name), so renaming a member changes
    /// which string is looked up.
    /// </summary>
    enum AchiveType {
        MVP = 1, 
        SCORE_KING, 
        BLOCK_KING, 
        STEAL_KING, 
        ASSIST_KING, 
        REBOUND_KING, 
        TWO_WIN, 
        THREE_WIN, 
        FOUR_WIN, 
        FIVE_WIN_UP, 
        TWO_GRADE, 
        THREE_GRADE_UP, 
        NOT_PASSIVE
    }

    /// <summary>
    /// More rows than this push the total line down, as PlayAchivementListAnimation does.
    /// </summary>
    const int SCREAM_LIST_COUNT = 5;
    const float SHOW_SCREAM_ITEM_DELAY = 0.3f;
    const float GENERATE_STAR_DELAY_TIME = 0.3f;
    const float MOVE_STAR_DELAY_TIME = 0.3f;
    const float MOVE_STAR_TIME = 0.5f;
    const float FLASH_TIME = 0.4f;
    const float DISPLAY_PROTECT_INFO_DELAY = 0.8f;

    Transform _totalNode;
    UILabel _lblTotalScore;
    UIScreamScorePanel _screamPanel;
    UIGrid _screamGrid;

    uint totalScore = 0;

    /// <summary>
    /// Holds only the nonzero achievements from the last ParseData call that found data, keyed by
    /// type.
    /// </summary>
    Dictionary<AchiveType, uint> achiveList = new Dictionary<AchiveType, uint>();
    ParticleSystem _explosionEffect;
    ParticleSystem _starMoveEffect;

    ParticleSystem _danProtectFlashEffect;
    ParticleSystem _danProtectExposionEffect;


    /// <summary>
    /// Caches nodes and particle systems by fixed child paths; if a child is renamed, Find returns
    /// null and the GetComponent call on it throws. All four effects are stopped so that only the
    /// coroutines below start them.
    /// </summary>
    void Awake () {
        _totalNode = transform.Find("Text0");
        // Hidden until PlayAchivementListAnimation has built the rows.
        _totalNode.gameObject.SetActive(false);

        _lblTotalScore = transform.Find("Text0/Num").GetComponent<UILabel>();

        _screamGrid = transform.Find("Grid").GetComponent<UIGrid>();

        _screamPanel = transform.GetComponentInChildren<UIScreamScorePanel>();

        _explosionEffect = transform.Find("Node/EffectNode/Jianjiao_Shengji/Jianjiao_Left").GetComponent<ParticleSystem>();
        _starMoveEffect = transform.Find("Node/EffectNode/Jianjiao_Shengji/Center_Trail").GetComponent<ParticleSystem>();

        _explosionEffect.Stop();
        _starMoveEffect.Stop();

        _danProtectFlashEffect = transform.Find("Node/EffectProtect/Duanwei_baohu/Left").GetComponent<ParticleSystem>();
        _danProtectExposionEffect = transform.Find("Node/EffectProtect/Duanwei_baohu/Right").GetComponent<ParticleSystem>();

        _danProtectExposionEffect.Stop();
        _danProtectFlashEffect.Stop();
	}


	// Use this for initialization
	void Start () {

	}

    /// <summary>
    /// If ParseData finds no data, the previous total and achievement list are used again and their
    /// rows are instantiated once more.
    /// </summary>
    public IEnumerator PlayAchivementListAnimation() {
        ParseData();

        _lblTotalScore.text = "+" + totalScore.ToString();
        _lblTotalScore.transform.localPosition = new Vector3(170f, 1f, 0f);

        Vector3 defautVector3 = _screamGrid.transform.localPosition;
        // Shifts the grid 80 units left of where it sits now, not of a fixed spot.
        _screamGrid.transform.localPosition = new Vector3(defautVector3.x - 80, defautVector3.y, defautVector3.z);

        List<ScreamScoreAchiveItem> items = new List<ScreamScoreAchiveItem>();

        foreach(var achive in achiveList) {

            var obj = CommonFunction.InstantiateObject("Prefab/GUI/ScreamScoreAchiveItem", _screamGrid.transform);
            ScreamScoreAchiveItem item = obj.transform.GetComponent<ScreamScoreAchiveItem>();
            // Label text comes from the constant string table under a key made from the enum name,
            // e.g. STR_AT_MVP.
            item.SetScoreLabel(CommonFunction.GetConstString("STR_AT_" + achive.Key.ToString()));
            item.SetNum(achive.Value);

            items.Add(item);
        }

        // Example: 7 achievements move the total line down (7 - 5) * 25 = 50 units so it stays
        // below the longer grid; 5 or fewer leave it in place.
        if(achiveList.Count > SCREAM_LIST_COUNT) {
            int addHeight = (achiveList.Count - 5) * 25;
            Vector3 defalutVec3 = _totalNode.transform.localPosition;
            Vector3 changedVec3 = new Vector3(defalutVec3.x, defalutVec3.y - addHeight, defalutVec3.z);

            _totalNode.transform.localPosition = changedVec3;
        }

        _totalNode.gameObject.SetActive(true);
        // Lays the new children out at once so the rows have their final positions before they
        // start to play.
        _screamGrid.repositionNow = true;
        _screamGrid.Reposition();

        
        // Finishes only after every row has been played.
        yield return StartCoroutine(_ShowAchiveAnimtion(items));

    }

    IEnumerator _ShowAchiveAnimtion(List<ScreamScoreAchiveItem> items) {
        // Starts each row 0.3 s after the one before; 4 rows take about 1.2 s of waiting.
        for(int i = 0; i < items.Count; i++) {
            items[i].Play();
            yield return new WaitForSeconds(SHOW_SCREAM_ITEM_DELAY);
        }
        yield return null;
    }

    /// <summary>
    /// Starts the star-move effect and leaves it running; MoveStarAnimtion is what moves and stops
    /// it, so this must run first.
    /// </summary>
    public IEnumerator GenerateStarAnimtion() {
        AudioClip starAuidoClip = Singleton<AudioManager>.Instance.GetClip("UI/screamGenStar", ResourceTag.UI);
        if(starAuidoClip != null) {
            Singleton<AudioManager>.Instance.PlaySound(starAuidoClip, (uint)eAudioChannel.Channel_UI);
        }
        _explosionEffect.Play();


        yield return new WaitForSeconds(GENERATE_STAR_DELAY_TIME);
        // The panel refresh comes 0.3 s after the explosion starts, and the trail starts 0.3 s
        // after the refresh.
        _screamPanel.Refresh();
        yield return new WaitForSeconds(MOVE_STAR_DELAY_TIME);
        _starMoveEffect.Play();
        _explosionEffect.Stop();
    }

    public void RefreshScreamPanel() {
        _screamPanel.Refresh();
    }

    public IEnumerator MoveStarAnimtion(Vector3 moveTargetPostion) {
        AudioClip starAuidoClip = Singleton<AudioManager>.Instance.GetClip("UI/screamMoveStar", ResourceTag.UI);
        if (starAuidoClip != null) {
            Singleton<AudioManager>.Instance.PlaySound(starAuidoClip, (uint)eAudioChannel.Channel_UI);
        }
        // The target is a world point; converting it into the space of the effect's parent matches
        // the local position TweenPosition animates.
        TweenPosition.Begin(_starMoveEffect.gameObject, MOVE_STAR_TIME, _starMoveEffect.transform.parent.InverseTransformPoint(moveTargetPostion));

        // The wait equals the tween time, so the effect stops as it arrives.
        yield return new WaitForSeconds(MOVE_STAR_TIME);

        _starMoveEffect.Stop();
    }

    public IEnumerator PlayScoreProcessAnimation(bool isProtectMode = false) {
        AudioClip starAuidoClip = Singleton<AudioManager>.Instance.GetClip("UI/screamProgress", ResourceTag.UI);
        if (starAuidoClip != null) {
            Singleton<AudioManager>.Instance.PlaySound(starAuidoClip, (uint)eAudioChannel.Channel_UI);
        }

        // Waits on the panel's own progress animation, passing the protect flag through.
        yield return _screamPanel.PlayScoreProcessAnimation(isProtectMode);
    }

    public IEnumerator PlayProtecdAnimation() {

        AudioClip starAuidoClip = Singleton<AudioManager>.Instance.GetClip("UI/screamProtect", ResourceTag.UI);
        if (starAuidoClip != null) {
            Singleton<AudioManager>.Instance.PlaySound(starAuidoClip, (uint)eAudioChannel.Channel_UI);
        }

        // Flash for 0.4 s, refresh the panel and start the second effect, then stop both 0.8 s
        // later, about 1.2 s in all.
        _danProtectFlashEffect.Play();
        yield return new WaitForSeconds(FLASH_TIME);
        _screamPanel.Refresh();
        _danProtectExposionEffect.Play();

        yield return new WaitForSeconds(DISPLAY_PROTECT_INFO_DELAY);

        _danProtectFlashEffect.Stop();
        _danProtectExposionEffect.Stop();
    }

    /// <summary>
    /// Returns early when there is no data and leaves totalScore and achiveList as they were.
    /// </summary>
    void ParseData() {

        var data = Singleton<MainPlayer>.Instance.QualifyingNewerScreamInfo;
        if(data == null) {
            return;
        }
        ScreamScoreInfo info = data as ScreamScoreInfo;
        // Example: mvp 3 and two_win 2 with every other field 0 give a total of 5, shown as "+5",
        // and two entries.
        totalScore = info.mvp +
                    info.score_king +
                    info.block_king +
                    info.steal_king +
                    info.assist_king +
                    info.rebound_king +
                    info.two_win +
                    info.three_win +
                    info.four_win +
                    info.five_win_up +
                    info.two_grade +
                    info.three_grade_up +
                    info.not_passive;

        // Cleared first so the Add calls below, which throw on a key already present, can run
        // again on a later call.
        achiveList.Clear();


        // Zero fields get no row; the fields are checked in enum order.
        if (info.mvp != 0)          achiveList.Add(AchiveType.MVP, info.mvp);
        if (info.score_king != 0)   achiveList.Add(AchiveType.SCORE_KING, info.score_king);
        if (info.block_king != 0)   achiveList.Add(AchiveType.BLOCK_KING, info.block_king);
        if (info.steal_king != 0)   achiveList.Add(AchiveType.STEAL_KING, info.steal_king);
        if (info.assist_king != 0)  achiveList.Add(AchiveType.ASSIST_KING, info.assist_king);
        if (info.rebound_king != 0) achiveList.Add(AchiveType.REBOUND_KING, info.rebound_king);
        if (info.two_win != 0)      achiveList.Add(AchiveType.TWO_WIN, info.two_win);
        if (info.three_win != 0)    achiveList.Add(AchiveType.THREE_WIN, info.three_win);
        if (info.four_win != 0)     achiveList.Add(AchiveType.FOUR_WIN, info.four_win);
        if (info.five_win_up != 0)  achiveList.Add(AchiveType.FIVE_WIN_UP, info.five_win_up);
        if (info.two_grade != 0)    achiveList.Add(AchiveType.TWO_GRADE, info.two_grade);
        if (info.three_grade_up != 0)  achiveList.Add(AchiveType.THREE_GRADE_UP, info.three_grade_up);
        if (info.not_passive != 0)  achiveList.Add(AchiveType.NOT_PASSIVE, info.not_passive);
    }
}
