/*
 * Writes a bare Main object's globals into savegame3.txt and reads them back. BuildMain sets
 * values that are easy to tell apart, and SaveSlot3 writes them through saveScript.SaveGlobals.
 * One test overwrites the fields and restores them with LoadGlobals; the other builds the slot
 * list with statistikScript.LoadSlotStrings.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests
{
	static GameObject BuildMain()
	{
		GameObject main = TestMain.Build();
		mainScript mS_ = main.GetComponent<mainScript>();
		mS_.playerName = "Ann";
		mS_.companyName = "Test Studio";
		// Beyond the int range, so it comes back only if the full long is saved.
		mS_.money = 123456789012L;
		mS_.jahr = 3;
		mS_.monat = 7;
		mS_.woche = 2;
		mS_.forschung_Features[5] = 42;
		return main;
	}

	static void SaveSlot3(GameObject main)
	{
		ES2Writer writer = ES2Writer.Create("savegame3.txt");
		main.GetComponent<saveScript>().SaveGlobals(writer);
		writer.Save();
		writer.Dispose();
	}

	[Fact]
	public void SaveGlobalsThenLoadGlobalsBringsTheGlobalsBack()
	{
		TestMain.InTempFolder(() =>
		{
			GameObject main = BuildMain();
			mainScript mS_ = main.GetComponent<mainScript>();
			SaveSlot3(main);

			mS_.money = 5;
			mS_.jahr = 0;
			mS_.monat = 1;
			mS_.woche = 1;
			mS_.companyName = "Other";
			// A fresh zeroed array, so the 42 checked below can only come from the file.
			mS_.forschung_Features = new int[mS_.anzFeatures];

			ES2Reader reader = ES2Reader.Create("savegame3.txt");
			main.GetComponent<saveScript>().LoadGlobals(reader, "savegame3.txt");
			reader.Dispose();

			Assert.Equal(123456789012L, mS_.money);
			Assert.Equal(3, mS_.jahr);
			Assert.Equal(7, mS_.monat);
			Assert.Equal(2, mS_.woche);
			Assert.Equal("Test Studio", mS_.companyName);
			Assert.Equal(mS_.anzFeatures, mS_.forschung_Features.Length);
			Assert.Equal(42, mS_.forschung_Features[5]);
		});
	}

	[Fact]
	public void SlotListShowsDashesForAMissingSlotAndTheSavedInfoForSlot3()
	{
		TestMain.InTempFolder(() =>
		{
			GameObject main = BuildMain();
			SaveSlot3(main);

			statistikScript sS_ = main.GetComponent<statistikScript>();
			sS_.LoadSlotStrings();

			string level = main.GetComponent<textScript>().text[155];
			Assert.False(string.IsNullOrEmpty(level));
			// Slot 2 was never written, so it shows dashes.
			Assert.Equal("---", sS_.slotStrings[2]);
			// The saved jahr 3 shows as Y1982.
			Assert.Equal("Ann / Test Studio [Y1982 M7 W2 | " + level + "]", sS_.slotStrings[3]);
		});
	}
}
