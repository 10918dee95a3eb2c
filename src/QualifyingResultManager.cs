/*
 * Plays the qualifying result screen as a fixed sequence of animation steps chosen from the
 * player's scores. Start builds a queue of steps from the previous score, the current score and
 * the score after the scream bonus. One coroutine then dequeues each step and waits for it to
 * finish before starting the next. Most steps hand off to the left score panel or the right grade
 * panel. UPGRADE_FORUPDATE_DATA instead shifts the stored scores, so the steps after it see the
 * post-bonus values.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using telnorix.proto.config;

public class QualifyingResultManager : MonoBehaviour
{
    private UIQualifyingResultPanel _rightPanel;
    private UIScreamScoreResultPanel _leftPanel;
    private Animation _openAnimation;

    /// <summary>
    /// Set only by PROTECT_DAN, and passed to every later SHOW_PROCESS step.
    /// </summary>
    private bool _isProectMode = false;

    private Queue<Step> _animQueue = new Queue<Step>();
    enum Step
    { 
        GENERATE_STAR,
        MOVE_STAR,
        SHOW_PROCESS,
        PLAY_DAN,
        PROTECT_DAN,
        UPGRADE_FORUPDATE_DATA,
        PLAY_ACHIVE_LIST,
        ADD_STAR_FORREDUCE,
        REMOVE_STAR_FORREDUCE,
        SHOW_ALL
    }

    void Awake()
    {
        _rightPanel = transform.GetComponent<UIQualifyingResultPanel>();
        _leftPanel = transform.Find("Window/Middle/Dial/UIScreamScoreResultPanel").GetComponent<UIScreamScoreResultPanel>();
        _openAnimation = transform.Find("Window/Middle").GetComponent<Animation>();
    }

    void Start()
    {
        _isProectMode = false;
        _BuildAnimationQueue();
        StartCoroutine(PlayAnimation());      
    } 

    IEnumerator PlayAnimation()
    {
        if (_animQueue.Count > 0)
        {
            while (_animQueue.Count > 0)
            {
                Step step = _animQueue.Dequeue();
                // Yielding the step's IEnumerator makes Unity run it as a nested coroutine, so
                // steps never overlap.
                yield return PlayAnimationByStep(step);
            }
        }
    }

    IEnumerator ShowAll()
    {
        // Waits 0.3 seconds after starting the clip, not until the clip ends.
        _openAnimation.Play("ScreamResultEffect");
        yield return new WaitForSeconds(0.3f);        
    }

    IEnumerator PlayAnimationByStep(Step step)
    {
        if (step == Step.PLAY_DAN)
        {
            yield return _rightPanel.PlayDanAnimation();
        }
        else if (step == Step.SHOW_ALL)
        {
            yield return ShowAll();
        }
        else if (step == Step.SHOW_PROCESS)
        {
            yield return _leftPanel.PlayScoreProcessAnimation(_isProectMode);
        }
        else if (step == Step.UPGRADE_FORUPDATE_DATA)
        {
            //更新为正确数据
            MainPlayer.Instance.QualifyingNewerPreScore = MainPlayer.Instance.QualifyingNewerScore;
            // Order matters: the previous score takes the current value before the current score
            // is replaced by the after-bonus score. For example, pre 10, cur 12 and after 13
            // become pre 12 and cur 13.
            MainPlayer.Instance.QualifyingNewerScore = MainPlayer.Instance.QualifyingNewerScoreAfterScream;
            MainPlayer.Instance.QualifyingNewerPreScreamScore = MainPlayer.Instance.QualifyingNewerScreamScore;
            yield return null;
        }
        else if (step == Step.GENERATE_STAR)
        {
            //达成大招目标后，显示星星爆炸效果
            MainPlayer.Instance.QualifyingNewerPreScreamScore = 0;
            yield return _leftPanel.GenerateStarAnimtion();
        }
        else if (step == Step.MOVE_STAR)
        {
           yield return _leftPanel.MoveStarAnimtion(_rightPanel.GetEmpetStarPostion());
        }
        else if (step == Step.PROTECT_DAN)
        {
            //达成大招目标后，显示段位保护显示
            MainPlayer.Instance.QualifyingNewerPreScreamScore = 0;
            _isProectMode = true;
            yield return _leftPanel.PlayProtecdAnimation();
        }
        else if (step == Step.PLAY_ACHIVE_LIST)
        {
            //播放大招目标
            yield return _leftPanel.PlayAchivementListAnimation();
        }
        else if (step == Step.ADD_STAR_FORREDUCE)
        {
            // The left panel is refreshed only after the star has been added on the right.
            yield return _rightPanel.AddStarForReduceDan();
            _leftPanel.RefreshScreamPanel();
        }
        else if (step == Step.REMOVE_STAR_FORREDUCE)
        {
            yield return _rightPanel.RemoveStarForReduceDan();
        }
    } 

    //生成流程图
    private void _BuildAnimationQueue()
    {
        _animQueue.Clear();
        //显示
        uint curScore = MainPlayer.Instance.QualifyingNewerScore;
        // Scores are unsigned. The bonus counts as reached only when the after-bonus score is
        // strictly higher than the current score.
        uint preScore = MainPlayer.Instance.QualifyingNewerPreScore; 
        uint curScoreAfter = MainPlayer.Instance.QualifyingNewerScoreAfterScream;       
        // Example: pre 10, cur 12 and after 13 queue nine steps. These are PLAY_DAN, SHOW_ALL,
        // PLAY_ACHIVE_LIST, SHOW_PROCESS and UPGRADE_FORUPDATE_DATA, then GENERATE_STAR,
        // SHOW_PROCESS, MOVE_STAR and PLAY_DAN for the bonus.
        if (curScore > preScore)
        {
            //升级了，没降级或保级过
            _animQueue.Enqueue(Step.PLAY_DAN);
            _animQueue.Enqueue(Step.SHOW_ALL);
            _animQueue.Enqueue(Step.PLAY_ACHIVE_LIST);
            _animQueue.Enqueue(Step.SHOW_PROCESS);
            _animQueue.Enqueue(Step.UPGRADE_FORUPDATE_DATA);
            if (curScoreAfter > curScore)
            {
                //达到大招目标
                _animQueue.Enqueue(Step.GENERATE_STAR);
                _animQueue.Enqueue(Step.SHOW_PROCESS);
                _animQueue.Enqueue(Step.MOVE_STAR);
                _animQueue.Enqueue(Step.PLAY_DAN);
            }
        }
        else
        {
            // Equal or lower score: compare the sub_section of the grades for the previous and
            // current scores to detect a drop.
            QualifyingNewerConfig qangeConfig = MonoSingleton<ConfigManager>.Instance.GetConfig<QualifyingNewerConfig>();
            telnorix.proto.config.QualifyingNewerConfig preConfig = qangeConfig.GetGrade(preScore);
            telnorix.proto.config.QualifyingNewerConfig curConfig = qangeConfig.GetGrade(curScore);

            //同段位是否有降级
            bool downDan = (curConfig.sub_section < preConfig.sub_section ? true : false);
            //是否达到大招目标
            bool screamSuccessful = curScoreAfter > curScore;
            
            //降级有动画
            if (downDan && screamSuccessful == true)
            {
                //特殊处理，在有降段的同时成功达成了大招目标，需要降一颗星回来，动画效果特殊
                _animQueue.Enqueue(Step.REMOVE_STAR_FORREDUCE);
            }
            else
            {
                _animQueue.Enqueue(Step.PLAY_DAN);
            }
            _animQueue.Enqueue(Step.SHOW_ALL); 
            _animQueue.Enqueue(Step.PLAY_ACHIVE_LIST);
            if (downDan == true)
            {
                if (screamSuccessful == true)
                {
                    //达成大招目标，才有段位保护动画
                     _animQueue.Enqueue(Step.PROTECT_DAN);
                }
            }
            // In the drop-with-bonus case this runs after PROTECT_DAN, so it plays in protect
            // mode.
            _animQueue.Enqueue(Step.SHOW_PROCESS);

            _animQueue.Enqueue(Step.UPGRADE_FORUPDATE_DATA);

            // Without the bonus, the queue ends after the data update with five steps.
            if (screamSuccessful == true)
            {
                if (downDan == false)
                {
                    _animQueue.Enqueue(Step.GENERATE_STAR);
                    _animQueue.Enqueue(Step.SHOW_PROCESS);
                    _animQueue.Enqueue(Step.MOVE_STAR);
                    _animQueue.Enqueue(Step.PLAY_DAN); 
                }
                else
                {
                    // A drop with the bonus ends by adding back the star removed at the start,
                    // giving seven steps in all.
                    _animQueue.Enqueue(Step.ADD_STAR_FORREDUCE);
                }
            }
        }
    }

    void Update()
    {

    }
}
