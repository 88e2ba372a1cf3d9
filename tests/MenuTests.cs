/*
 * Exercises the menu scene and the shared camera, touch and UI helpers with the same command
 * strings as the game tests. The more-games tests either start a local Python server and send the
 * WWW stub's requests to it through http_proxy, or run without one. Touches are checked against
 * the camera angles, field of view and orbit distance they leave, UI helpers against transforms,
 * materials and GUI boxes over time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu, scene 0, and the camera, touch and UI helpers.</summary>
public class MenuTests : Play
{
	[Fact]
	public void LoadingScreenDrawsUntilTheGameIsLoadedBeside()
	{
		// Before the first frame only the loading texture is drawn; a tenth of a second later the
		// game scene exists beside the menu.
		Program.Start();
		Assert.Contains("GUI: DrawTexture loading ", Screen);
		Assert.True(LevelLogic.instance == null);
		Do("wait 0.1");
		Assert.True(LevelLogic.instance != null);
		Assert.NotNull(Engine.Find("Preload"));
		Assert.DoesNotContain("DrawTexture loading", Screen);

		var loader = new GameObject("Loader");
		var fade = loader.AddComponent<Renderer>().material = new Material("fade");
		loader.AddComponent<Preloadnew>();
		// Preloadnew raises the material's _Cutoff within 0.04 s, and 0.1 s later the Preload
		// object is gone while the Crane stays.
		Do("wait 0.04");
		Assert.True(fade.GetFloat("_Cutoff") > 0);
		Do("wait 0.1");
		Assert.Null(Engine.Find("Preload"));
		Assert.NotNull(Engine.Find("Crane"));
	}

	[Fact]
	public void OptionsSaveTiltWhichShowsTheTiltHintInCarMode()
	{
		Do("click Options");
		Assert.Contains("[x] Steering", Screen);
		// Unchecking Steering and checking Tilt saves carControlTD as 1, which the restarted
		// options show again.
		Do("click Steering", "click Tilt", "click OptionsOK");
		Assert.Equal(1, PlayerPrefs.GetInt("carControlTD"));
		Assert.Null(Engine.Find("OptionsWindow"));

		Program.Start();
		Do("wait 0.1", "click Options");
		Assert.Contains("[x] Tilt", Screen);
		Do("click OptionsOK");
		LoadLevel1();
		var description = Engine.Find("TiltDescription").transform;
		Assert.Null(Engine.Find("SteeringWheel"));
		// In tilt mode there is no steering wheel; the hint grows from scale 0 to 1 within 1.6 s,
		// is gone 1.5 s later and counts one showing.
		Near(Vector3.zero, description.localScale);
		Do("wait 1.6");
		Near(Vector3.one, description.localScale);
		Do("wait 1.5");
		Assert.Null(Engine.Find("TiltTuto"));
		Assert.Equal(1, PlayerPrefs.GetInt("tiltPlayTimes"));
	}

	[Fact]
	public void TiltHintShowsAtMostThreeTimes()
	{
		PlayerPrefs.SetInt("carControlTD", 1);
		PlayerPrefs.SetInt("tiltPlayTimes", 3);
		LoadLevel1();
		Assert.True(MyGUIScript.instance.CarMode);
		Assert.Null(Engine.Find("TiltTuto"));
		Assert.Equal(3, PlayerPrefs.GetInt("tiltPlayTimes"));
	}

	[Fact]
	public void HowToPlayOpensAndClosesWithItsBackdrop()
	{
		Do("click HowToPlay");
		Assert.NotNull(Engine.Find("HowToPlayWindow"));
		Assert.NotNull(Engine.Find("DarkMenu"));
		Do("click HowToPlayClose");
		Assert.Null(Engine.Find("HowToPlayWindow"));
		Assert.Null(Engine.Find("DarkMenu"));
	}

	static string Repository()
	{
		// Climbs from the test binary folder to the first parent holding the server script; if
		// none does, GetDirectoryName reaches null and Path.Combine throws.
		string folder = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(folder, "stubs", "moregames", "serve.py"))) folder = Path.GetDirectoryName(folder);
		return folder;
	}

	[Fact]
	public void MoreGamesShowsAnotherGameFromTheServer()
	{
		int port = FreePort();
		using (var server = Process.Start(new ProcessStartInfo("python3", "stubs/moregames/serve.py " + port) { WorkingDirectory = Repository(), RedirectStandardError = true }))
		{
			try
			{
				// Polls up to 100 times, 50 ms apart, giving the server about five seconds to
				// accept a connection.
				for (int i = 0; i < 100; i++)
				{
					try { new TcpClient("127.0.0.1", port).Dispose(); break; }
					catch (SocketException) { System.Threading.Thread.Sleep(50); }
				}
				// The WWW stub reads http_proxy on each request, so the restarted game's downloads
				// go through the local server.
				Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
				Program.Start();
				Do("wait 0.1");
				string title = Get<Text>("MoreGamesTitle").text;
				Assert.Contains(title, new[] { "Forklift Rush", "Tugboat Pilot" });
				Assert.Equal(64, ((Texture2D)Get<RawImage>("MoreGamesPanel").texture).width);
				// The link is the title lowercased with spaces turned to hyphens: Two Words gives
				// two-words.
				Assert.Contains("Application.OpenURL: http://www.games.example/games/" + title.ToLowerInvariant().Replace(' ', '-'), Printed("click MoreGamesPanel"));

				var shown = new System.Collections.Generic.HashSet<string>();
				for (int i = 0; i < 8; i++)
				{
					LoadXML.instance.ShowMoreGames(false);
					Do("wait 0.04");
					shown.Add(Get<Text>("MoreGamesTitle").text);
				}
				Assert.Equal(new[] { "Forklift Rush", "Tugboat Pilot" }, new System.Collections.Generic.SortedSet<string>(shown));
			}
			finally { server.Kill(); }
		}
	}

	[Fact]
	public void MoreGamesWithoutTheServerLogsTheErrorAndNothingBreaks()
	{
		Program.Start();
		// Without the server the download fails and its error is logged; the panel stays locked
		// and refuses clicks, yet level 1 still starts.
		Assert.Contains("ERROR: ", Printed("wait 0.1"));
		Assert.Contains("[MoreGamesPanel] (locked)", Screen);
		Assert.Contains("No active button MoreGamesPanel", Printed("click MoreGamesPanel"));
		Do("click 1");
		Assert.Contains("Timer: 2:00", Screen);
	}

	[Fact]
	public void MenuReloadsTheMenuStartShowsTheLifeBarLinksOpenAndExitQuits()
	{
		Assert.Contains("Application.OpenURL: http://www.games.example/", Printed("click MoreGames"));
		Do("click Play");
		Assert.Null(Engine.Find("MainMenuWindow"));
		Assert.NotNull(Engine.Find("LifeBar"));

		Do("click 1", "wait 121", "click Menu");
		Assert.Null(Engine.Find("Crane"));
		Assert.NotNull(Engine.Find("MainMenuWindow"));
		Do("wait 0.1");
		Assert.Contains("[1]\n", Screen);

		Assert.Contains("Application.Quit", Printed("click Exit"));
		Assert.True(Engine.quitting);
	}

	[Fact]
	public void TouchesOverTheirPadsTurnAndZoomTheCameras()
	{
		LoadLevel1();
		var main = Engine.Find("MainCamera").transform;
		var orbit = Engine.Find("CraneCamera").transform;
		Vector3 look = main.localEulerAngles;
		Do("touch 600 600 10 0");
		Near(look, main.localEulerAngles);
		Near(Vector3.zero, orbit.eulerAngles);

		Do("touch 1000 100 10 0");
		// Ten pixels of drag on the look pad turn the main camera by one degree, and two fingers
		// spreading 10 px set the field of view to 55.
		Assert.Equal((look.y + 359) % 360, main.localEulerAngles.y, 2);
		Do("touch 1000 100 -5 0 1100 100 5 0");
		Assert.Equal(55, Get<Camera>("MainCamera").fieldOfView, 3);

		Do("touch 100 100 10 100");
		Near(new Vector3(10, 35, 0), orbit.eulerAngles);
		// Each pixel of change in finger spread moves the orbit distance by 0.1: spreading 10 px
		// gives 1.5, then closing 4 px gives 1.1.
		Do("touch 100 100 -5 0 600 100 5 0");
		Assert.Equal(1.5f, Get<MyZoomOrbit>("CraneCamera").distance, 3);
		Do("touch 100 100 2 0 150 100 -2 0");
		Assert.Equal(1.1f, Get<MyZoomOrbit>("CraneCamera").distance, 3);
	}

	[Fact]
	public void UIHelpersScaleRotateMoveCycleGrowFacePushAndSpin()
	{
		Near(new Vector3(0.75f, 0.75f, 1), Engine.Find("OrbitPad").transform.localScale);
		Near(new Vector3(0.1f, 0.1f * 1280 / 720, 1), Engine.Find("LookPad").transform.localScale);
		Assert.Contains("ScoreFlashLayout: Label:", Printed(Program.Start));
		Do("wait 0.1");
		float turned = Engine.Find("Xample_TestLayout").transform.eulerAngles.y;
		Do("wait 1");
		Assert.Equal(turned + 30, Engine.Find("Xample_TestLayout").transform.eulerAngles.y, 1);

		string moves = Printed("click 1", "wait 1.1", "move Crate1 20 2.5 -5", "move Crate2 20 2.5 -9", "wait 2.1", "click OK");
		Assert.Contains("GEAnim: AttnWindow moves in", moves);
		Assert.Contains("GEAnim: AttnWindow moves out", moves);
		Do("send SteeringWheel IleriDondur");
		Assert.Equal(90, Engine.Find("SteeringWheel").transform.localEulerAngles.z, 3);
		Do("send SteeringWheel GeriDondur");
		Assert.Equal(0, Engine.Find("SteeringWheel").transform.localEulerAngles.z, 3);

		var zone = Get<Texturematchange>("Finish(Clone)");
		// The finish zone swaps materials every 0.33 s: at 1.0 s the index is (int)(3.03) % 2 = 1.
		Assert.Same(zone.materials[(int)(Time.time / 0.33f) % 2], Get<Renderer>("Finish(Clone)").material);
		Do("wait 0.34");
		Assert.Same(zone.materials[(int)(Time.time / 0.33f) % 2], Get<Renderer>("Finish(Clone)").material);

		string bar = Screen.Split('\n').First(line => line.StartsWith("GUI: Box bar_full"));
		// The life bar grows by 60 × 0.05 = 3 per second of game time, so at 10 s it is 30 wide.
		Assert.Equal(60 * Time.time * 0.05f, float.Parse(bar.Split("width:")[1].Split(',')[0]), 3);
		var map = Engine.Find("MapCamera").transform;
		Near((Engine.Find("Truck").transform.position - map.position).normalized, map.forward);
	}
}
