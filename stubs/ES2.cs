// Stand-in for the Easy Save 2 library, not the real one: only the calls the game makes. A path is
// "file?tag=name&encrypt=true&password=..." or a bare file name; each file of
// Application.persistentDataPath keeps its tags, each value as JSON, AES-encrypted under a key made
// from the password when encrypt=true. Loading a missing file or tag, or with a wrong password, throws.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using UnityEngine;

public class ES2
{
	public static void Save<T>(T param, string path)
	{
		ES2.Write(param, path);
	}

	public static void Save<T>(List<T> param, string path)
	{
		ES2.Write(param, path);
	}

	public static void Save<TKey, TValue>(Dictionary<TKey, TValue> param, string path)
	{
		ES2.Write(param, path);
	}

	public static T Load<T>(string path)
	{
		string[] where = ES2.Parse(path);
		string value = Application.ReadTable(where[0])[where[1]];
		return JsonSerializer.Deserialize<T>(where[2] == null ? value : ES2.Decrypt(value, where[2]), ES2.json);
	}

	public static List<T> LoadList<T>(string path)
	{
		return ES2.Load<List<T>>(path);
	}

	public static Dictionary<TKey, TValue> LoadDictionary<TKey, TValue>(string path)
	{
		return ES2.Load<Dictionary<TKey, TValue>>(path);
	}

	public static bool Exists(string path)
	{
		string[] where = ES2.Parse(path);
		return Application.ReadTable(where[0]).ContainsKey(where[1]);
	}

	private static void Write(object param, string path)
	{
		string[] where = ES2.Parse(path);
		string value = JsonSerializer.Serialize(param, ES2.json);
		Dictionary<string, string> table = Application.ReadTable(where[0]);
		table[where[1]] = where[2] == null ? value : ES2.Encrypt(value, where[2]);
		Application.WriteTable(where[0], table);
	}

	// The file, the tag ("" for a bare file name) and the password (null when not encrypted).
	private static string[] Parse(string path)
	{
		string[] parts = path.Split('?', 2);
		Dictionary<string, string> query = (parts.Length > 1 ? parts[1] : string.Empty).Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
		return new string[]
		{
			parts[0],
			query.GetValueOrDefault("tag", string.Empty),
			query.GetValueOrDefault("encrypt") == "true" ? query["password"] : null
		};
	}

	// AES-GCM: a nonce of 12 bytes, a tag of 16, then the cipher text. A wrong key fails the tag check.
	private static string Encrypt(string value, string password)
	{
		byte[] plain = Encoding.UTF8.GetBytes(value);
		byte[] sealedValue = new byte[28 + plain.Length];
		RandomNumberGenerator.Fill(sealedValue.AsSpan(0, 12));
		using (AesGcm aes = ES2.Key(password))
		{
			aes.Encrypt(sealedValue.AsSpan(0, 12), plain, sealedValue.AsSpan(28), sealedValue.AsSpan(12, 16));
		}
		return Convert.ToBase64String(sealedValue);
	}

	private static string Decrypt(string value, string password)
	{
		byte[] sealedValue = Convert.FromBase64String(value);
		byte[] plain = new byte[sealedValue.Length - 28];
		using (AesGcm aes = ES2.Key(password))
		{
			aes.Decrypt(sealedValue.AsSpan(0, 12), sealedValue.AsSpan(28), sealedValue.AsSpan(12, 16), plain);
		}
		return Encoding.UTF8.GetString(plain);
	}

	private static AesGcm Key(string password)
	{
		return new AesGcm(SHA256.HashData(Encoding.UTF8.GetBytes(password)), 16);
	}

	private static readonly JsonSerializerOptions json = new JsonSerializerOptions
	{
		IncludeFields = true
	};
}

public class ES2Settings
{
	public ES2Settings(string identifier)
	{
	}

	public bool encrypt;

	public ES2Settings.ES2FileMode fileMode;

	public string encryptionPassword;

	public enum ES2FileMode
	{
		Read
	}
}
