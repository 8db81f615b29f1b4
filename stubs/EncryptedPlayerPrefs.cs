// Stand-in for EncryptedPlayerPrefs, a third-party helper script: ints kept in PlayerPrefs, each
// beside a checksum made with the keys, so that a value changed outside the game reads as 0.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs
{
	public static string[] keys;

	static string Checksum(string key, int value)
	{
		return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(string.Join("|", keys) + "|" + key + "|" + value)));
	}

	public static bool HasKey(string key)
	{
		return PlayerPrefs.HasKey(key);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.SetString(key + ".checksum", Checksum(key, value));
	}

	/// <summary>
	/// The value, or 0 when its checksum does not match.
	/// </summary>
	public static int GetInt(string key)
	{
		int value = PlayerPrefs.GetInt(key);
		return PlayerPrefs.GetString(key + ".checksum") == Checksum(key, value) ? value : 0;
	}
}
