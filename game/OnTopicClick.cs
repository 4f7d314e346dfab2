/*
 * Drives the girl's reaction when a talk topic is clicked, and fits talking animations to the
 * length of each spoken line. Awake builds two lists of clip combinations, once for all instances
 * through the static isinit flag: every single clip, pair and triple from level1 or level2, with
 * its total length, sorted by length. OnClick runs as a coroutine. It records topic history, plays
 * the response animation and audio, and changes goodfeel, then speaks the topic line and a
 * follow-up question. For each line, playSayWordAnimation picks the combination whose length fits
 * best and rescales its speed, so Awake must have run before it.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
[Serializable()]
public class OnTopicClick : MonoBehaviour
{
    /// <summary>
    /// Found by the "gf" tag in Awake; its animation clips supply both the combination lengths and
    /// the clips that are played.
    /// </summary>
    private GameObject girl;
    public GameObject answerDialog;
    public GameObject topicDialog;
    /// <summary>
    /// Keeps a second OnClick from starting while one is still running; every exit from the running
    /// body sets it back to true.
    /// </summary>
    private bool finishedClick;
    [NonSerialized()]
    public static Array actionArr1;
    [NonSerialized()]
    public static Array actionArr2;
    [NonSerialized()]
    public static bool isinit;
    public OnTopicClick()
    {
        this.finishedClick = true;
    }
    
    [NonSerialized()]
    public static string[] level1short = new string[] {"Lv1TalkRYB", "Lv1TalkRup", "Lv1TalkLRYOpen", "Lv1TalkRXOpen", "Lv1TalkLCRYOpen", "Lv1TalkLRXClap", "Lv1TalkLC"};
    [NonSerialized()]
    public static string[] level1long = new string[] {"Lv1TalkLRXLRY"};
    /// <summary>
    /// The eight names give 8 singles, 28 pairs and 56 triples, 92 units in all.
    /// </summary>
    [NonSerialized()]
    public static string[] level1 = new string[] {"Lv1TalkRYB", "Lv1TalkRup", "Lv1TalkLRYOpen", "Lv1TalkRXOpen", "Lv1TalkLCRYOpen", "Lv1TalkLRXClap", "Lv1TalkLC", "Lv1TalkLRXLRY"};
    [NonSerialized()]
    public static string[] level2short = new string[] {"Lv2TalkRup", "Lv2TalkRYOpen", "Lv2TalkRXOpen", "Lv2TalkRYB", "Lv2TalkLRCD"};
    [NonSerialized()]
    public static string[] level2long = new string[] {"Lv2TalkRXRY"};
    /// <summary>
    /// The six names give 6 + 15 + 20 = 41 units.
    /// </summary>
    [NonSerialized()]
    public static string[] level2 = new string[] {"Lv2TalkRup", "Lv2TalkRYOpen", "Lv2TalkRXOpen", "Lv2TalkRYB", "Lv2TalkLRCD", "Lv2TalkRXRY"};
    /// <summary>
    /// Comparison for Array.Sort that orders ActionUnits by ascending time, returning 1, 0 or -1;
    /// any pair that is not two ActionUnits counts as equal.
    /// </summary>
    public static int MyCompare(object a, object b)
    {
        if (a is ActionUnit && b is ActionUnit)
        {
            ActionUnit unit1 = (ActionUnit)a;
            ActionUnit unit2 = (ActionUnit)b;
            if (unit1.time > unit2.time)
            {
                return 1;
            }
            else
            {
                if (unit1.time == unit2.time)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
        }
        return 0;
    }
    
    public virtual void Awake()
    {
        girl = GameObject.FindGameObjectWithTag("gf");
        // Only the first instance builds the lists; later instances reuse the static ones.
        if (!OnTopicClick.isinit)
        {
            OnTopicClick.actionArr1 = new Array();
            OnTopicClick.actionArr2 = new Array();
            string[] acAr = null;
            int i;
            int j;
            int k;
            ActionUnit unit = null;
            Array arr1 = null;
            Array arr2 = null;
            acAr = OnTopicClick.level1;
            arr1 = OnTopicClick.actionArr1;
            // Single clips: the first zuhe entry is the bare clip name and time is that clip's
            // length.
            for (i = 0; i < acAr.Length; ++i)
            {
                unit = new ActionUnit();
                unit.time = girl.animation[acAr[i]].length;
                unit.zuhe.Push(acAr[i]);
                arr1.Push(unit);
            }
            // Each unordered pair is added once (k starts after j), with names joined by "+",
            // which playSayWordAnimation later splits on.
            for (j = 0; j < acAr.Length; ++j)
            {
                for (k = j + 1; k < acAr.Length; ++k)
                {
                    unit = new ActionUnit();
                    unit.time = girl.animation[acAr[j]].length + girl.animation[acAr[k]].length;
                    unit.zuhe.Push(acAr[j] + "+" + acAr[k]);
                    arr1.Push(unit);
                }
            }
            // Each triple with i < j < k is added once; its time is the sum of the three clip
            // lengths.
            for (i = 0; i < acAr.Length; ++i)
            {
                for (j = i + 1; j < acAr.Length; ++j)
                {
                    for (k = j + 1; k < acAr.Length; ++k)
                    {
                        unit = new ActionUnit();
                        unit.time = girl.animation[acAr[i]].length + girl.animation[acAr[j]].length + girl.animation[acAr[k]].length;
                        unit.zuhe.Push(acAr[i] + "+" + acAr[j] + "+" + acAr[k]);
                        arr1.Push(unit);
                    }
                }
            }
            // Ascending order means that, when two units fit equally well, playSayWordAnimation's
            // strict comparison keeps the shorter one.
            arr1.Sort(new Array.Comparison(OnTopicClick.MyCompare));
            Array tmpArr = new Array();
            bool foundCross;
            ActionUnit unit2 = null;
            // Folds units of exactly equal time. The first unit with a given time stays in tmpArr,
            // and each later one adds its combo string to that unit's zuhe, so one unit can offer
            // several interchangeable combos. For example, if clip A lasts 2.0 and pair B+C also
            // sums to 2.0, A's zuhe becomes ["A", "B+C"]. The kept units are the same objects
            // stored in actionArr1, so the extra combos appear there too. Float equality is exact,
            // so sums that are only nearly equal stay separate.
            for (i = 0; i < arr1.length; ++i)
            {
                foundCross = false;
                unit2 = (ActionUnit)arr1[i];
                for (j = 0; j < tmpArr.length; ++j)
                {
                    ActionUnit unit3 = (ActionUnit)tmpArr[j];
                    if (unit3.time == unit2.time)
                    {
                        unit3.zuhe.Push(unit2.zuhe[0]);
                        foundCross = true;
                        break;
                    }
                }
                if (!foundCross)
                {
                    tmpArr.Push(unit2);
                }
            }
            arr1 = tmpArr;
            for (i = 0; i < arr1.length; ++i)
            {
                Debug.Log(arr1[i]);
            }
            // Repeats the same construction, sorting and folding for level2 into actionArr2.
            acAr = OnTopicClick.level2;
            arr2 = OnTopicClick.actionArr2;
            for (i = 0; i < acAr.Length; ++i)
            {
                unit = new ActionUnit();
                unit.time = girl.animation[acAr[i]].length;
                unit.zuhe.Push(acAr[i]);
                arr2.Push(unit);
            }
            for (j = 0; j < acAr.Length; ++j)
            {
                for (k = j + 1; k < acAr.Length; ++k)
                {
                    unit = new ActionUnit();
                    unit.time = girl.animation[acAr[j]].length + girl.animation[acAr[k]].length;
                    unit.zuhe.Push(acAr[j] + "+" + acAr[k]);
                    arr2.Push(unit);
                }
            }
            for (i = 0; i < acAr.Length; ++i)
            {
                for (j = i + 1; j < acAr.Length; ++j)
                {
                    for (k = j + 1; k < acAr.Length; ++k)
                    {
                        unit = new ActionUnit();
                        unit.time = girl.animation[acAr[i]].length + girl.animation[acAr[j]].length + girl.animation[acAr[k]].length;
                        unit.zuhe.Push(acAr[i] + "+" + acAr[j] + "+" + acAr[k]);
                        arr2.Push(unit);
                    }
                }
            }
            arr2.Sort(new Array.Comparison(OnTopicClick.MyCompare));
            tmpArr = new Array();
            for (i = 0; i < arr2.length; ++i)
            {
                foundCross = false;
                unit2 = (ActionUnit)arr2[i];
                for (j = 0; j < tmpArr.length; ++j)
                {
                    ActionUnit unit4 = (ActionUnit)tmpArr[j];
                    if (unit4.time == unit2.time)
                    {
                        unit4.zuhe.Push(unit2.zuhe[0]);
                        foundCross = true;
                        break;
                    }
                }
                if (!foundCross)
                {
                    tmpArr.Push(unit2);
                }
            }
            arr2 = tmpArr;
            for (i = 0; i < arr2.length; ++i)
            {
                Debug.Log(arr2[i]);
            }
            // Set only after both lists are built.
            OnTopicClick.isinit = true;
        }
    }
    
    public virtual void playSayWordAnimation(GameObject g, float dur, int mylevel)
    {
        // Adds half a second to the target length.
        dur += 0.5f;
        Array animationList = null;
        // Levels of 0 or below also use the level1 combinations.
        if (mylevel <= 1)
        {
            animationList = OnTopicClick.actionArr1;
        }
        else
        {
            animationList = OnTopicClick.actionArr2;
        }
        int i;
        // Linear scan that keeps the unit whose time is closest to dur. minDiff starts at 10000,
        // so bestUnit stays null when the list is empty; a built, non-empty list is required.
        float minDiff = 10000;
        ActionUnit bestUnit = null;
        for (i = 0; i < animationList.length; ++i)
        {
            ActionUnit tempUnit = (ActionUnit)animationList[i];
            if (Mathf.Abs(tempUnit.time - dur) < minDiff)
            {
                minDiff = Mathf.Abs(tempUnit.time - dur);
                bestUnit = tempUnit;
            }
        }
        // The int overload of Random.Range excludes its upper bound, so every combo in zuhe can be
        // picked.
        int index = UnityEngine.Random.Range(0, bestUnit.zuhe.length);
        String[] animationNames = ((string)bestUnit.zuhe[index]).Split('+');
        for (i = 0; i < animationNames.Length; ++i)
        {
            string aniName = animationNames[i];
            // Scales the speed so the whole combo spans dur. For example, a unit time of 3.0 with
            // a 4.0-second line gives dur 4.5 and speed 3.0 / 4.5 ≈ 0.67, so the clips together
            // last about 4.5 seconds.
            g.animation[aniName].speed = bestUnit.time / dur;
            if (i == 0)
            {
                // The first clip stops all other animations, including the reaction clip, and
                // fades in over 0.2 seconds; the remaining clips are queued to play after it in
                // order.
                g.animation.CrossFade(aniName, 0.2f, PlayMode.StopAll);
            }
            else
            {
                g.animation.CrossFadeQueued(aniName, 0.2f);
            }
        }
    }
    
    public virtual IEnumerator OnClick()
    {
        // Clicks that arrive while a previous run is still waiting are ignored.
        if (finishedClick)
        {
            this.finishedClick = false;
            TopicType type = (TopicType)TalkDialogData.getSelTopicType();
            TopicTalkHistory talkHistory = null;
            // History is kept per topic type in Topic.hashmap and created on first use; it is
            // timestamped at the end of a run that completes.
            if (Topic.hashmap.ContainsKey(type))
            {
                talkHistory = (TopicTalkHistory)Topic.hashmap[type];
                Debug.Log("Find talk Hitory");
            }
            else
            {
                talkHistory = new TopicTalkHistory();
                talkHistory.topicType = type;
                Topic.hashmap.Add(type, talkHistory);
                Debug.Log("New talk Hitory");
            }
            Talking.curTopicData = Topic.getTopicDataByType(type);
            TopicData data = Talking.curTopicData;
            if (data != null)
            {
                TalkDialogData.isAnswering = true;
                // The chosen index is used for the message, response and audio arrays alike.
                data.randomSelectedIndex();
                int selInd = data.selectedIndex;
                string selMessage = data.messages[selInd];
                ResponseType resptype = data.responses[selInd];
                string animationName = Response.getResponseTypeAnimation(resptype, SceneData.curlevelStatic);
                float goodfeelChange = Response.getResponseTypeGoodfeel(resptype);
                Debug.Log("Play animation " + animationName);
                if (girl != null)
                {
                    girl.animation.CrossFade(animationName, 0.2f, PlayMode.StopAll);
                }
                AudioClip myaudio = (AudioClip)Topic.getAudioByResponse(resptype);
                if (myaudio != null && PlayerData.getVoice())
                {
                    OnActionClick.playAudio(myaudio);
                }
                Debug.Log("Cur goodfeel:" + PlayerData.getGoodfeeling());
                Debug.Log("Response goodfeel:" + goodfeelChange);
                // A positive goodfeel gain becomes a small loss of -0.001 when the history says
                // the topic was not long ago; this adjusted value also drives the question choice
                // later.
                if (goodfeelChange > 0 && talkHistory != null && !talkHistory.isFarAway())
                {
                    goodfeelChange = -0.001f;
                    Debug.Log("Topic Talk too frequently: subtract goodfeel");
                }
                GoodfeelChange.mychangeGoodfeel(goodfeelChange);
                Debug.Log("After call GfC");
                if (topicDialog != null)
                {
                    TweenPosition tween = (TweenPosition)topicDialog.GetComponent("TweenPosition");
                    tween.Play(true);
                }
                else
                {
                    Debug.Log("Topic Dialog is null");
                }
                // Each isTalking check after a wait ends the run early when talking has stopped,
                // resetting the click guard but leaving the history time unchanged.
                if (!TalkDialogData.isTalking)
                {
                    this.finishedClick = true;
                    yield break;
                }
                // Waits for the reaction clip to finish before the line is spoken.
                float clipLength = girl.animation[animationName].length;
                yield return new WaitForSeconds(clipLength);
                if (!TalkDialogData.isTalking)
                {
                    this.finishedClick = true;
                    yield break;
                }
                myaudio = (AudioClip)Resources.Load("Talk/" + data.audios[selInd], typeof(AudioClip));
                if (myaudio != null && PlayerData.getVoice())
                {
                    OnActionClick.playAudio(myaudio);
                }
                // Without a loaded clip the line gets 4 seconds; the talking animation and the
                // shown text share this duration.
                float dur = 4;
                if (myaudio != null)
                {
                    dur = myaudio.length;
                }
                Debug.Log("Parallel play say words animation: " + SceneData.curlevelStatic);
                this.playSayWordAnimation(this.girl, dur, SceneData.curlevelStatic);
                GirlSay.sayword(selMessage, dur);
                Debug.Log("Say words " + selMessage);
                yield return new WaitForSeconds(dur);
                if (!TalkDialogData.isTalking)
                {
                    this.finishedClick = true;
                    yield break;
                }
                // Receives goodfeelChange after the frequency adjustment, not the response's raw
                // value.
                QuestionData question = Question.randomQuestion(goodfeelChange);
                if (question != null)
                {
                    Talking.curQuestion = question;
                    myaudio = (AudioClip)Resources.Load("Talk/" + question.audio, typeof(AudioClip));
                    if (myaudio != null && PlayerData.getVoice())
                    {
                        OnActionClick.playAudio(myaudio);
                    }
                    Debug.Log("Play say word animation");
                    // When the question audio is missing, dur keeps the previous line's value.
                    if (myaudio != null)
                    {
                        dur = myaudio.length;
                    }
                    this.playSayWordAnimation(this.girl, dur, SceneData.curlevelStatic);
                    GirlSay.sayword(question.message, dur);
                    yield return new WaitForSeconds(dur);
                    if (!TalkDialogData.isTalking)
                    {
                        this.finishedClick = true;
                        yield break;
                    }
                    // The answer dialog appears only after the question has been fully spoken and
                    // talking is still on.
                    if (answerDialog != null)
                    {
                        answerDialog.SetActiveRecursively(true);
                    }
                    else
                    {
                        Debug.Log("Answer Dialog is null");
                    }
                }
                else
                {
                    Debug.Log("Question is null");
                }
            }
            if (talkHistory != null)
            {
                // Reached only when no early exit happened, so the next click on this topic
                // measures from now.
                talkHistory.updateHisTime(DateTime.Now);
                Debug.Log("Update talk history time: " + talkHistory.topicType);
            }
            this.finishedClick = true;
        }
    }
}
