using System.Collections.Generic;
using System.Drawing;
using UnityEngine;
using System.Drawing.Imaging;

/// <summary>
/// Loads every frame of a GIF file into textures at startup and loops them on screen as a loading
/// icon.
/// </summary>
public class AnimatedGifDrawer : MonoBehaviour
{
 private List<Texture2D> gifFrames = new List<Texture2D>();
 public string loadingGifPath;
 public Vector2 drawPosition;
 public float speed = 1f;

 private void Awake()
 {
		//load gif

		Image gifImage = Image.FromFile(loadingGifPath);

		//get dimension

		FrameDimension dimension = new FrameDimension(gifImage.FrameDimensionsList[0]);

		//number of frames

		int frameCount = gifImage.GetFrameCount(dimension);

		for (int i = 0; i < frameCount; i++)
		{
			//convert each frame to Texture2D and add it to the list

			gifImage.SelectActiveFrame(dimension,i);

			Bitmap frame = new Bitmap(gifImage.Width, gifImage.Height);

			using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(frame))
				graphics.DrawImage(gifImage, Point.Empty);

			Texture2D frameTexture = new Texture2D(frame.Width,frame.Height);

			for (int x=0; x < frame.Width; x++)
			{
				for (int y = 0; y < frame.Height; y++)
				{
					System.Drawing.Color sourceColor=frame.GetPixel(x,y);

					//convert each Texture to Unity Color and draw it in each position; the bitmap's rows
					//run from the top, the texture's from the bottom

					frameTexture.SetPixel(x,frame.Height-1-y,new UnityEngine.Color32(sourceColor.R, sourceColor.G, sourceColor.B,sourceColor.A));
				}
			}

			// Apply uploads the pixels set above; without it the texture stays blank.
			frameTexture.Apply();
			frame.Dispose();

			gifFrames.Add(frameTexture);
		}
		gifImage.Dispose();
 }

 /// <summary>

 /// Draw each frame in the list one per one

 /// </summary>
 private void OnGUI()
 {
  	// Frame index advances with the rendered frame count times speed; at speed 0.5 each GIF frame
  	// shows for two rendered frames. An empty frame list makes the modulo throw.
  	GUI.DrawTexture(new Rect(Screen.width/2-18,2*Screen.height/5 - 30,50,50),gifFrames[(int)(Time.frameCount*speed)%gifFrames.Count]);
 }
}
