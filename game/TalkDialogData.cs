/*
 * Holds the talk menu's shared state as statics: the selected group and item, the topic types and
 * names for each, and the isTalking and isAnswering flags. Awake prepares the Topic and Question
 * data and fills two parallel tables of two groups by five items. The names are derived from the
 * types, so the same indices line up in both tables. TalkTypeSel and TalkItemSel write typeSel and
 * itemSel, and getSelName and getSelTopicType read both tables at those indices.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class TalkDialogData : MonoBehaviour{
	/// <summary>
	/// Group index, 0 or 1. It and itemSel stay 0 until a click, so the default selection is group
	/// 0, item 0, which is Compliment.
	/// </summary>
	[System.NonSerialized]
	public static int typeSel;
	[System.NonSerialized]
	public static int itemSel;
	[System.NonSerialized]
	public		static UnityScript.Lang.Array itemNames = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public		static UnityScript.Lang.Array itemTopicTypes = new UnityScript.Lang.Array();
        
	[System.NonSerialized]
	public		static bool isTalking = false;
	[System.NonSerialized]
	public		static bool isAnswering = false;
    
        
	/// <summary>
	/// Question.initQuestionData runs here, so randomQuestion has pools only after this Awake.
	/// Because the tables are static, every instance that wakes rebuilds them.
	/// </summary>
	public	void  Awake (){
              Topic.initTopicArr();
              Question.initQuestionData();
      
              UnityScript.Lang.Array topicTypeArr = null ;
	      itemTopicTypes = new UnityScript.Lang.Array();
	      itemTopicTypes.length = 2;
	      itemTopicTypes[0] = new UnityScript.Lang.Array();
	      itemTopicTypes[1] = new UnityScript.Lang.Array();
	      topicTypeArr = (UnityScript.Lang.Array) itemTopicTypes[0];
	      topicTypeArr.length = 5;
	      topicTypeArr[0] = TopicType.Compliment;
	      topicTypeArr[1] = TopicType.Insults;
	      topicTypeArr[2] = TopicType.Jokes;
	      topicTypeArr[3] = TopicType.Winking;
	      topicTypeArr[4] = TopicType.Braggart;
	      topicTypeArr = (UnityScript.Lang.Array) itemTopicTypes[1];
	      topicTypeArr.length = 5;
	      topicTypeArr[0] = TopicType.Fashion;
	      topicTypeArr[1] = TopicType.Music;
	      topicTypeArr[2] = TopicType.Recycling;
	      topicTypeArr[3] = TopicType.Basketball;
	      topicTypeArr[4] = TopicType.Politics;
              //Initialize the name of topics
	      itemNames = new UnityScript.Lang.Array();
	      itemNames.length = 2;
	      itemNames[0] = new UnityScript.Lang.Array();
	      itemNames[1] = new UnityScript.Lang.Array();
	      UnityScript.Lang.Array itemNameArr = (UnityScript.Lang.Array) itemNames[0];
	      itemNameArr.length = 5;
	      // Points back at group 0's types, since topicTypeArr was last left on group 1.
	      topicTypeArr = (UnityScript.Lang.Array) itemTopicTypes[0];
	      itemNameArr[0] = Topic.getTopicTypeName((TopicType) topicTypeArr[0]);
	      itemNameArr[1] = Topic.getTopicTypeName((TopicType) topicTypeArr[1]);
	      itemNameArr[2] = Topic.getTopicTypeName((TopicType) topicTypeArr[2]);
	      itemNameArr[3] = Topic.getTopicTypeName((TopicType) topicTypeArr[3]);
	      itemNameArr[4] = Topic.getTopicTypeName((TopicType) topicTypeArr[4]);
	      itemNameArr = (UnityScript.Lang.Array) itemNames[1];
	      itemNameArr.length = 5;
	      topicTypeArr = (UnityScript.Lang.Array) itemTopicTypes[1];
	      itemNameArr[0] = Topic.getTopicTypeName((TopicType) topicTypeArr[0]);
	      itemNameArr[1] = Topic.getTopicTypeName((TopicType) topicTypeArr[1]);
	      itemNameArr[2] = Topic.getTopicTypeName((TopicType) topicTypeArr[2]);
	      itemNameArr[3] = Topic.getTopicTypeName((TopicType) topicTypeArr[3]);
	      itemNameArr[4] = Topic.getTopicTypeName((TopicType) topicTypeArr[4]);
	}
	/// <summary>
	/// Needs typeSel in 0 to 1 and itemSel in 0 to 4. Example: typeSel 1 and itemSel 3 return
	/// Topic.getTopicTypeName(Basketball).
	/// </summary>
	public static object getSelName (){
		UnityScript.Lang.Array typeItems = (UnityScript.Lang.Array) itemNames[typeSel];
		return typeItems[itemSel];
	}

	/// <summary>
	/// Returns the TopicType boxed as an object, so callers cast it back.
	/// </summary>
	public static object getSelTopicType (){
		UnityScript.Lang.Array topicTypeIt = (UnityScript.Lang.Array) itemTopicTypes[typeSel];
		return topicTypeIt[itemSel];
	}
}
