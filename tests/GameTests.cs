using System;
using UnityEngine;
using Xunit;

// Picking, the level tutorials, Reset and Make, through the start's game scene.
public class GameTests : FreshRun
{
	static ItemButtons Button(string name) { return Scenes.Find(name).GetComponent<ItemButtons>(); }

	static AudioSource Click() { return Scenes.Find("AppController").GetComponent<AudioSource>(); }

	static void Touch(GameObject o, TouchPhase phase)
	{
		EngineHost.Touch(new Vector2(o.transform.position.x, o.transform.position.y), phase);
	}

	[Fact]
	public void PickingPlacesItemsInTheFirstFreeSlots()
	{
		Scenes.Game(10);
		Assert.Null(Scenes.Find("ColliderObject"));
		Assert.True(Scenes.Tap("Cone1"));
		Assert.True(Button("Cone1").RespectiveObjects[0].activeSelf);
		Assert.Equal(9, AppController.Cone1);
		Assert.True(Click().isPlaying);
		Scenes.Tap("Scoop1");
		Assert.True(Button("Scoop1").RespectiveObjects[1].activeSelf);
		Assert.False(Button("Scoop1").RespectiveObjects[0].activeSelf);
		Assert.Equal(9, AppController.Scoop1);
	}

	[Fact]
	public void PickingIgnoresEmptyStockFullSlotsAndBlockedTaps()
	{
		Scenes.Game(10);
		AppController.isMusic = false;
		AppController.Cone2 = 0;
		Scenes.Tap("Cone2");
		Assert.DoesNotContain(Button("Cone2").RespectiveObjects, o => o.activeSelf);
		Assert.Equal(0, AppController.Cone2);
		foreach (Action block in new Action[] { () => AppController.GameOver = true, () => AppController.IsPaused = true, () => ItemButtons.MakingAnim = true })
		{
			block();
			Scenes.Tap("Cone1");
			Assert.Equal(10, AppController.Cone1);
			AppController.GameOver = AppController.IsPaused = ItemButtons.MakingAnim = false;
		}
		for (int i = 0; i < 7; i++)
			Scenes.Tap("Scoop1");
		Assert.Equal(4, AppController.Scoop1);
		Assert.Equal(6, GameController.PlacedObjects.Length);
		Assert.False(Click().isPlaying);
	}

	[Theory]
	[InlineData(1, "1_1To1_2", "Cone1 Scoop5")]
	[InlineData(2, "1_1To1_2", "Cone1 Scoop5 Topping2")]
	[InlineData(3, "3_1To1_2", "Scoop1 Scoop5 Topping2")]
	[InlineData(4, "1_1To4_1", "Cone1 Scoop2")]
	[InlineData(5, "3_1To4_1", "Scoop1 Scoop5 Topping1")]
	[InlineData(6, "6_1To4_1", "Scoop4 Scoop2 Cream2 Topping1 Scoop2")]
	[InlineData(7, "6_1To7_1", "Scoop4 Cone3")]
	[InlineData(8, "3_1To8_1", "Cone1 Scoop6 Topping3")]
	[InlineData(9, "3_1To9_1", "Scoop1 Scoop3 Topping2")]
	public void TutorialLeadsThroughTheLevelsChain(int level, string firstStep, string chain)
	{
		Scenes.Game(level);
		GameObject overlay = Scenes.Find("ColliderObject"), arrow = Scenes.Find("Arrow" + level), skip = Scenes.Find("SkipButton");
		Scenes.Tap("Cream1");
		Assert.Equal(10, AppController.Cream1);
		string[] items = chain.Split(' ');
		foreach (string item in items)
		{
			Assert.True(overlay.activeSelf);
			Assert.Equal(-2, Scenes.Find(item).transform.position.z);
			Scenes.Tap(item);
		}
		Assert.Equal(items.Length, GameController.PlacedObjects.Length);
		Assert.Equal(0, Scenes.Find(items[0]).transform.position.z);
		Assert.Equal(1, arrow.GetComponent<Animator>().GetFloat(firstStep));
		Assert.False(overlay.activeSelf || arrow.activeSelf || skip.activeSelf);
	}

	[Fact]
	public void ResetFreesTheSlotsWithoutGivingStockBack()
	{
		Scenes.Game(10);
		GameObject reset = Scenes.Find("Reset");
		Scenes.Tap("Reset");
		Scenes.Tap("Cone1");
		Scenes.Tap("Scoop1");
		Touch(reset, TouchPhase.Began);
		Assert.Equal(0.9f, reset.transform.localScale.x);
		Assert.Equal(0.9f, reset.transform.localScale.y);
		Assert.Empty(GameController.PlacedObjects);
		Touch(reset, TouchPhase.Ended);
		Assert.Equal(1f, reset.transform.localScale.x);
		Assert.Equal(9, AppController.Cone1);
		Scenes.Tap("Cone2");
		Assert.True(Button("Cone2").RespectiveObjects[0].activeSelf);
	}

	[Theory]
	[InlineData(0, 3f, "Cone1 Scoop5", "ah")]
	[InlineData(1, 1f, "Scoop1 Cone1", "WrongItem(Clone)")]
	[InlineData(0, 3f, "", "WrongItem(Clone)")]
	public void MakeShowsThePreparedItemAfterTheMakingTime(int pallet, float seconds, string placed, string shown)
	{
		AppController.Pallet = pallet;
		Scenes.Game(10);
		foreach (string item in placed.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			Scenes.Tap(item);
		Scenes.Tap("Make");
		Assert.True(Scenes.Find("Make").GetComponent<AudioSource>().isPlaying);
		Scenes.Tap("Cone2");
		Assert.Equal(10, AppController.Cone2);
		Scenes.Wait(seconds - 0.1f);
		Assert.NotNull(Scenes.Find("Making"));
		Scenes.Wait(0.2f);
		Assert.Null(Scenes.Find("Making"));
		Assert.NotNull(Scenes.Find(shown));
		Assert.Empty(GameController.PlacedObjects);
		Assert.False(AppController.IsPositionOne || AppController.IsPositionTwo);
	}
}
