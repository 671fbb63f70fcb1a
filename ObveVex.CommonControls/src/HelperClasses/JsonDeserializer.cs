using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Newtonsoft.Json;

namespace ObveVex.CommonControls.HelperClasses
{
	/// <summary>
	/// Helper class for Json serialisation/deserialisation
	/// </summary>
	public class JsonDeserializer<T>
	{
		/// <summary>
		/// Reads (downloads) the Json from the provided URL.
		/// Deserializes Json into <typeparamref name="T">class</typeparamref>
		/// </summary>
		/// <param name="url">URL of the Json resource</param>
		/// <returns>A <typeparamref name="T">class</typeparamref> if the operation was successful. NULL otherwise.</returns>
		public static T DeserializeJsonFromUrl(string url)
		{
			using (var wc = new WebClient())
			{
				// Download errors are not caught here and reach the caller; only parse errors
				// return default.
				var json = wc.DownloadData(url);
				// The body is always decoded as UTF-8, whatever encoding the server declares.
				var jsonEncoded = System.Text.Encoding.UTF8.GetString(json);
				try
				{
					return JsonConvert.DeserializeObject<T>(jsonEncoded);
				}
				catch (Exception)
				{
					// Null for reference types, the zero value for value types.
					return default;
				}
			}
		}

		/// <summary>
		/// Loads the provided Json file from path.
		/// Deserializes Json into <typeparamref name="T">List</typeparamref>
		/// </summary>
		/// <param name="path">Directory path of Json config</param>
		/// <returns>A <typeparamref name="T">List</typeparamref> if the operation was successful.</returns>
		public static List<T> DeserializeJsonFromPathList(string path)
		{
			// Read and parse errors propagate; a JSON null literal yields a null list.
			return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(path));
		}

		/// <summary>
		/// Loads the provided Json file from path.
		/// Deserializes Json into <typeparamref name="T">class</typeparamref>
		/// </summary>
		/// <param name="path">Directory path of Json config</param>
		/// <returns>A <typeparamref name="T">class</typeparamref> if the operation was successful.</returns>
		public static T DeserializeJsonFromPath(string path)
		{
			// Read and parse errors propagate to the caller, unlike DeserializeJson.
			return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
		}

		/// <summary>
		/// Deserializes the provided Json string into <typeparamref name="T">class</typeparamref>
		/// </summary>
		/// <param name="json">A Json string</param>
		/// <returns>A <typeparamref name="T">class</typeparamref> if the operation was successful. NULL otherwise.</returns>
		public static T DeserializeJson(string json)
		{
			try
			{
				return JsonConvert.DeserializeObject<T>(json);
			}
			catch
			{
				// Any exception, including from malformed text, yields default instead of
				// throwing.
				return default;
			}
		}

		/// <summary>
		/// Serializes the provided object into a Json string
		/// </summary>
		public static string Serialize(object json)
		{
			try
			{
				return JsonConvert.SerializeObject(json);
			}
			catch
			{
				// Callers must check for null, for example after a self-referencing object graph.
				return null;
			}
		}
	}
}
