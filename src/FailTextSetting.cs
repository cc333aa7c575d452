/*
 * Each time the fail screen is enabled, this shows one of seven localized fail messages, picked at
 * random, in the font and language stored in DataSave.
 */
using UnityEngine;

public class FailTextSetting : MonoBehaviour {

	public tk2dTextMesh FailText;
	
	private string[] Text = new string[7];

	void OnEnable() {
		
		FailText.font = MonoSingleton<DataSave>.inst.TextFontData;
		// Random.Range with int arguments excludes the max, so ran is 0 to 6. It is drawn before
		// the switch because the English branch needs it to choose a line spacing.
		int ran = Random.Range(0, Text.Length);

		switch (MonoSingleton<DataSave>.inst.LanguageData)
		{
		case "cn":
			{
				Text[0] = "这样能养家糊口吗?";
				Text[1] = "要是这样请马上离开!!!";
				Text[2] = "不觉得对不起 冬己 吗?";
				Text[3] = "没关系 下次能做的更好.";
				Text[4] = "得再快一点噢~.";
				Text[5] = "真失败噢~.";
				Text[6] = "好失望噢~.";
			}
		break;

		case "kor":
			{
				Text[0] = "이래서 밥벌어 먹고 살수 있겠나요?";
				Text[1] = "이럴꺼면 당장 나가세요!!!";
				Text[2] = "뚱이한테 미안하지도 않아요?";
				Text[3] = "다음엔 잘 할 수 있을거에요.";
				Text[4] = "이런, 좀 더 서둘러야겠어요.";
				Text[5] = "어머나... 이건 너무 하는데요?";
				Text[6] = "실망이에요...";
			}
		break;

		case "jpn":
			{
				Text[0] = "こんなんでご飯食べていける?";
				Text[1] = "これぐらいなら、今直ぐ出て行って!!!";
				Text[2] = "ドゥンに悪く思わないの?";
				Text[3] = "大丈夫~\n次はもっと上手にできるはずよ。";
				Text[4] = "あら、もう少し急がないとね~";
				Text[5] = "あら... これは酷いわ?";
				Text[6] = "がっかりだわ...";
			}
		break;

		case "eng":
			{
				//선택되는 텍스트에 따라 줄간격이 조정 됨.
				if (ran == 3 || ran == 2) {
					// Messages 2 and 3 get tighter spacing, -0.7 instead of -0.5. The other
					// languages leave LineSpacing as it was.
					FailText.LineSpacing = -0.7f;
				} else {
					FailText.LineSpacing = -0.5f;
				}

				Text[0] = "Can you earn your bread\nwith such your poor work?";
				Text[1] = "Get out if you do it like this.";
				Text[2] = "Aren’t you embarrassed to\n“Ddung” ?";
				Text[3] = "However, it’s ok,\nyou can do it better next time.";
				Text[4] = "Oops, we should be in a rush.";
				Text[5] = "Dear me ! This is so horrible.";
				Text[6] = "I’m so disappointed.";
			}
		break;
		}
		// For a language outside these four, Text keeps whatever an earlier enable filled in.
		FailText.SetText(Text[ran]);
		FailText.Commit();
	}
}
