/*
 * Builds the main object in a temporary folder, then checks that the loaded tables give non-blank
 * names and list platform 17 with year 1 and end year 0.
 */
using System;
using UnityEngine;
using Xunit;

public class DataTests
{
	[Fact]
	public void EnglishTextsNamesAndPlatformsLoadFromTheDataFiles()
	{
		TestMain.InTempFolder(() =>
		{
			// mainScript.Awake loads the English tables (LoadTextEnglisch) and the platforms (LoadMOD_Platforms).
			GameObject main = TestMain.Build();
			Assert.Equal(0, Engine.ErrorCount);

			loadTextFiles ltS_ = main.GetComponent<loadTextFiles>();
			Assert.False(string.IsNullOrWhiteSpace(ltS_.GetRandomNameMale()));
			int r = -1;
			while (r <= -1) r = ltS_.GetRandomNpcGameName(3);
			Assert.False(string.IsNullOrWhiteSpace(ltS_.GetNpcGameName(r)));

			int i = Array.IndexOf(ltS_.modPlatform_ID, 17);
			Assert.True(i >= 0);
			Assert.Equal(1, ltS_.modPlatform_Year[i]);
			Assert.Equal(0, ltS_.modPlatform_EndYear[i]);
		});
	}
}
