using UnityEngine;
using System.Collections;
using System.Collections.Generic;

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
		// Enum names are the JSON keys; _size must stay last. Absent keys leave no entry in the
		// dictionary.
		for(int i = 0; i < (int)LormeroNoticeEnum._size; ++i) {
			string enum_name = ((LormeroNoticeEnum) i).ToString();
			if(json_data.HasField(enum_name)) {
				lormeroNotice[(LormeroNoticeEnum)i] = json_data[enum_name].str;
			}
		}
		// An empty dictionary is still added.
		NoticeLists.Add(lormeroNotice);
	}
}
