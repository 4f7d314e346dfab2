/*
 * Holds the static dialogue tables for the talk feature. initTopicArr builds one TopicData per
 * topic, each with lists of messages, voice clip names and response moods, and loads one reaction
 * sound per mood into audioMap. Callers look up a topic by its type and a sound by its mood, and
 * both lookups return null until initTopicArr has run. TopicTalkHistory separately records the
 * last two times a topic came up, so a caller can check whether the earlier of them is more than
 * five minutes old.
 */
using UnityEngine;
using System.Collections;

using System;

/// <summary>
/// Holds one topic's possible replies, with messages, audios and responses listed in the same order
/// by initTopicArr and selectedIndex choosing one of them.
/// </summary>
[Serializable]
public class TopicData{
	public string[] messages;
	public ResponseType[] responses;	
	public string[] audios;	
	public TopicType type ;
	public int selectedIndex;	
	
	/// <summary>
	/// The integer overload of Range excludes its upper bound, so four messages give an index from
	/// 0 to 3.
	/// </summary>
	public virtual void randomSelectedIndex(){
		selectedIndex = UnityEngine.Random.Range(0, messages.Length);
	}
}

/// <summary>
/// Remembers the most recent time a topic was raised (lastTime) and the time before that
/// (lastlastTime).
/// </summary>
[Serializable]
public class TopicTalkHistory {
	public TopicType topicType;
	public DateTime lastTime ;
	public DateTime lastlastTime ;
	
	[NonSerialized]
	public static int maxDur = 300 ;//  five mins
	
	/// <summary>
	/// Both timestamps start at a fixed moment well in the past, so a fresh history counts as far
	/// away until two updates have been recorded.
	/// </summary>
	public TopicTalkHistory() : base() {
		lastTime = DateTime.Parse("Thursday,July 19,2012 5:50:15 PM", System.Globalization.CultureInfo.InvariantCulture);
		lastlastTime = DateTime.Parse("Thursday,July 19,2012 5:50:15 PM", System.Globalization.CultureInfo.InvariantCulture);
	}
	
	/// <summary>
	/// Moves the old lastTime into lastlastTime before storing t, so after updates 400 and 10
	/// seconds ago lastlastTime is the one from 400 seconds ago.
	/// </summary>
	public virtual void updateHisTime ( DateTime t  )
	{
		lastlastTime = lastTime;	
		lastTime = t;		
		Debug.Log("lastlastTime: "+lastlastTime);
	}
	
	/// <summary>
	/// Returns the whole seconds from lastlastTime to now, with Convert.ToInt32 rounding to the
	/// nearest integer, so 299.6 seconds becomes 300.
	/// </summary>
	public virtual int getLastLastTimeSpan(){
		int dd;
		if (lastlastTime != null) {
			TimeSpan ts = DateTime.Now.Subtract (lastlastTime);
			
			double totalSec = ts.TotalSeconds;
			int sec =  Convert.ToInt32(totalSec);		
			
			Debug.Log("dd:"+totalSec+" seconds:"+sec);
			dd =  sec;
		} else
			dd =  0;
		
		return dd;
	}
	
	/// <summary>
	/// Returns true only when the span is strictly greater than maxDur, so exactly 300 seconds
	/// still counts as recent, while the 400-second example returns true.
	/// </summary>
	public virtual bool isFarAway ()
	{
		int i = getLastLastTimeSpan ();
		return i > maxDur;
	}
}

[Serializable]
public class Topic : MonoBehaviour {
	
	/// <summary>
	/// These static tables are shared by every Topic and are filled by initTopicArr.
	/// </summary>
	[NonSerialized]
	public static Hashtable hashmap ;
	
	[NonSerialized]
	 public static UnityScript.Lang.Array topicArr;
	
	
	[NonSerialized]
	public static Hashtable audioMap ;
	
	/// <summary>
	/// Returns the Chinese display name for a topic type, and null for any type not covered by the
	/// switch.
	/// </summary>
	public static string getTopicTypeName ( TopicType t  )
	{
		string f = null;
			switch (t){
			case TopicType.Compliment:
			  f="赞美" ;
			  break ;
			case TopicType.Insults:
			  f="侮辱" ;
			  break ;
			case TopicType.Jokes:
			  f="笑话" ;
			  break ;
			case TopicType.Winking:
			  f="盯着" ;
			  break ;
			case TopicType.Braggart:
			  f="吹牛" ;
			  break ;
			case TopicType.Fashion:
			  f="时尚" ;
			  break ;
			case TopicType.Music:
			  f="音乐" ;
			  break ;
			case TopicType.Recycling:
			  f="环保" ;
			  break ;
			case TopicType.Basketball:
			  f="篮球" ;
			  break ;
			case TopicType.Politics:
			  f="政治" ;
			  break ;			
			}
		return f ;	
	}
	
