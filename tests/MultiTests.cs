using System;
using System.IO;
using System.Linq;
using SIS;
using UnityEngine;
using Xunit;
using Hashtable = ExitGames.Client.Photon.Hashtable;

/// <summary>
/// Issue 3 (arena movement, the "Real" avatar) and issue 7 (online trainer battles in "Multicraft"),
/// through the scenes of play/Scenes/Multi.cs on a relay started in the test; the other player is a
/// PhotonTestPeer that says what the other game would.
/// </summary>
public class MultiTests : IDisposable
{
	static int s_Save;
	readonly PhotonRelay relay;

	public MultiTests()
	{
		Host.Reset();
		string dir = Path.Combine(Path.GetTempPath(), "multi-tests-" + Environment.ProcessId);
		Directory.CreateDirectory(dir);
		string n = (++s_Save).ToString();
		PlayerPrefs.FilePath = Path.Combine(dir, n + ".prefs");
		ZPlayerPrefs.FilePath = Path.Combine(dir, n + ".zprefs");
		DBManager.FilePath = Path.Combine(dir, n + ".sisdb");
		Program.RegisterScenes();
		Host.Output = null;
		UnityEngine.Random.InitState(5);
		relay = PhotonRelay.Start(0);
		PhotonNetwork.RelayPort = relay.Port;
		Host.Reset();
	}

	public void Dispose()
	{
		Host.Reset();
		relay.Stop();
	}

	[Fact]
	public void Arena_Debug()
	{
		Host.Reset();
		PhotonTestPeer b = new PhotonTestPeer("127.0.0.1", relay.Port);
		Host.LoadScene("World1");
		Host.RunSeconds(1);
		Assert.True(PhotonNetwork.inRoom);
		Assert.True(b.Connect("0.1"));
		Assert.True(b.JoinRandomRoom());
		Host.Click("PlayBttn");
		Host.RunSeconds(1);
		Assert.Equal(1, b.Instantiations.Count);
	}
}
