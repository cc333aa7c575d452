using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//lormero's friends(companions) data struct
public class LormeroFriendStruct {
	public ArrayList FriendLists;
	public LormeroFriendStruct() {
		FriendLists = new ArrayList();
	}
	
	public void ClearFriendInfo() {
		FriendLists.Clear();
	}
	
	public void AddFriendInfo(JSONObject json_data) {
		Dictionary<LormeroFriendEnum, string> lormeroFriend = new Dictionary<LormeroFriendEnum, string>();
		// Enum names are the JSON keys; the bound assumes _size stays last and values run from
		// zero without gaps.
		for(int i = 0; i < (int)LormeroFriendEnum._size; ++i) {
			string enum_name = ((LormeroFriendEnum) i).ToString();
			if(json_data.HasField(enum_name)) {
				lormeroFriend[(LormeroFriendEnum)i] = json_data[enum_name].str;
			}
		}
		// Added even when no field matched.
		FriendLists.Add(lormeroFriend);		
	}
}
