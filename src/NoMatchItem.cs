/*
 * When enabled, shows a localized no-move message in the saved font and language. It then slides
 * the character, the text board and the text into view in a timed sequence with two sound cues.
 */
using UnityEngine;

public class NoMatchItem : MonoBehaviour {

	public GameObject madam;
	public GameObject TextBoard;
	public GameObject Text;
	
	public tk2dTextMesh NoMatchText;
	// Use this for initialization
	void OnEnable () {
		NoMatchText.font = MonoSingleton<DataSave>.inst.TextFontData;
		// A language code outside these four cases leaves the text mesh's earlier text unchanged.
		switch(MonoSingleton<DataSave>.inst.LanguageData)
		{
		case "cn":
			NoMatchText.SetText("没有能移动的地方啦.");
			break;
		case "kor":
			NoMatchText.SetText("더 이상 움직일 곳이 없어요.");
			break;
		case "jpn":
			NoMatchText.SetText("これ以上、動かせる場所がありません");
			break;
		case "eng":
			NoMatchText.SetText("No more move");
		break;
	}
		NoMatchText.Commit();
		LeanTween.moveLocalY(madam,-5.5f,0.3f).setEase(LeanTweenType.linear);
		AudioPlay();
		LeanTween.moveLocalY(TextBoard,0f,0.3f).setEase(LeanTweenType.linear).setDelay(0.2f);
		// The second cue plays at 0.5 s, as the text starts sliding. AudioPlay stays silent
		// whenever the saved effect-mute flag b_SBGX is set.
		Invoke("AudioPlay",0.5f);
		LeanTween.moveLocalX(Text,3.5f,0.3f).setEase(LeanTweenType.easeOutBack).setDelay(0.5f);
	}

	void AudioPlay()
	{
		if(!MonoSingleton<DataSave>.inst.b_SBGX)	audio.PlayOneShot(audio.clip);
	}
}
