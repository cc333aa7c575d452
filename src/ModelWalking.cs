using UnityEngine;
using System.Collections;

/// <summary>
/// Runway show ("RunwayScene"): sends the scene's models down the runway one at a time while the
/// board (RGameSystem) is played. Each model whose order of pieces is filled earns one roulette spin;
/// when the last model has walked off, the spins are taken to the "Roulette" scene, or back to the
/// Store if none was earned.
/// </summary>
public class ModelWalking : MonoSingleton<ModelWalking>
{
	public GameManager RGameSystem;
	public GameObject pf_RunwayParticle;
	public Model[] Models;
	public tk2dSprite[] RCount;
	public GameObject Loading;

	public int WalkingModelCount;
	public int ClearModelCount;

	void Start()
	{
		Time.timeScale = 1.0f;
		WalkingModelCount = 0;
		ClearModelCount = 0;
		RGameSystem.canMove = true;
		ReflashRoulette();
		NextModel();
	}

	void NextModel()
	{
		Model model = Models[WalkingModelCount];
		model.gameObject.SetActive(true);
		model.StartCoroutine(model.Walking());
	}

	/// <summary>
	/// Called when a model's order is filled, after ClearModelCount has counted it: the spins
	/// earned so far become the roulette count, shown as "&lt;digit&gt;b" sprites like the
	/// roulette's own counter.
	/// </summary>
	public void ReflashRoulette()
	{
		MonoSingleton<DataSave>.inst.RouletteCount = ClearModelCount;
		RCount[0].spriteId = RCount[0].GetSpriteIdByName(ClearModelCount % 10 + "b");
		RCount[1].spriteId = RCount[1].GetSpriteIdByName(ClearModelCount / 10 % 10 + "b");
		RCount[1].gameObject.SetActive(ClearModelCount >= 10);
	}

	/// <summary>
	/// Called each time a model has walked off, after WalkingModelCount has counted it.
	/// </summary>
	public void RunwayEnd()
	{
		if(WalkingModelCount < Models.Length)
		{
			NextModel();
			return;
		}

		RGameSystem.canMove = false;
		StartCoroutine("StartLoading", ClearModelCount > 0 ? "Roulette" : "Store");
	}

	IEnumerator StartLoading(string SceneName)
	{
		yield return new WaitForSeconds(1.0f);
		MonoSingleton<DataSave>.inst.GameSave();
		Loading.SetActive(true);
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
		yield return new WaitForSeconds(1.0f);
		yield return Application.LoadLevelAsync(SceneName);
	}
}
