/*
 * Keeps the ruby and money counts in memory only as XOR pairs of cells inside a 4096-int array of
 * random values, and persists them as encrypted JSON. The constructor loads the saved counts and
 * places the pairs. Gain and ToDefault rewrite the second cell of a pair and then save. Update and
 * each save refill every cell with random values while keeping each pair's XOR. Reads return -1
 * until the data has been loaded.
 */
using System.Collections;
using UnityEngine;

namespace BraroRa
{
	public class SecureData
	{
		private int[] pDataArea;
		public SecureData()
		{
			// Field initializers run before this body, so the array gets 4096 cells before
			// ReadData places the pairs.
			pDataArea = new int[iDataAreaSize];
			ReadData();
		}

		public void Update()
		{
			RandomizeDataArea();
		}

		// ...public functions
		public int GetRubyNum()
		{
			if (!bDataInitialized)
			{
				return -1; // not initialized
			}
			return pDataArea[iRuby1Index] ^ pDataArea[iRuby2Index];
		}

		public void GainRuby(int iRuby)
		{
			if (!bDataInitialized)
				return;
			// Adds to the decoded count with no range check, so a negative argument lowers it and
			// the int sum wraps on overflow. The first cell keeps its key: with key 5 and a new
			// total of 14, the second cell stores 5 ^ 14 = 11, and 5 ^ 11 reads back 14.
			int iDummy = (pDataArea[iRuby1Index] ^ pDataArea[iRuby2Index]) + iRuby;
			pDataArea[iRuby2Index] = pDataArea[iRuby1Index] ^ iDummy;
			SaveData();
			iDummy = Random.Range(int.MinValue, int.MaxValue);
		}

		public int GetMoneyNum()
		{
			if (!bDataInitialized)
			{
				return -1;
			}
			return pDataArea[iMoney1Index] ^ pDataArea[iMoney2Index];
		}

		public void GainMoney(int iMoney)
		{
			if (!bDataInitialized)
				return;
			int iDummy = (pDataArea[iMoney1Index] ^ pDataArea[iMoney2Index]) + iMoney;
			pDataArea[iMoney2Index] = pDataArea[iMoney1Index] ^ iDummy;
			SaveData();
			iDummy = Random.Range(int.MinValue, int.MaxValue);
		}

		public void ToDefault()
		{
			if (!bDataInitialized)
				return;
			pDataArea[iRuby2Index] = pDataArea[iRuby1Index] ^ 11;
			pDataArea[iMoney2Index] = pDataArea[iMoney1Index] ^ 3000;
			SaveData();
		}

		// ...private functions
		private void RandomizeDataArea()
		{
			if (!bDataInitialized)
				return;
			int iRuby = pDataArea[iRuby1Index] ^ pDataArea[iRuby2Index];
			int iMoney = pDataArea[iMoney1Index] ^ pDataArea[iMoney2Index];
			// Every cell, including the four pair cells, gets a new random value. The indices stay
			// fixed, so only the second cell of each pair is recomputed from the counts read
			// above.
			for (int i = 0; i < pDataArea.Length; i++)
				pDataArea[i] = Random.Range(int.MinValue, int.MaxValue);
			pDataArea[iRuby2Index] = pDataArea[iRuby1Index] ^ iRuby;
			pDataArea[iMoney2Index] = pDataArea[iMoney1Index] ^ iMoney;
			iRuby = Random.Range(int.MinValue, int.MaxValue);
			iMoney = Random.Range(int.MinValue, int.MaxValue);
		}

