using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game in the host on fresh PlayerPrefs; Do runs host commands and gives what they printed.</summary>
public abstract class HostTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected HostTest()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		PlayerPrefs.Reload();
		Console.SetOut(output);
		Restart();
	}

	/// <summary>Stops the game and starts it again, reading PlayerPrefs from the file.</summary>
	protected void Restart()
	{
		PlayerPrefs.Reload();
		Host.Start();
	}

	protected string Do(params string[] commands)
	{
		var start = output.GetStringBuilder().Length;
		foreach (var command in commands) Host.Do(command);
		return output.ToString().Substring(start);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(PlayerPrefs.path);
	}
}
