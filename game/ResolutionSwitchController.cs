/*
 * Picks the SD, HD or SHD interface atlas and font in Awake from the screen's longer side, loads
 * them from Resources under a GUI/SD, GUI/HD or GUI/SHD folder, and sets them as the replacements
 * of the reference atlas and font. It can also write the screen size into two labels.
 */
using UnityEngine;

public class ResolutionSwitchController : MonoBehaviour {
	
	public bool disableInEditor = false;
	public UIAtlas ReferenceAtlas;

	public string SDAtlasName;			
	public string HDAtlasName;
	public string SHDAtlasName;

	public UIFont ReferenceFont;

	public string SDFontName;
	public string HDFontName;
	public string SHDFontName;

	public UIAtlas ReplacementAtlas;
	public UIFont ReplacementFont;	

	public UILabel screenWidthLabel;
	public UILabel screenHeightLabel;

	public int		HDResolutionCutOff = 960; //HD is anything abouve 960
	public int		SHDResolutionCutOff = 2048;  //SHD = 2048x1024	

	void Awake () {
		// When skipped in the editor, the labels are not updated and the reference atlas and font
		// keep whatever replacement they already had.
		if(disableInEditor == true && Application.isEditor == true) {
			Debug.Log("in edit");
			return;
		}

		int height = Screen.height;
		int width = Screen.width;

		if(screenHeightLabel) {
			screenHeightLabel.text = "height:" + height;
		}

		if(screenWidthLabel) {
			screenWidthLabel.text = "width:" + width;
		}

		// Using the longer side makes the choice the same in portrait and landscape: 640x1136
		// gives 1136, which is at least 960 and below 2048, so HD is picked.
		int maxDimension = (width > height) ? width : height;
		string AtlasName = string.Empty;
		string FontName = string.Empty;
			
		// SHD is tested first because its cut-off is the larger one; a side of exactly 2048 picks
		// SHD.
		if(maxDimension >= SHDResolutionCutOff) {
			
			AtlasName = "GUI/SHD/" + SHDAtlasName;
			FontName =  "GUI/SHD/" + SHDFontName;
			
			ReplacementAtlas = Resources.Load(AtlasName,typeof(UIAtlas)) as UIAtlas;
			ReplacementFont = Resources.Load(FontName,typeof(UIFont)) as UIFont;
			
			Debug.Log("Setting texture to SHD");
			
		} else if(maxDimension >= HDResolutionCutOff) {
			
			AtlasName = "GUI/HD/" + HDAtlasName;
			FontName =  "GUI/HD/" + HDFontName;
			
			ReplacementAtlas = Resources.Load(AtlasName,typeof(UIAtlas)) as UIAtlas;
			ReplacementFont = Resources.Load(FontName,typeof(UIFont)) as UIFont;
			
			Debug.Log("Setting texture to HD");
		
		} else {
			
			AtlasName = "GUI/SD/" + SDAtlasName;
			FontName =  "GUI/SD/" + SDFontName;
			
			ReplacementAtlas = Resources.Load(AtlasName,typeof(UIAtlas)) as UIAtlas;
			ReplacementFont = Resources.Load(FontName,typeof(UIFont)) as UIFont;
			
			Debug.Log("Setting texture to SD");
		}		
		
		// Every branch loads both assets before this point, so these two lines run for all three
		// tiers.
		ReferenceAtlas.replacement = ReplacementAtlas.GetComponent<UIAtlas>();
		ReferenceFont.replacement = ReplacementFont.GetComponent<UIFont>();
	}		
}
