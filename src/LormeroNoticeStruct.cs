using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public enum LormeroNoticeEnum {
	Title,
	Time,
	Content,
	Button,
};

//lormero's newest-notice data struct
public class LormeroNoticeStruct{
	public ArrayList NoticeLists;
	public LormeroNoticeStruct() {
		NoticeLists = new ArrayList();
	}
	
	public void ClearNoticeInfo() {
		NoticeLists.Clear();
	}
	
	public void AddNoticeInfo(JSONObject json_data) {
		Dictionary<LormeroNoticeEnum, string> lormeroNotice = new Dictionary<LormeroNoticeEnum, string>();
		// Enum names are the JSON keys; Button must stay last. Absent keys leave no entry in the
		// dictionary.
		for(int i = 0; i < (int)LormeroNoticeEnum.Button + 1; ++i) {
			string enum_name = ((LormeroNoticeEnum) i).ToString();
			if(json_data.HasField(enum_name)) {
				lormeroNotice[(LormeroNoticeEnum)i] = json_data.GetString(json_data[enum_name]);
			}
		}
		// An empty dictionary is still added.
		NoticeLists.Add(lormeroNotice);
	}
}
