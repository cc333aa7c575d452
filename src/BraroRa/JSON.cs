/*
 * Converts JSON text to and from nested Hashtable and ArrayList trees through LitJson. JsonDecode
 * parses with JsonMapper and copies the result recursively in ToTree, returning null when LitJson
 * rejects the text. JsonEncode walks the tree recursively in Write, which emits into a
 * StringBuilder through a JsonWriter.
 */
using System.Collections;
using System.Text;
using LitJson;

namespace BraroRa
{
	/// <summary>
	/// JSON text to and from Hashtable / ArrayList trees (objects and arrays; numbers, strings and
	/// booleans as values), as the save data and the purchase records keep it.
	/// </summary>
	public static class JSON
	{
		public static object JsonDecode(string json)
		{
			try
			{
				return ToTree(JsonMapper.ToObject(json));
			}
			catch (JsonException)
			{
				return null;
			}
		}

		public static string JsonEncode(object json)
		{
			StringBuilder text = new StringBuilder();
			Write(new JsonWriter(text), json);
			return text.ToString();
		}

		static object ToTree(JsonData data)
		{
			if (data == null) return null;
			if (data.IsObject)
			{
				Hashtable table = new Hashtable();
				foreach (string key in data.Keys) table[key] = ToTree(data[key]);
				return table;
			}
			if (data.IsArray)
			{
				ArrayList list = new ArrayList();
				for (int i = 0; i < data.Count; i++) list.Add(ToTree(data[i]));
				return list;
			}
			// Number kinds are tested narrowest first, so 5 decodes as an int, 5000000000 as a
			// long and 2.5 as a double; whatever remains is taken as a string.
			if (data.IsInt) return (int)data;
			if (data.IsLong) return (long)data;
			if (data.IsDouble) return (double)data;
			if (data.IsBoolean) return (bool)data;
			return (string)data;
		}

		static void Write(JsonWriter writer, object value)
		{
			if (value is IDictionary)
			{
				writer.WriteObjectStart();
				foreach (DictionaryEntry entry in (IDictionary)value)
				{
					// Each key is written as its ToString text, so an int key 3 becomes the
					// property name "3".
					writer.WritePropertyName(entry.Key.ToString());
					Write(writer, entry.Value);
				}
				writer.WriteObjectEnd();
			}
			else if (value is IList)
			{
				writer.WriteArrayStart();
				foreach (object item in (IList)value) Write(writer, item);
				writer.WriteArrayEnd();
			}
			else if (value is bool) writer.Write((bool)value);
			else if (value is int) writer.Write((int)value);
			else if (value is long) writer.Write((long)value);
			else if (value is float || value is double) writer.Write(System.Convert.ToDouble(value));
			else if (value == null) writer.Write(null);
			else writer.Write(value.ToString());
		}
	}
}
