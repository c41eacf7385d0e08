/*
 * Runs the game through the Scenes host and prints the state after each step. The start screen
 * gets one frame, the first in which Engine.Frame calls Start, before its music is read. The
 * endless button then loads the game scene, where a press is held, released, and tried twice more
 * to show the shot lock. Steps share state only through static fields and Engine.objects, so their
 * order matters.
 */
using System;
using UnityEngine;

/// <summary>The start screen, then the endless game: fires at a screen point (x y) until game over.</summary>
public static class Program {

	public static void Main(string[] args){
		StartUI start = Scenes.StartScene();
		Engine.Frame(0.02f);
		AudioSource music = AudionManger.inter.musicSource;
		Console.WriteLine("start: playing \"" + music.clip.name + "\" " + music.isPlaying + "; " + Buttons(start) + "; analytics " + Umeng.Analytics.channelId + ", " + Umeng.GA.level);
		Scenes.Click(start.musicButton);
		Scenes.Click(start.soundButton);
		// Mute is copied from AudionManger's switches only in its Update, so this frame must run
		// before mute is printed.
		Engine.Frame(0.02f);
		Console.WriteLine("music, sound clicked: " + Buttons(start) + "; muted " + music.mute + ", " + AudionManger.inter.soundSource.mute);
		Scenes.Click(start.unlimiteGameButon);
		Console.WriteLine("endless clicked: scene " + Application.loadedLevelName + ", " + GameSetting.gameMode);

		BubbleFire fire = Scenes.GameScene();
		Scenes.Run(0.1f);
		Console.WriteLine("camera size " + fire.gameCamera.orthographicSize.ToString("F2") + " at " + fire.gameCamera.transform.position);
		// Needs exactly two arguments that float.Parse accepts; any other count falls back to
		// (500, 900).
		Vector3 point = args.Length == 2 ? new Vector3(float.Parse(args[0]), float.Parse(args[1]), 0f) : new Vector3(500f, 900f, 0f);
		Scenes.Hold(fire, point);
		Scenes.Release(fire);
		Item item = Scenes.LastItem();
		Console.WriteLine("held at " + point + ": gun up " + fire.gun.up + "; " + item.date.bubbleColor + " fired from " + item.transform.position + " towards " + item.direction);
		Console.WriteLine("now " + BubbleFire.curItemDate.bubbleColor + ", next " + BubbleFire.nextItemDate.bubbleColor);
		Scenes.Release(fire);
		Console.WriteLine("release at once: " + (Scenes.LastItem() == item ? "locked" : "fired"));
		Scenes.Run(1.1f);
		Scenes.Release(fire);
		Console.WriteLine("release after 1 s: " + (Scenes.LastItem() == item ? "locked" : "fired"));
		while(!GameManger.gameOver) Engine.Frame(0.02f);
		Console.WriteLine("game over at " + Time.time.ToString("F1") + " s");
	}

	static string Buttons(StartUI start){
		return Scenes.Sprite(start.musicButton) + ", " + Scenes.Sprite(start.soundButton);
	}
}
