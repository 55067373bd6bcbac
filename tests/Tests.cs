using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The engine state is static, so the tests stay in one class and run in turn.
public class Tests
{
	Example scene = Example.Build();

	[Fact]
	public void OpenShowsStepZeroAndHidesTheBanner ()
	{
		scene.Tap("0");
		Assert.Null(scene.image.sprite);
		mToolsClass.ADS_RequestBanner();
		Transform panel = GameObject.Find("pnlBottom").transform;
		panel.localPosition = new Vector3 { y = 90 };
		scene.Tap("1");
		Assert.Equal("step_00", scene.image.sprite.name);
		Assert.Equal("", scene.steps.text);
		Assert.False(mToolsClass.adsLoaded);
		Assert.Equal(new Vector3(), panel.localPosition);
	}

	[Fact]
	public void StepThrough ()
	{
		scene.Tap("1");
		scene.Tap("next");
		Assert.Equal("1 / 4", scene.steps.text);
		Assert.True(mToolsClass.adsLoaded);
		// Back and on again: one banner, not two.
		scene.Tap("back");
		scene.Tap("next");
		Assert.Equal(1, BannerView.alive);
		for (int i = 0; i < 3; i++) scene.Tap("next");
		Assert.Equal("step_04", scene.image.sprite.name);
		Assert.False(scene.next.activeSelf);
		scene.Tap("back");
		Assert.Equal("3 / 4", scene.steps.text);
		Assert.True(scene.next.activeSelf);
		// Closed on the last step, the lesson opens again with Next shown.
		scene.Tap("next");
		scene.Tap("esc");
		scene.Tap("1");
		Assert.True(scene.next.activeSelf);
	}

	[Fact]
	public void BackFromStepZeroOrEscapeClosesTheViewer ()
	{
		foreach (string tap in new[] { "back", "esc" }) {
			scene.Tap("1");
			scene.Tap(tap);
			Assert.True(scene.list.activeSelf);
			Assert.False(scene.canvas.activeSelf);
		}
	}

	[Fact]
	public void RateOpensTheStorePage ()
	{
		scene.Tap("rate");
		Assert.Equal("market://details?id=com.example.lessons", Application.lastURL);
		Assert.True(Globals.IsAppRated);
	}

	[Fact]
	public void ScanSkipsOneMissingStepAndStopsAtTheSecond ()
	{
		string dir = Path.Combine(AppContext.BaseDirectory, "Resources/Content/lesson0");
		foreach (string n in new[] { "2/step_00", "2/step_01", "2/step_03", "2/step_05", "3/step_00" }) {
			Directory.CreateDirectory(dir + n[0]);
			File.WriteAllText(dir + n + ".png", "");
		}
		scene.Tap("2");
		scene.Tap("next");
		Assert.Equal("1 / 2", scene.steps.text);
		// A lesson of one step shows no Next.
		scene.Tap("3");
		Assert.False(scene.next.activeSelf);
	}
}
