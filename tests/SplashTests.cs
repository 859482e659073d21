using System.Linq;
using UnityEngine;
using Xunit;

public class SplashTests
{
	[Fact]
	public void LogoFillsSoundStartsAfterOneSecondAndMenuLoadsAfterThree()
	{
		using var game = new Game("logo");
		UITexture logo = Game.Get<UITexture>("Logo");
		AudioSource sound = Game.Get<AudioSource>("Logo");

		game.Do("wait 0.9");
		Assert.InRange(logo.fillAmount, 0.2f, 0.3f);
		Assert.False(sound.enabled);
		game.Do("wait 0.2");
		Assert.True(sound.enabled);
		game.Do("wait 1.8");
		Assert.NotNull(GameObject.Find("Logo"));
		game.Do("wait 0.2");
		Assert.Null(GameObject.Find("Logo"));
		Assert.Contains("'menu'", game.Printed);
	}

	[Fact]
	public void GifFramesAreReadFromTheFileAndDrawnInALoop()
	{
		using var game = new Game("logo");
		var drawn = Enumerable.Range(0, 16).Select(_ => { game.Do("wait 0.016"); return GUI.Drawn.Single(); }).ToList();

		Assert.All(drawn, d => Assert.StartsWith("Texture \"8x8 #", d));
		Assert.Equal(4, drawn.Distinct().Count());
		Assert.Equal(drawn.Take(8), drawn.Skip(8));
	}
}