	/// <summary>
	/// Creates new tables on every call, so calling it again replaces the old ones instead of
	/// adding duplicate keys, which Hashtable.Add would reject with an exception.
	/// </summary>
	public static void  initTopicArr (){
		topicArr = new UnityScript.Lang.Array ();
		hashmap = new Hashtable(); 
		audioMap = new Hashtable();
		
		TopicData o = null;
		
		 o = new TopicData ();
		o.messages =  new string[]{"谢谢你，你说的这些话我非常高兴。","请…你不必故意讨好我。","你凭什么那样说呢？","谢谢你，你也一样。"};
		o.type = TopicType.Compliment ;
		o.audios =  new string[]{"Compliment1","Compliment2","Compliment3","Compliment4"};
		o.responses=  new ResponseType[]{ResponseType.Happy,ResponseType.Yawn,ResponseType.Helpless,ResponseType.Joyful};
		// getTopicDataByType finds topics by position, so each topic must be pushed at the index
		// equal to its TopicType integer value.
		topicArr.Push( o);
		
		
		o = new TopicData ();
		o.messages =  new string[]{"你觉得这样很有趣的吗？","你知道如何对待一位女士？"};
		o.type = TopicType.Insults ;
		o.audios =  new string[]{"Insults1","Insults2"};
		o.responses=  new ResponseType[]{ResponseType.Angry,ResponseType.Angry};
		topicArr.Push( o);
		
		o = new TopicData ();
		o.messages =  new string[]{"这很有趣。你真是太可爱了！","有什么比这个还有趣呢？","我应该笑吗？","好吧，在此之前我还觉得你挺风趣的，但现在不是了。","轮到我了，该我出题，一头猪以百米的速度撞到墙上死了，为什么？"};
		o.type = TopicType.Jokes ;		
		o.audios =  new string[]{"Jokes1","Jokes2","Jokes3","Jokes4","Jokes5"};
		o.responses=  new ResponseType[]{ResponseType.Laugh,ResponseType.Yawn,ResponseType.Yawn,ResponseType.Yawn,ResponseType.Helpless};
		topicArr.Push( o);
		
		o = new TopicData ();
		o.messages =  new string[]{"这衣服穿在我身上好看吗？","我很高兴见到你，和你在一起挺开心的？","我有什么不对吗？老看着我。","我性感吗？"};
		o.type = TopicType.Winking;
		o.audios =  new string[]{"Wink1","Wink2","Wink3","Wink4"};
		o.responses=  new ResponseType[]{ResponseType.Smile,ResponseType.Smile,ResponseType.Dejected,ResponseType.Kiss};
		topicArr.Push( o);
		
		o = new TopicData ();
		o.messages =  new string[]{"哇，你做了这一切？你和这群怪物在一起？","哦，拜托.. 也许是在你梦里。","唉呀，我的天哪！。","你还是那么的谦虚啊。"};
		o.type = TopicType.Braggart;
		o.audios =  new string[]{"Braggart1","Braggart2","Braggart3","Braggart4"};
		o.responses=  new ResponseType[]{ResponseType.Laugh,ResponseType.Helpless,ResponseType.Yawn,ResponseType.Laugh};
		topicArr.Push( o);
		
		o = new TopicData ();
		o.messages =  new string[]{"嗯，我喜欢谈时尚！我追求最新潮流，因为我容易被流行款式吸引。需要非常谨慎的装扮服装，衣服不可以比他们的身材大太多。",
						"时尚是一种趋势。通常是指设计的衣服，但现在它有着太多的含义。","我听说现在，保持单身，也成为一种时尚。","你也喜欢时尚？现在流行蓝色。现在那些鳄鱼皮产品在这个季节很流行。"};
		o.type = TopicType.Fashion;
		o.responses=  new ResponseType[]{ResponseType.Joyful,ResponseType.Smile,ResponseType.Smile,ResponseType.Smile};
		o.audios =  new string[]{"Fashion1","Fashion2","Fashion3","Fashion4"};
		topicArr.Push( o);
		
		o = new TopicData ();
		o.messages = new string[]{"是的，我很喜欢音乐，音乐就是我的生命。","我非常喜爱音乐，每次出去我都会带上随声听。","我喜欢音乐。也喜欢听老歌和情歌，这些音乐是永恒的。","非常好，我们都喜欢音乐，如果没有音乐，有人可能无法生活。"};
									
		o.type = TopicType.Music;
		o.audios =  new string[]{"Music1","Music2","Music3","Music4"};
		o.responses=  new ResponseType[]{ResponseType.Joyful,ResponseType.Joyful,ResponseType.Happy,ResponseType.Happy};
		topicArr.Push( o);
		
		o = new TopicData ();
		o.messages =  new string[]{"我很开心你对这些感兴趣，我也会永远支持回收这个环保项目。","回收利用是通过时间减少对物质的损耗。","我们要提倡回收利用，这样也可以保障每一个人。"};
		o.type = TopicType.Recycling;
		o.audios =  new string[]{"Recycling1","Recycling2","Recycling3","Recycling4"};
		o.responses=  new ResponseType[]{ResponseType.Joyful,ResponseType.Happy,ResponseType.Joyful};
		topicArr.Push( o);
		
		o = new TopicData ();
		o.messages = new string[]{"我不喜欢谈篮球这种运动。",
		"不好意思，我不看NBA。"};
		o.type = TopicType.Basketball;
		o.audios =  new string[]{"Basketball1","Basketball2"};
		o.responses=  new ResponseType[]{ResponseType.Helpless,ResponseType.Helpless};
		topicArr.Push( o);
		

		o = new TopicData ();
		o.messages =  new string[]{"女孩子都不喜欢聊这种话题，我更不想谈。", "昨天，我看到一个无家可归的人，举着一块牌子上面写着“其实奥巴马也不是唯一一个想改变的人”。呵呵呵。"};
		o.type = TopicType.Politics;
		o.audios =  new string[]{"Politics1","Politics2"};
		o.responses=  new ResponseType[]{ResponseType.Helpless,ResponseType.Smile};
		topicArr.Push( o);
		


		
		// Each mood's reaction clip comes from the Talk resource folder, and a missing asset
		// leaves null stored under that mood.
		AudioClip res = null;
		res = (AudioClip)Resources.Load("Talk/Agree",typeof(AudioClip));
		audioMap.Add(ResponseType.Agree,res);		
	
		res = (AudioClip)Resources.Load("Talk/Angry",typeof(AudioClip));
		audioMap.Add(ResponseType.Angry,res);
		
		res = (AudioClip)Resources.Load("Talk/Joyful",typeof(AudioClip));
		audioMap.Add(ResponseType.Joyful,res);
		
		res = (AudioClip)Resources.Load("Talk/Dejected",typeof(AudioClip));
		audioMap.Add(ResponseType.Dejected,res);
		
		res = (AudioClip)Resources.Load("Talk/Despise",typeof(AudioClip));
		audioMap.Add(ResponseType.Dispise,res);
		
		res = (AudioClip)Resources.Load("Talk/Disappointed",typeof(AudioClip));
		audioMap.Add(ResponseType.Dispointed,res);
		
		res = (AudioClip)Resources.Load("Talk/Frustrated",typeof(AudioClip));
		audioMap.Add(ResponseType.Frustrated,res);
		
		res = (AudioClip)Resources.Load("Talk/Happy",typeof(AudioClip));
		audioMap.Add(ResponseType.Happy,res);
		
		res = (AudioClip)Resources.Load("Talk/Helpless",typeof(AudioClip));
		audioMap.Add(ResponseType.Helpless,res);
		
		res = (AudioClip)Resources.Load("Talk/Kiss",typeof(AudioClip));
		audioMap.Add(ResponseType.Kiss,res);
		
		res = (AudioClip)Resources.Load("Talk/Laugh",typeof(AudioClip));
		audioMap.Add(ResponseType.Laugh,res);
		
		res = (AudioClip)Resources.Load("Talk/Shame",typeof(AudioClip));
		audioMap.Add(ResponseType.Shame,res);
		
		res = (AudioClip)Resources.Load("Talk/Smile",typeof(AudioClip));
		audioMap.Add(ResponseType.Smile,res);
		
		res = (AudioClip)Resources.Load("Talk/Yawn",typeof(AudioClip));
		audioMap.Add(ResponseType.Yawn,res);
	}
	
	
	/// <summary>
	/// Returns the entry pushed at position (int)t, or null if initTopicArr has not run.
	/// </summary>
	public static TopicData getTopicDataByType ( TopicType t  )
	{
		TopicData o = null;
		if (topicArr != null) {
		
			o = (TopicData)topicArr[(int)(t)];
		}
			
		return o;
	}
	
	/// <summary>
	/// Returns the clip typed as object, so callers must cast it, and the Hashtable indexer yields
	/// null for a mood that was never added.
	/// </summary>
	public static object getAudioByResponse ( ResponseType t  )
	{
		object clip;
		if (audioMap == null)
			clip = null;
		else
			clip = audioMap[t];
		return clip;
	}
}
