/*
 * Puts a randomly chosen message on the label and swaps it for another random pick every 1.3
 * seconds.
 */
using UnityEngine;
 [System.Serializable]

public class LoadingMessage : MonoBehaviour
{
     UILabel label;
	string[] messages;
	float dur;
	float beginTime;
	string word;
	int index;

	public void  Start ()
	{
		label = (UILabel)GetComponent ("UILabel");
		
		messages = new string[]{
"理想的泡妞人物不仅要在成功泡到的满足上，还要在泡妞成本上得到表现。",
"一个能不花钱泡到妞的人，才真是一个力量无边的人。",
"泡妞不是一种享乐，而是一桩十分沉重的工作。",
"天长地久有时尽，此情绵绵无绝期！我等着你回来。",
"兔子不吃窝边草，老牛喜欢吃嫩草，好马不吃回头草，天涯何处无芳草，一旦结婚变成草。",
"愿所有的幸福都陪伴着你，仰首是春，俯首是球；愿所有的快乐都追随着你，月圆是诗，月缺是画！",
"不要问我在哪里，不必担心我会把你忘记，当你想我的时候，我也正在想你！",
"知道我在做什么吗？给你5个选择：1、想你；2、很想你；3、非常想你；4、超级想你；5、以上皆是。",
"吻你的感觉酥酥的，抱你的感觉柔柔的，爱你的感觉甜甜的，想你的感觉苦苦的！",
"一个月亮一个你，二个影子我和你，三生有幸认识你，四个西施不如你。",
"山外青山楼外楼，你不爱我我发愁。世上美女到处有，就是没有你温柔！",
"心跳加快，不见你心情变坏，梦见你时间过得太快，拥有你但愿不是漫长的等待。",
"没有人值得你流泪，值得让你这么做的人不会让你哭泣。",
"纵然伤心，也不要愁眉不展，因为你不知是谁会爱上你的笑容。",
"对于世界而言，你是一个人;但是对于某个人，你是他的整个世界。",
"不要为那些不愿在你身上花费时间的人而浪费你的时间。",
"不要着急，最好的总会在最不经意的时候出现。",
"不要因为结束而哭泣，微笑吧，为你的曾经拥有。"

};
		
		dur = 1.3f;
		beginTime = Time.time;
		// Random.Range with int arguments excludes the upper bound, so index stays between 0 and
		// messages.Length - 1.
		index = Random.Range (0, messages.Length);
		
		word = messages [index];
		label.text = word;
	}

	public void  Update ()
	{
		
		// Each pick is independent, so the same message can appear twice in a row.
		if (Time.time - beginTime > dur) {
			// Resetting beginTime to the current time restarts the interval, so a late frame
			// pushes every later swap back slightly.
			beginTime=Time.time;
			index = Random.Range (0, messages.Length);
			
			word = messages [index];
			label.text = word;
		}
	}
}
