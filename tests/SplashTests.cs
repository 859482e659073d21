/*
 * Checks the logo scene: the fill and sound timing, the move to the menu, and how
 * AnimatedGifDrawer reads GIF frames from a file and draws them in a loop. The orientation test
 * writes a GIF with System.Drawing and reads the drawer's private frame list and the texture
 * pixels through reflection.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
		// The logo is about a quarter filled at 0.9 s, and the sound starts between 0.9 s and 1.1
		// s. The logo leaves, as the menu loads, between 2.9 s and 3.1 s.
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
		// Sixteen draws 0.016 s apart give four distinct 8x8 frames, and the last eight draws
		// repeat the first eight.
		var drawn = Enumerable.Range(0, 16).Select(_ => { game.Do("wait 0.016"); return GUI.Drawn.Single(); }).ToList();

		Assert.All(drawn, d => Assert.StartsWith("Texture \"8x8 #", d));
		Assert.Equal(4, drawn.Distinct().Count());
		Assert.Equal(drawn.Take(8), drawn.Skip(8));
	}

	[Fact]
	public void GifFramesKeepTheImagesOrientation()
	{
		string file = Path.GetTempFileName();
		using (var image = new System.Drawing.Bitmap(3, 2))
		{
			for (int x = 0; x < 3; x++)
				for (int y = 0; y < 2; y++)
					image.SetPixel(x, y, x == 0 && y == 0 ? System.Drawing.Color.Red : System.Drawing.Color.White);
			image.Save(file, System.Drawing.Imaging.ImageFormat.Gif);
		}
		using var game = new Game("logo");
		// Set up while inactive, as a scene holds it: Awake runs when the object is switched on.
		var holder = new GameObject("Gif");
		holder.SetActive(false);
		var drawer = holder.AddComponent<AnimatedGifDrawer>();
		drawer.loadingGifPath = file;
		holder.SetActive(true);
		// Deleting the file right after activation leaves in place the frames that were read in
		// Awake.
		File.Delete(file);

		var frames = (List<Texture2D>)typeof(AnimatedGifDrawer).GetField("gifFrames", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(drawer);
		var pixels = (Color[])typeof(Texture2D).GetField("pixels", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frames.Single());
		// A texture's rows run from the bottom: the image's top-left pixel is the texture's (0, 1).
		Assert.Equal(new[] { false, false, false, true, false, false }, pixels.Select(p => p.r > 0.5f && p.g < 0.5f));
	}
}
