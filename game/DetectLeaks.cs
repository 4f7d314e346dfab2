/*
 * Each GUI pass counts every loaded object by runtime type name and shows the counts as labels,
 * largest first.
 */
using UnityEngine;
using System.Collections.Generic;

public class DetectLeaks : MonoBehaviour 
{
	void OnGUI () 
	{
		Object[] objects = FindObjectsOfType(typeof(Object));
		Dictionary<string, int> counter = new Dictionary<string, int>();
		
		foreach (Object o in objects) {
			string type = o.GetType().ToString();
			if (counter.ContainsKey(type)) {
				counter[type]++;
			}
			else {
				counter[type] = 1;
			}
		}
		
		List<KeyValuePair<string, int>> results = new List<KeyValuePair<string, int>>(counter);

		// Comparing the second value to the first sorts in descending order: counts 3 and 7 list 7
		// first.
		results.Sort((firstPair, nextPair) => {
			return nextPair.Value.CompareTo(firstPair.Value);
		});
		
		foreach (KeyValuePair<string, int> pair in results) {
			GUILayout.Label(pair.Key + ": " + pair.Value);
		}
	}
}
