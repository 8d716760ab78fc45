// Stand-in for the MiniJSON code that yoyosamp calls: the parsing is System.Text.Json's.
using System.Collections;
using System.Text.Json;

public static class MyMiniJSON
{
	/// <summary>
	/// A Hashtable for an object, an ArrayList for an array; strings, numbers (double), true/false and
	/// null as such. Null for text that is not JSON.
	/// </summary>
	public static object jsonDecode(string json)
	{
		try
		{
			using (JsonDocument document = JsonDocument.Parse(json))
			{
				return Value(document.RootElement);
			}
		}
		catch (JsonException)
		{
			return null;
		}
	}

	static object Value(JsonElement element)
	{
		switch (element.ValueKind)
		{
		case JsonValueKind.Object:
			Hashtable table = new Hashtable();
			foreach (JsonProperty property in element.EnumerateObject())
			{
				table[property.Name] = Value(property.Value);
			}
			return table;
		case JsonValueKind.Array:
			ArrayList list = new ArrayList();
			foreach (JsonElement item in element.EnumerateArray())
			{
				list.Add(Value(item));
			}
			return list;
		case JsonValueKind.String:
			return element.GetString();
		case JsonValueKind.Number:
			return element.GetDouble();
		case JsonValueKind.True:
			return true;
		case JsonValueKind.False:
			return false;
		default:
			return null;
		}
	}
}
