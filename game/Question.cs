/*
 * Builds two static pools of scripted lines and returns one entry at random, choosing the pool by
 * the sign of a number. initQuestionData fills goodQuestion from the 38 goodQuestionMessage
 * strings and badQuestion from the 13 badQuestionMessage strings. Each string goes into a new
 * QuestionData with its text, four ResponseType reactions and an audio key of "G" or "B" plus its
 * one-based position. randomQuestion only reads those pools, so initQuestionData must run first;
 * TalkDialogData.Awake makes that call. A rebuild replaces both pools rather than adding to them.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class Question : MonoBehaviour{
    /// <summary>
    /// Pool built by initGoodQuestionData and null until it runs. randomQuestion reads it when
    /// delta is above zero. Entry n holds goodQuestionMessage[n] and the audio key "G" plus n+1.
    /// </summary>
    [System.NonSerialized]
    public static UnityScript.Lang.Array goodQuestion;
    /// <summary>
    /// Pool built by initBadQuestionData and null until it runs. randomQuestion reads it when delta
    /// is zero or below. Entry n pairs badQuestionMessage[n] with the audio key "B" plus n+1.
    /// </summary>
    [System.NonSerialized]
    public static UnityScript.Lang.Array badQuestion;
    
    
    /// <summary>
    /// Text for the good pool, 38 strings. Each block in initGoodQuestionData reads one string by a
    /// running index, so the number of blocks must equal this length. One block too many reads past
    /// the end and throws; one too few leaves the last strings unused.
    /// </summary>
    [System.NonSerialized]
    public static String[] goodQuestionMessage = new String[]{"我相信一见钟情，你呢？", "你觉得我比你之前约会过的女孩子都好吗？", 
                                                    "你认为在这个世界里还有其他女孩子，和我一样漂亮吗？", "我很喜欢这些首饰，它们很合适我哦。",
                                                    "你爱四处瞎逛。","你喜欢听古典乐器？", "你喜欢我这样的风格吗？", "我会很温柔的。我向你保证！", 
                                                    "喝啤酒和混合饮料相比，你更喜欢喝啤酒？", "你喜欢时装吗？我想请你一起参加一个时装秀，可以吗？", "只是想让你知道，我有时候有点多愁善感。", 
                                                    "金钱不能买到幸福……但它却非常重要。", "我的生日你会买点什么好东西给我呢？", 
                                                    "我的表弟说他可能会来我这边呆一会儿。", "你喜欢看电视吗。我喜欢看新闻。", 
                                                    "你曾经暗恋过一个人吗？", "我以为我想要的是职业，结果发现我只是想要工资…", "当你我在一起的时候，就是最有趣的事情了。", 
                                                    "当我们一遍一遍地做同样一件事，这可能让人倒谓。我喜欢一点点变化。 ", "人靠衣装。我不喜欢不穿衣服的人。", 
                                                    "你喜欢喝红酒吗？", "你觉得中国菜好吃吗？", "你觉得我的眼睛漂亮吗？", "你真的好可爱，这是事实哦。", 
                                                    "我真的很享受这样的天气。", "你曾经梦想去阿尔卑斯山旅行吗？", "想做医生吗？我可以是你的病人哦。", 
                                                    "你可以变得十分迷人。", "我肯定你向所有的女孩子都说过那样的笑话。", "我想请你做我的私人助理。", 
                                                    "这衣服我穿得怎么样？", "今天可不可能给个比这个更好的答复？", "我希望你不会觉得我自作主张？", 
                                                    "爱能征服一切除了贫穷和牙痛。", "你玩过真心话大冒险吗？", "你的朋友们知道我们约会，对吗？", 
                                                    "在我之前，你是不是和很多女人约会过？。", "我会在跟一个人有身体上的接触之前了解清楚这个人。"
                                                    };
    /// <summary>
    /// Text for the bad pool, 13 strings, read in order by the 13 blocks of initBadQuestionData.
    /// Adding a string here needs a matching block there, with its own four reactions, before it
    /// can ever be picked.
    /// </summary>
    [System.NonSerialized]
    public static String[] badQuestionMessage = new String[]{ "没有任何好消息。我真的好失望.", "我不想跟你玩了。", "你这是嫉妒吗？", "我好无聊啊，我们去做一些更有趣的事情吧。", 
                                                    "老实说，你会欺骗我吗？", "也许你不是我喜欢的类型？", "你感觉我的腿太大了吗？", "你也太小孩子气了吧。", 
                                                    "我通常是乐观的，除非有人故意把我心情搞差。", "够了。你真的让我很失望。", "我容易感到厌烦，所以你需要经常逗我笑。", 
                                                    "我只是想让你知道我的选择多多呢。", "我宁愿漂亮和体面地死去也不愿丑陋，破破烂烂地活着。"};
    /// <summary>
    /// Appends 13 entries in message order. Each block reads both the message and the audio key
    /// from the same i before incrementing it, which keeps text and audio in step. A fresh
    /// QuestionData per block matters, because pushing one reused object would leave every slot
    /// pointing at the last values written.
    /// </summary>
    public static void  initBadQuestionData (){
        // A new array each call, so running this again drops the previous entries instead of
        // doubling them.
        badQuestion = new UnityScript.Lang.Array();
        QuestionData q = null;
        int i = 0;
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Angry, ResponseType.Helpless, ResponseType.Helpless, ResponseType.Angry});
        // Concatenating i+1 gives one-based keys: with i at 0 this block yields "B1", while the
        // message comes from index 0.
        q.audio = ("B"+(i+1));
        i++;
        // Push appends at the end, so pool order matches message order and entry n always pairs
        // with badQuestionMessage[n].
        badQuestion.Push(q);
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Angry, ResponseType.Helpless, ResponseType.Helpless, ResponseType.Angry});
        q.audio = ("B"+(i+1));
        i++;
        badQuestion.Push(q);
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        // i is 2 here, giving badQuestionMessage[2] and audio key "B3".
        q.responseArr = (new ResponseType[]{ResponseType.Angry, ResponseType.Smile, ResponseType.Smile, ResponseType.Angry});
        q.audio = ("B"+(i+1));
        i++;
        badQuestion.Push(q);
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Angry, ResponseType.Angry, ResponseType.Angry});
        q.audio = ("B"+(i+1));
        i++;
        badQuestion.Push(q);
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Angry, ResponseType.Smile, ResponseType.Angry, ResponseType.Angry});
        q.audio = ("B"+(i+1));
        i++;
        badQuestion.Push(q);
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        // i is 5 here, giving badQuestionMessage[5] and audio key "B6".
        q.responseArr = (new ResponseType[]{ResponseType.Dispointed, ResponseType.Helpless, ResponseType.Helpless, ResponseType.Angry});
        q.audio = ("B"+(i+1));
        i++;
        badQuestion.Push(q);
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Angry, ResponseType.Joyful, ResponseType.Dejected, ResponseType.Dispise});
        q.audio = ("B"+(i+1));
        i++;
        badQuestion.Push(q);
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Helpless, ResponseType.Angry, ResponseType.Helpless, ResponseType.Angry});
        q.audio = ("B"+(i+1));
        i++;
        badQuestion.Push(q);
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        // i is 8 here, giving badQuestionMessage[8] and audio key "B9".
        q.responseArr = (new ResponseType[]{ResponseType.Smile, ResponseType.Dejected, ResponseType.Dejected, ResponseType.Dejected});
        q.audio = ("B"+(i+1));
        i++;
        badQuestion.Push(q);
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Angry, ResponseType.Smile, ResponseType.Dispointed, ResponseType.Dispointed});
        q.audio = ("B"+(i+1));
        i++;
        badQuestion.Push(q);
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Angry, ResponseType.Dispise, ResponseType.Angry});
        q.audio = ("B"+(i+1));
        i++;
        badQuestion.Push(q);
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Smile, ResponseType.Angry, ResponseType.Helpless, ResponseType.Angry});
        q.audio = ("B"+(i+1));
        i++;
        badQuestion.Push(q);
        // Final block: i is 12, giving the audio key "B13". Afterwards i equals 13, the length of
        // badQuestionMessage, so one more block would throw.
        q = new QuestionData();
        q.message = badQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Angry, ResponseType.Angry, ResponseType.Angry});
        q.audio = ("B"+(i+1));
        i++;
        badQuestion.Push(q);}
    /// <summary>
    /// Builds the good pool the same way as initBadQuestionData: 38 blocks, each creating a new
    /// QuestionData, reading message and audio from the same i, then incrementing it. Every
    /// responseArr holds four ResponseType values, which Response turns into a name, an animation
    /// clip name and a goodfeel float.
    /// </summary>
    public static void  initGoodQuestionData (){
        // A new array each call, so a repeat call replaces the pool rather than growing it to 76
        // entries.
        goodQuestion = new UnityScript.Lang.Array();
        QuestionData q = null;
        int i = 0;
        // i is 0 here: goodQuestionMessage[0] with audio key "G1". The audio number always runs
        // one ahead of the array index.
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Dispise, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Joyful, ResponseType.Dejected, ResponseType.Dejected, ResponseType.Dejected});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Joyful, ResponseType.Dejected, ResponseType.Dejected, ResponseType.Dejected});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Dispise, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Helpless, ResponseType.Helpless, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Dispise, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Smile, ResponseType.Dejected, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Dispise, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Dispise, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        // Tenth entry: i is 9, giving goodQuestionMessage[9] and audio key "G10".
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Smile, ResponseType.Dispointed, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Angry, ResponseType.Dispise, ResponseType.Angry});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Helpless, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Smile, ResponseType.Angry, ResponseType.Dejected, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Helpless, ResponseType.Helpless, ResponseType.Helpless});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Dispise, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Dejected, ResponseType.Joyful, ResponseType.Helpless, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Dispise, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Shame, ResponseType.Dispointed, ResponseType.Dejected, ResponseType.Dejected});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        // i is 18 here, giving goodQuestionMessage[18] and audio key "G19".
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Dejected, ResponseType.Dejected, ResponseType.Angry});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Angry, ResponseType.Dejected, ResponseType.Angry});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Smile, ResponseType.Dispise, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Helpless, ResponseType.Helpless, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Joyful, ResponseType.Dejected, ResponseType.Helpless, ResponseType.Dejected});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Helpless, ResponseType.Helpless, ResponseType.Laugh});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Dejected, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Helpless, ResponseType.Helpless, ResponseType.Helpless});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Shame, ResponseType.Helpless, ResponseType.Helpless, ResponseType.Laugh});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Joyful, ResponseType.Helpless, ResponseType.Dispise, ResponseType.Smile});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        // i is 28 here, giving goodQuestionMessage[28] and audio key "G29".
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Helpless, ResponseType.Smile, ResponseType.Smile, ResponseType.Smile});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Dejected, ResponseType.Helpless, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Joyful, ResponseType.Angry, ResponseType.Dejected, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Dejected, ResponseType.Helpless, ResponseType.Helpless});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Angry, ResponseType.Smile, ResponseType.Helpless, ResponseType.Laugh});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Helpless, ResponseType.Helpless, ResponseType.Helpless});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Agree, ResponseType.Dispise, ResponseType.Dispise, ResponseType.Dispise});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Smile, ResponseType.Dispointed, ResponseType.Dejected, ResponseType.Dejected});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Frustrated, ResponseType.Joyful, ResponseType.Dejected, ResponseType.Dispointed});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
        // Final block: i is 37, giving "G38". Afterwards i equals 38, the length of
        // goodQuestionMessage.
        q = new QuestionData();
        q.message = goodQuestionMessage[i];
        q.responseArr = (new ResponseType[]{ResponseType.Smile, ResponseType.Dispointed, ResponseType.Dejected, ResponseType.Dejected});
        q.audio = ("G"+(i+1));
        i++;
        goodQuestion.Push(q);
    }
    
    /// <summary>
    /// Builds the good pool, then the bad one. Both must exist before randomQuestion is called,
    /// since either branch may be taken. Calling this again discards the earlier pools and any
    /// changes made to their entries.
    /// </summary>
    public static void  initQuestionData (){
        initGoodQuestionData();
        initBadQuestionData();}
    
    /// <summary>
    /// Returns the pooled QuestionData object itself, so changes made to it show up the next time
    /// that entry is drawn. Example: delta 0.5 picks among the 38 good entries; delta 0 or -0.2
    /// picks among the 13 bad ones. Each call draws independently, so the same entry can come back
    /// twice in a row.
    /// </summary>
    public static QuestionData  randomQuestion (float delta){
        int r = 0;
        QuestionData question = null;
        // Written as !(delta <= 0) rather than delta > 0. The two differ only for NaN, which this
        // form sends to the good pool.
        if (!(delta <= 0)){
            // UnityEngine.Random.Range with int arguments excludes the upper bound, so r runs from
            // 0 to length-1 and always lands on an existing entry.
            r = UnityEngine.Random.Range(0, goodQuestion.length);
            question = (QuestionData) goodQuestion[r];
        }
        else {
            r = UnityEngine.Random.Range(0, badQuestion.length);
            question = (QuestionData) badQuestion[r];}
        return question;}
}
