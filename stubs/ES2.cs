// Replacement for Easy Save 2 (ES2): only the calls the game makes. Each entry is a file under
// Application.persistentDataPath holding its value as JSON; "key?encrypt=true&password=P" names the
// same entry as "key" and stores it AES-encrypted with a key derived from P. Not Easy Save's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using UnityEngine;

public static class ES2
{
	public static bool Exists(string identifier) { return File.Exists(path(identifier, out _)); }

	public static void Delete(string identifier) { File.Delete(path(identifier, out _)); }

	public static void Save<T>(T data, string identifier)
	{
		string file = path(identifier, out string password);
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		byte[] bytes = JsonSerializer.SerializeToUtf8Bytes(data);
		if (password == null)
		{
			File.WriteAllBytes(file, new byte[] { 0 }.Concat(bytes).ToArray());
			return;
		}
		byte[] salt = RandomNumberGenerator.GetBytes(16);
		using (Aes aes = cipher(password, salt))
		{
			aes.GenerateIV();
			File.WriteAllBytes(file, new byte[] { 1 }.Concat(salt).Concat(aes.IV).Concat(aes.EncryptCbc(bytes, aes.IV)).ToArray());
		}
	}

	public static void Save<TKey, TValue>(Dictionary<TKey, TValue> data, string identifier) { Save<Dictionary<TKey, TValue>>(data, identifier); }

	public static T Load<T>(string identifier)
	{
		byte[] bytes = File.ReadAllBytes(path(identifier, out string password));
		if (bytes[0] == 0) return JsonSerializer.Deserialize<T>(bytes.AsSpan(1));
		if (password == null) throw new InvalidOperationException(identifier + " is encrypted: a password is needed");
		using (Aes aes = cipher(password, bytes.Skip(1).Take(16).ToArray()))
		{
			return JsonSerializer.Deserialize<T>(aes.DecryptCbc(bytes.Skip(33).ToArray(), bytes.Skip(17).Take(16).ToArray()));
		}
	}

	public static Dictionary<TKey, TValue> LoadDictionary<TKey, TValue>(string identifier) { return Load<Dictionary<TKey, TValue>>(identifier); }

	static Aes cipher(string password, byte[] salt)
	{
		Aes aes = Aes.Create();
		aes.Key = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), salt, 10000, HashAlgorithmName.SHA256, 32);
		return aes;
	}

	/// <summary>The entry's file; password is set when the identifier asks for encryption.</summary>
	static string path(string identifier, out string password)
	{
		string[] parts = identifier.Split(new[] { '?' }, 2);
		Dictionary<string, string> options = parts.Length < 2 ? new Dictionary<string, string>()
			: parts[1].Split('&').Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
		password = options.TryGetValue("encrypt", out string encrypt) && encrypt == "true" ? options["password"] : null;
		return Path.Combine(Application.persistentDataPath, parts[0]);
	}
}