		private void ReadData()
		{
			int iRuby = 0, iMoney = 0;
			bool bOldValue = false;
			// An empty sdata entry means no save exists in the newer format, so the legacy integer
			// keys are read instead.
			string sData = PlayerPrefs.GetString("sdata", string.Empty);
			if (sData == string.Empty)  // Old value read
			{
				iRuby = PlayerPrefs.GetInt("Ruby", 0);
				iMoney = PlayerPrefs.GetInt("Money", 0);
				bOldValue = true;
				GalsafenDebug.Log("* Old Format Detected : " + iRuby + ", " + iMoney);
			}
			else
			{
				Hashtable data = null;
				try
				{
					// Any exception from base64, decryption or JSON decoding lands in the catch,
					// and a missing key is skipped as well; in both cases the counts stay 0.
					data = JSON.JsonDecode(Utils.DecryptAES(sData)) as Hashtable;
				}
				catch (System.Exception)
				{
					data = null;
				}
				if (data != null && data.ContainsKey("iRuby") && data.ContainsKey("iMoney"))
				{
					int.TryParse(System.Convert.ToString(data["iRuby"]), out iRuby);
					int.TryParse(System.Convert.ToString(data["iMoney"]), out iMoney);
				}
				GalsafenDebug.Log("* New Format Detected : " + iRuby + ", " + iMoney);
			}

			// Each index is drawn from its own quarter of the array, so the four cells never
			// collide. With m = 1024, ruby1 falls in 0–1023, money1 in 1024–2047, ruby2 in
			// 2048–3071 and money2 in 3072–4095; j * m is evaluated before ++j on each line.
			int j = 0, m = iDataAreaSize / 4;
			iRuby1Index = Random.Range(j * m, ++j * m);
			iMoney1Index = Random.Range(j * m, ++j * m);
			iRuby2Index = Random.Range(j * m, ++j * m);
			iMoney2Index = Random.Range(j * m, ++j * m);

			pDataArea[iRuby1Index] = Random.Range(int.MinValue, int.MaxValue);
			pDataArea[iRuby2Index] = pDataArea[iRuby1Index] ^ iRuby;
			pDataArea[iMoney1Index] = Random.Range(int.MinValue, int.MaxValue);
			pDataArea[iMoney2Index] = pDataArea[iMoney1Index] ^ iMoney;
			iRuby = Random.Range(int.MinValue, int.MaxValue);
			iMoney = Random.Range(int.MinValue, int.MaxValue);
			// This must be set before the SaveData call below, because SaveData returns early
			// while the flag is false.
			bDataInitialized = true;

			// change to serialized JSON data
			if (bOldValue)
			{
				// Legacy values are written in the encrypted format first, and only then are the
				// old keys removed.
				SaveData();
				PlayerPrefs.DeleteKey("Ruby");
				PlayerPrefs.DeleteKey("Money");
			}

			RandomizeDataArea();
		}

		private void SaveData()
		{
			if (!bDataInitialized)
				return;
			Hashtable data = new Hashtable();
			int iRuby = pDataArea[iRuby1Index] ^ pDataArea[iRuby2Index];
			int iMoney = pDataArea[iMoney1Index] ^ pDataArea[iMoney2Index];
			
			lock (mSDLock)
			{
				data.Add("ver", 100);
				data.Add("iRuby", iRuby);
				data.Add("iMoney", iMoney);
			}

			// The data is saved uncompressed, so the string has no bracket marker and ReadData
			// decrypts it on the plain path.
			string sData = Utils.EncryptAES(JSON.JsonEncode(data), false);
			PlayerPrefs.SetString("sdata", sData);

			// The same string goes to PlayerPrefs and then to the social store for both local and
			// online, and a server save follows once the cells are refreshed.
			LormeroSocial.instance.SetValue("sdata", sData, LocalOrOnline._Both);

			GalsafenDebug.Log("* Save Data : " + iRuby + ", " + iMoney);
			iRuby = Random.Range(int.MinValue, int.MaxValue);
			iMoney = Random.Range(int.MinValue, int.MaxValue);
			RandomizeDataArea();

			LormeroDataMan.instance.SaveToServer();
		}

		// private values
		private object mSDLock = new object();
		private int iDataAreaSize = 4096;
		private int iRuby1Index;
		private int iRuby2Index;
		private int iMoney1Index;
		private int iMoney2Index;
		private bool bDataInitialized;
	}
}
